namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Handles the selection of a channel configuration.
    /// </summary>
    public delegate void ConfigurationEventHandler(object sender, ConfigurationEventArgs e);
}
