namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// Implemented by channel functions whose values can be limited to one polarity.
    /// </summary>
    public interface IPolarityFilter
    {
        LimitationByPolarity LimitationByPolarity { get; set; }
    }
}
