namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Scale of an axis. The names are also the image keys of the scale buttons.
    /// </summary>
    public enum AxisScale
    {
        /// <summary>
        /// Linear scale.
        /// </summary>
        Linear,
        /// <summary>
        /// Logarithmic scale.
        /// </summary>
        Log
    }
}
