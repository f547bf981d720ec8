using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A horizontal slider over the whole numbers Minimum..Maximum. Value must lie in that range;
    /// narrowing the range pulls Value into it. Dragging or clicking the track, the arrow keys and
    /// the wheel move the thumb; ValueChanged is raised only for such user moves.
    /// </summary>
    public class Slider : UserControl
    {
        private const int ThumbWidth = 10;
        private const int TrackHeight = 4;

        private int minimum;
        private int maximum = 10;
        private int value;
        private bool dragging;

        public Slider()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        public event EventHandler ValueChanged;

        public int Minimum
        {
            get { return this.minimum; }
            set
            {
                this.minimum = value;
                if (this.maximum < value) this.maximum = value;
                if (this.value < value) this.value = value;
                this.Invalidate();
            }
        }

        public int Maximum
        {
            get { return this.maximum; }
            set
            {
                this.maximum = value;
                if (this.minimum > value) this.minimum = value;
                if (this.value > value) this.value = value;
                this.Invalidate();
            }
        }

        public int Value
        {
            get { return this.value; }
            set
            {
                if (value < this.minimum || value > this.maximum) throw new ArgumentOutOfRangeException("value");
                this.value = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle track = this.Track();
            int middle = this.ClientSize.Height / 2;
            ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(track.Left, middle - TrackHeight / 2, track.Width, TrackHeight), Border3DStyle.Sunken);
            Rectangle thumb = new Rectangle(this.Position(this.value) - ThumbWidth / 2, 2, ThumbWidth, this.ClientSize.Height - 4);
            ControlPaint.DrawButton(e.Graphics, thumb, this.Enabled ? ButtonState.Normal : ButtonState.Inactive);
            if (this.Focused) ControlPaint.DrawFocusRectangle(e.Graphics, this.ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            this.Focus();
            this.dragging = true;
            this.MoveTo(this.ValueAt(e.X));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragging) this.MoveTo(this.ValueAt(e.X));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.MoveTo(this.value + Math.Sign(e.Delta));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Left) this.MoveTo(this.value - 1);
            else if (e.KeyCode == Keys.Right) this.MoveTo(this.value + 1);
            else if (e.KeyCode == Keys.Home) this.MoveTo(this.minimum);
            else if (e.KeyCode == Keys.End) this.MoveTo(this.maximum);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        private void MoveTo(int next)
        {
            next = Math.Max(this.minimum, Math.Min(this.maximum, next));
            if (next == this.value) return;
            this.value = next;
            this.Invalidate();
            if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
        }

        private Rectangle Track()
        {
            return new Rectangle(ThumbWidth / 2, 0, Math.Max(0, this.ClientSize.Width - ThumbWidth), this.ClientSize.Height);
        }

        private int Position(int at)
        {
            Rectangle track = this.Track();
            if (this.maximum == this.minimum) return track.Left;
            return track.Left + (int)((long)(at - this.minimum) * track.Width / (this.maximum - this.minimum));
        }

        private int ValueAt(int x)
        {
            Rectangle track = this.Track();
            if (track.Width == 0) return this.minimum;
            return this.minimum + (int)Math.Round((double)(x - track.Left) * (this.maximum - this.minimum) / track.Width);
        }
    }
}
