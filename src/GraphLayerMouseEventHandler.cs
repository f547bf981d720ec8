namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Handles a tracked mouse event passed to a graph layer.
    /// </summary>
    public delegate void GraphLayerMouseEventHandler(object sender, GraphLayerMouseEventArgs e);
}
