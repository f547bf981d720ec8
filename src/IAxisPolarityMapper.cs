namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Fits an axis range to the side of zero the polarity allows.
    /// </summary>
    public interface IAxisPolarityMapper
    {
        /// <summary>
        /// Returns the range forced onto the allowed side of zero.
        /// </summary>
        RangeD Map(RangeD range);
    }
}
