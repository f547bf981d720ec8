namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// Declares no members.
    /// </summary>
    public interface IWgfmuMonitorSample
    {
    }
}
