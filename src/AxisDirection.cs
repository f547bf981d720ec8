namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Direction in which axis values grow on the screen.
    /// </summary>
    public enum AxisDirection
    {
        /// <summary>
        /// Left to right (horizontal) or bottom up (vertical).
        /// </summary>
        Forward,
        /// <summary>
        /// Right to left (horizontal) or top down (vertical).
        /// </summary>
        Reverse
    }
}
