namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Handles the query for the channel configurations that can be selected.
    /// </summary>
    public delegate void ConfigurationQueryEventHandler(object sender, ConfigurationQueryEventArgs e);
}
