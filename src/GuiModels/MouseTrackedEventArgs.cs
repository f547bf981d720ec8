using System;
using System.Drawing;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// One step of a tracked mouse gesture, in client coordinates of the tracked control.
    /// </summary>
    public class MouseTrackedEventArgs : EventArgs
    {
        public MouseTrackedEventArgs(MouseTrackState state, Point location, bool leftButton, bool middleButton, int wheel)
        {
            this.state = state;
            this.location = location;
            this.leftButton = leftButton;
            this.middleButton = middleButton;
            this.wheel = wheel;
        }

        public MouseTrackState State
        {
            get { return this.state; }
        }

        public Point Location
        {
            get { return this.location; }
        }

        /// <summary>
        /// On Down and Dragging, the left button is held; on Up and Cancel, it was the button of
        /// the gesture.
        /// </summary>
        public bool LeftButton
        {
            get { return this.leftButton; }
        }

        public bool MiddleButton
        {
            get { return this.middleButton; }
        }

        /// <summary>
        /// Wheel delta as the control reports it; zero for every state but Wheel.
        /// </summary>
        public int Wheel
        {
            get { return this.wheel; }
        }

        private readonly MouseTrackState state;
        private readonly Point location;
        private readonly bool leftButton;
        private readonly bool middleButton;
        private readonly int wheel;
    }
}
