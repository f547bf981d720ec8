namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Handles the rendering of a graph layer.
    /// </summary>
    public delegate void GraphLayerRenderEventHandler(object sender, GraphLayerRenderEventArgs e);
}
