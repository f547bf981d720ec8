namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Side of zero an axis shows. The names are also the image keys of the polarity buttons.
    /// </summary>
    public enum AxisPolarity
    {
        /// <summary>
        /// Positive values only.
        /// </summary>
        Plus,
        /// <summary>
        /// Negative values only.
        /// </summary>
        Minus,
        /// <summary>
        /// Both sides of zero.
        /// </summary>
        PlusMinus
    }
}
