using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Turns the mouse events of one control into tracked gestures. A press of the left or middle
    /// button starts a gesture (Down, or MouseDoubleClicked for the second press of a
    /// double-click), moves while it is held are Dragging, and the release of that button ends it
    /// with Up. Losing the capture or the focus, or pressing Escape, ends it with Cancel instead.
    /// The wheel is reported only between gestures. A click raised with no press before it (as
    /// the control does for its rotary knob) is reported as a Down and an Up.
    /// </summary>
    public class MouseTracker
    {
        public MouseTracker(Control control)
        {
            this.control = control;
            this.button = MouseButtons.None;
            this.location = Point.Empty;
            this.pressed = false;

            this.control.MouseDown += new MouseEventHandler(this.control_MouseDown);
            this.control.MouseMove += new MouseEventHandler(this.control_MouseMove);
            this.control.MouseUp += new MouseEventHandler(this.control_MouseUp);
            this.control.MouseClick += new MouseEventHandler(this.control_MouseClick);
            this.control.MouseWheel += new MouseEventHandler(this.control_MouseWheel);
            this.control.MouseCaptureChanged += new EventHandler(this.control_MouseCaptureChanged);
            this.control.LostFocus += new EventHandler(this.control_LostFocus);
            this.control.KeyDown += new KeyEventHandler(this.control_KeyDown);
        }

        public event MouseTrackedEventHandler Tracked;

        private bool Tracking
        {
            get { return this.button != MouseButtons.None; }
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            this.pressed = true;
            if (this.Tracking || (e.Button != MouseButtons.Left && e.Button != MouseButtons.Middle))
            {
                return;
            }
            // On Windows a pressed user control takes the focus before its MouseDown; Mono gives
            // it none while another window (such as an axis value dialog) is active, and a press
            // that opens a window would then not end its gesture by the focus loss.
            this.control.Focus();
            this.button = e.Button;
            this.location = e.Location;
            this.Raise(e.Clicks > 1 ? MouseTrackState.MouseDoubleClicked : MouseTrackState.Down, e.Location, e.Button, 0);
        }

        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a real move is reported: the pointer standing still sends moves too, which
            // would look like a drag to the layers.
            if (!this.Tracking || e.Location == this.location)
            {
                return;
            }
            this.location = e.Location;
            this.Raise(MouseTrackState.Dragging, e.Location, e.Button, 0);
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            this.pressed = false;
            if (!this.Tracking || (e.Button & this.button) == MouseButtons.None)
            {
                return;
            }
            MouseButtons released = this.button;
            this.button = MouseButtons.None;
            this.Raise(MouseTrackState.Up, e.Location, released, 0);
        }

        private void control_MouseClick(object sender, MouseEventArgs e)
        {
            // A real click comes between its press and its release, even when its gesture was
            // cancelled.
            if (this.pressed)
            {
                return;
            }
            this.Raise(MouseTrackState.Down, e.Location, e.Button, 0);
            this.Raise(MouseTrackState.Up, e.Location, e.Button, 0);
        }

        private void control_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.Tracking)
            {
                return;
            }
            this.Raise(MouseTrackState.Wheel, e.Location, MouseButtons.None, e.Delta);
        }

        private void control_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (this.control.Capture)
            {
                return;
            }
            // The release goes elsewhere now.
            this.pressed = false;
            if (this.Tracking)
            {
                this.Cancel();
            }
        }

        private void control_LostFocus(object sender, EventArgs e)
        {
            if (this.Tracking)
            {
                this.Cancel();
            }
        }

        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Tracking && e.KeyCode == Keys.Escape)
            {
                this.Cancel();
            }
        }

        private void Cancel()
        {
            MouseButtons broken = this.button;
            this.button = MouseButtons.None;
            this.Raise(MouseTrackState.Cancel, this.location, broken, 0);
        }

        private void Raise(MouseTrackState state, Point location, MouseButtons buttons, int wheel)
        {
            MouseTrackedEventHandler handler = this.Tracked;
            if (handler != null)
            {
                handler(this, new MouseTrackedEventArgs(state, location,
                    (buttons & MouseButtons.Left) != MouseButtons.None,
                    (buttons & MouseButtons.Middle) != MouseButtons.None,
                    wheel));
            }
        }

        private readonly Control control;
        /// <summary>
        /// Button of the gesture in progress; None between gestures.
        /// </summary>
        private MouseButtons button;
        /// <summary>
        /// Last reported location of the gesture in progress.
        /// </summary>
        private Point location;
        /// <summary>
        /// A button of the control is down, whether a gesture is tracked or not.
        /// </summary>
        private bool pressed;
    }
}
