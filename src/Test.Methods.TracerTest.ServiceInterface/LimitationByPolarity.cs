namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// Limits the values of a channel to one polarity.
    /// </summary>
    public enum LimitationByPolarity
    {
        None,
        Positive,
        Negative
    }
}
