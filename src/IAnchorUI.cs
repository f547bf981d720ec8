using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Control that other windows are placed next to.
    /// </summary>
    public interface IAnchorUI
    {
        /// <summary>
        /// Converts a point of this control to screen coordinates.
        /// </summary>
        Point PointToScreen(Point point);

        /// <summary>
        /// Position and size of this control within its parent.
        /// </summary>
        Rectangle Bounds { get; }
    }
}
