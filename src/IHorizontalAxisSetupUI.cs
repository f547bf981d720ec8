namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// GUI of the horizontal axis.
    /// </summary>
    public interface IHorizontalAxisSetupUI : IAxisSetupUI
    {
    }
}
