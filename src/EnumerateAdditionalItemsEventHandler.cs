namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Handles the request to list the additional items that can be added.
    /// </summary>
    public delegate void EnumerateAdditionalItemsEventHandler(object sender, EnumerateAdditionalItemsEventArgs e);
}
