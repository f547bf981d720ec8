namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Handles a change of the graph plane setting.
    /// </summary>
    public delegate void GraphPlaneChangedEventHandler(object sender, GraphPlaneChangedEventArgs e);
}
