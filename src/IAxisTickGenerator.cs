namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Enumerates the ticks of an axis range.
    /// </summary>
    public interface IAxisTickGenerator
    {
        /// <summary>
        /// True while another tick remains.
        /// </summary>
        bool HasTick { get; }

        /// <summary>
        /// True to thin out the ticks.
        /// </summary>
        bool ThinningOut { get; set; }

        /// <summary>
        /// Text of the value of one division, followed by the unit.
        /// </summary>
        string CreateDivisionText(string unit);

        /// <summary>
        /// Returns the threshold spacing between ticks.
        /// </summary>
        void GetMinimumRangeValue(out double lhs, out double rhs);

        /// <summary>
        /// Returns the next tick and its level; NaN when no tick remains.
        /// </summary>
        double GetNextTick(out int level);
    }
}
