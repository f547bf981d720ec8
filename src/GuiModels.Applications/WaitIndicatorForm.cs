using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// A small borderless window saying "Please wait..." while a worker thread runs. The worker
    /// calls End when it finishes; a timer of the window's own thread then closes it, so an End
    /// that comes before the window is shown closes it as soon as it appears. The user cannot
    /// close it before then.
    /// </summary>
    public class WaitIndicatorForm : Form, IWaitIndicator
    {
        private readonly Timer poll = new Timer();
        private volatile bool ended;

        public WaitIndicatorForm()
        {
            Label message = new Label();
            message.Text = "Please wait...";
            message.Dock = DockStyle.Fill;
            message.TextAlign = ContentAlignment.MiddleCenter;
            message.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(message);
            this.ClientSize = new Size(200, 60);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Cursor = Cursors.WaitCursor;
            this.poll.Interval = 50;
            this.poll.Tick += (sender, args) => { if (this.ended) { this.poll.Stop(); this.Close(); } };
        }

        public void End()
        {
            this.ended = true;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.poll.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!this.ended && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.poll.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
