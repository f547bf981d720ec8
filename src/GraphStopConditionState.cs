namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// State of the graph stop condition.
    /// </summary>
    public enum GraphStopConditionState
    {
        /// <summary>
        /// The stop condition is off.
        /// </summary>
        Disabled,
        /// <summary>
        /// The stop condition is on.
        /// </summary>
        Enabled,
        /// <summary>
        /// The stop condition is being set up on the graph.
        /// </summary>
        Setup
    }
}
