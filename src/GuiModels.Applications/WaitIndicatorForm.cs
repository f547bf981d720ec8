using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// A small borderless window saying "Please wait..." while a worker thread runs. The worker
    /// calls End when it finishes; the window then closes on its own thread. An End that comes
    /// before the window is shown closes it as soon as it appears. The user cannot close it before then.
    /// </summary>
    public class WaitIndicatorForm : Form, IWaitIndicator
    {
        private readonly object sync = new object();
        private bool shown;
        private bool ended;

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
        }

        public void End()
        {
            lock (this.sync)
            {
                this.ended = true;
                if (this.shown)
                {
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
            }
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            lock (this.sync)
            {
                this.shown = true;
                if (this.ended)
                {
                    this.Close();
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            lock (this.sync)
            {
                if (!this.ended && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
