namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// State of the regression line of a trace.
    /// </summary>
    public enum GraphTraceRegressionLineState
    {
        /// <summary>
        /// The regression line is off.
        /// </summary>
        Disabled,
        /// <summary>
        /// The regression line is shown.
        /// </summary>
        Enabled,
        /// <summary>
        /// The regression line range is being set up on the graph.
        /// </summary>
        Setup
    }
}
