namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// GUI of the secondary sweep setup.
    /// </summary>
    public interface ISecondarySetupUI
    {
    }
}
