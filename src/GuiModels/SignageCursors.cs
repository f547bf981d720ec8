using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Cursors that tell what a drag on a graph does.
    /// </summary>
    public static class SignageCursors
    {
        /// <summary>
        /// Marks an area being set as one the trace must not enter.
        /// </summary>
        public static Cursor NoTrespassing
        {
            get { return Cursors.No; }
        }

        /// <summary>
        /// Marks an area being selected to zoom into.
        /// </summary>
        public static Cursor ZoomIn
        {
            get { return Cursors.Cross; }
        }
    }
}
