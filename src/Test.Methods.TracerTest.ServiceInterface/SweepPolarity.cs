namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// A new or zeroed value is Normal, the first member.
    /// </summary>
    public enum SweepPolarity
    {
        Normal,
        Reversed
    }
}
