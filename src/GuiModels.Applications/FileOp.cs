using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// Helpers for the file operations started from file dialogs.
    /// </summary>
    public class FileOp
    {
        /// <summary>
        /// A file chosen in a file dialog. Cancel reads and sets the dialog's own FileOk
        /// CancelEventArgs, so setting it keeps the dialog open.
        /// </summary>
        public class EventArgs : System.EventArgs
        {
            private readonly string path;
            private readonly CancelEventArgs args;

            public EventArgs(string path, CancelEventArgs args)
            {
                this.path = path;
                this.args = args;
            }

            public string Path
            {
                get { return this.path; }
            }

            public bool Cancel
            {
                get { return this.args.Cancel; }
                set { this.args.Cancel = value; }
            }
        }

        public delegate void EventHandler(object sender, FileOp.EventArgs args);

        /// <summary>
        /// Makes the dialog open next time in the folder of the file just chosen.
        /// </summary>
        public static void PreserveCurrentDirectory(FileDialog dialog)
        {
            dialog.InitialDirectory = Path.GetDirectoryName(dialog.FileName);
        }
    }
}
