namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// How trace samples are drawn.
    /// </summary>
    public enum GraphTraceStyle
    {
        /// <summary>
        /// Samples joined by lines.
        /// </summary>
        Line,
        /// <summary>
        /// Samples drawn as separate dots.
        /// </summary>
        Dot
    }
}
