namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Converts between axis values and normalized (0 to 1) positions.
    /// </summary>
    public interface IAxisScaleMapper
    {
        /// <summary>
        /// Range of the axis.
        /// </summary>
        RangeD ScaleRange { get; }

        /// <summary>
        /// Converts a value to its normalized position.
        /// </summary>
        double Normalize(double value);

        /// <summary>
        /// Converts a normalized position to its value.
        /// </summary>
        double Denormalize(double value);

        /// <summary>
        /// Distance between two values on this scale.
        /// </summary>
        double Delta(double a, double b);

        /// <summary>
        /// Rebuilds the mapper for a new scale setting.
        /// </summary>
        void Update(IAxisScaleSetting setting);

        /// <summary>
        /// Changes the range, keeping the scale.
        /// </summary>
        void Update(RangeD range);

        /// <summary>
        /// Creates a generator of the ticks of the current range.
        /// </summary>
        IAxisTickGenerator GetTickGenerator();
    }
}
