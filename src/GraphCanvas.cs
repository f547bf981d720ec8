/*
 * Graph drawing surface that also turns a RotaryKnob into ordinary mouse input. Knob events are
 * checked with InvokeRequired and marshalled onto the UI thread before being handled; a click
 * becomes a middle-button mouse click and each step becomes a mouse-wheel event at the current
 * cursor position. Knob input is acted on only while the canvas has focus, which the focus
 * overrides record in knobTracked. Real mouse-wheel deltas are cut to -1, 0 or 1 so a wheel notch
 * counts as one step.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Agilent.B1500.GuiModels;

using System.Windows.Forms;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class GraphCanvas : UserControl
    {
        private RotaryKnob knob;
        private bool knobTracked;


        public GraphCanvas()
        {
            InitializeComponent();
            // Selectable lets the canvas take focus; without it OnGotFocus would not fire and
            // knobTracked would stay false, so knob input would be ignored.
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable, true);

            // The knob's three events are detached and the knob is disposed again in Dispose.
            knob = new RotaryKnob(this);
            knob.OnClicked += new EventHandler(MarshalOnKnobClicked);
            knob.OnSteppedLeft += new RotaryKnob.StepEventHandler(MarshalOnKnobSteppedLeft);
            knob.OnSteppedRight += new RotaryKnob.StepEventHandler(MarshalOnKnobSteppedRight);
            knobTracked = false;
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            knobTracked = true;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            knobTracked = false;
        }
        /// <summary>
        /// Example: a wheel notch with Delta 120 is passed on as 1 and -240 as -1, so MouseWheel
        /// subscribers see only the direction.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta == 0 ? 0 : (e.Delta > 0 ? 1 : -1)));
        }

        /// <summary>
        /// Control.Invoke blocks the knob's calling thread until the handler has run on the UI
        /// thread.
        /// </summary>
        private void MarshalOnKnobClicked(Object sender, EventArgs args)
        {
            if (InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { OnKnobClicked(sender, args); });
            }
            else
            {
                OnKnobClicked(sender, args);
            }
        }
        private void MarshalOnKnobSteppedLeft(Object sender, RotaryKnob.StepEventArgs args)
        {
            if (InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { OnKnobSteppedLeft(sender, args); });
            }
            else
            {
                OnKnobSteppedLeft(sender, args);
            }
        }
        private void MarshalOnKnobSteppedRight(Object sender, RotaryKnob.StepEventArgs args)
        {
            if (InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { OnKnobSteppedRight(sender, args); });
            }
            else
            {
                OnKnobSteppedRight(sender, args);
            }
        }

        /// <summary>
        /// The click is reported at the cursor's current position in client coordinates, raised
        /// through base.OnMouseClick so MouseClick subscribers receive it.
        /// </summary>
        private void OnKnobClicked(Object sender, EventArgs args)
        {
            if (knobTracked)
            {
                Point pt = this.PointToClient(Control.MousePosition);
                base.OnMouseClick(new MouseEventArgs(MouseButtons.Middle, 1, pt.X, pt.Y, 0));
            }
        }

        /// <summary>
        /// Calls base.OnMouseWheel directly, skipping this class's override, so the step size is
        /// not cut to 1; a left step of 3 arrives as Delta -3, the opposite sign of a right step.
        /// </summary>
        private void OnKnobSteppedLeft(Object sender, RotaryKnob.StepEventArgs args)
        {
            if (knobTracked)
            {
                Point pt = this.PointToClient(Control.MousePosition);
                base.OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, pt.X, pt.Y, (int)args.Step * -1));
            }
        }

        private void OnKnobSteppedRight(Object sender, RotaryKnob.StepEventArgs args)
        {
            if (knobTracked)
            {
                Point pt = this.PointToClient(Control.MousePosition);
                base.OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, pt.X, pt.Y, (int)args.Step));
            }
        }

        /// <summary>
        /// components is created by InitializeComponent, so this branch runs whenever the control
        /// is disposed explicitly; the knob handlers are detached before the knob is disposed, so
        /// it no longer calls into this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    knob.OnClicked -= new EventHandler(MarshalOnKnobClicked);
                    knob.OnSteppedLeft -= new RotaryKnob.StepEventHandler(MarshalOnKnobSteppedLeft);
                    knob.OnSteppedRight -= new RotaryKnob.StepEventHandler(MarshalOnKnobSteppedRight);
                    knob.Dispose();
                    knob = null;

                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
