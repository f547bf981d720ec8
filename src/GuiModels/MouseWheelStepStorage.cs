using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Accumulates wheel notches turned in the same direction within a time window, so a fast
    /// turn yields growing step counts (1, 2, 3, ...) and a pause starts again at the notch count.
    /// </summary>
    public class MouseWheelStepStorage
    {
        private int interval;
        private DateTime last;
        private int direction;
        private int count;

        /// <param name="interval">The window in milliseconds between two notches that still count as one turn.</param>
        public MouseWheelStepStorage(int interval)
        {
            this.interval = interval;
            this.last = DateTime.MinValue;
        }

        /// <summary>
        /// Stores the notches of one wheel event (negative for turns toward the user) and returns
        /// the step count to use for it.
        /// </summary>
        internal int Store(int notches)
        {
            DateTime now = DateTime.Now;
            int sign = Math.Sign(notches);
            if (sign == this.direction && (now - this.last).TotalMilliseconds <= this.interval)
            {
                this.count += Math.Abs(notches);
            }
            else
            {
                this.count = Math.Abs(notches);
            }
            this.direction = sign;
            this.last = now;
            return this.count;
        }
    }
}
