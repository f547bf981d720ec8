using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A button that raises RepeatClick as soon as the left button presses it, then again every
    /// Interval milliseconds once it has been held for Delay milliseconds, until it is released or
    /// disabled.
    /// </summary>
    public class RepeatButton : Button
    {
        public RepeatButton()
        {
            this.timer = new Timer();
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.delay = 500;
            this.interval = 100;
        }

        public event EventHandler RepeatClick;

        /// <summary>
        /// Milliseconds from the press to the first repeat.
        /// </summary>
        [DefaultValue(500)]
        public int Delay
        {
            get { return this.delay; }
            set { this.delay = value; }
        }

        /// <summary>
        /// Milliseconds between repeats.
        /// </summary>
        [DefaultValue(100)]
        public int Interval
        {
            get { return this.interval; }
            set { this.interval = value; }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button != MouseButtons.Left)
            {
                return;
            }
            this.timer.Interval = this.delay;
            this.timer.Start();
            this.OnRepeatClick(EventArgs.Empty);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            this.timer.Stop();
            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // A disabled button gets no release, so it stops repeating here.
            if (!this.Enabled)
            {
                this.timer.Stop();
            }
            base.OnEnabledChanged(e);
        }

        protected virtual void OnRepeatClick(EventArgs e)
        {
            EventHandler handler = this.RepeatClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.timer.Interval = this.interval;
            this.OnRepeatClick(EventArgs.Empty);
        }

        private readonly Timer timer;
        private int delay;
        private int interval;
    }
}
