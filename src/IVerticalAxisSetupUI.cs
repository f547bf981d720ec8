namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// GUI of the vertical axis.
    /// </summary>
    public interface IVerticalAxisSetupUI : IAxisSetupUI
    {
    }
}
