namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Scale, polarity and range of an axis.
    /// </summary>
    public interface IAxisScaleSetting
    {
        /// <summary>
        /// Scale of the axis.
        /// </summary>
        AxisScale Scale { get; }

        /// <summary>
        /// Polarity of the axis.
        /// </summary>
        AxisPolarity Polarity { get; }

        /// <summary>
        /// Range of the axis.
        /// </summary>
        RangeD Range { get; }
    }
}
