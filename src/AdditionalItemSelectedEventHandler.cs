namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Handles the choice of an additional item to add to a channel list.
    /// </summary>
    public delegate void AdditionalItemSelectedEventHandler(object sender, AdditionalItemSelectedEventArgs e);
}
