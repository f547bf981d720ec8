/*
 * Keeps a graph's stop area in step with a stop condition and a UI that moves between Disabled,
 * Setup and Enabled. The constructor and Update copy the condition's two-corner StopRange into
 * separate horizontal and vertical ranges. They then set the UI to Disabled when the condition is
 * null and to Enabled otherwise. Each UI Notify moves Disabled to Setup, or moves Enabled or Setup
 * back to Disabled and nullifies the condition, then raises StateChanged. SetArea takes effect
 * only in Setup, where it writes the area back to the condition and enables it; GetArea reports
 * the cached area only while Enabled.
 */
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphStopCondition : SingleAutoRefHolder, IGraphStopCondition
    {
        private IStopCondition<double, double> abs;
        private RangeD horizontal, vertical;
        private IGraphStopConditionUI gui;

        /// <summary>
        /// Starts as the empty Fallback handler so gui_Notify can invoke it without a null check;
        /// Reset puts Fallback back, which drops every subscriber.
        /// </summary>
        private event EventHandler onStateChanged;

        public GraphStopCondition(IStopCondition<double, double> abs, IGraphStopConditionUI gui) : base(abs)
        {
            if (abs == null || gui == null)
                throw new ArgumentNullException();

            this.abs = abs;
            Convert(this.abs.StopRange, out this.horizontal, out this.vertical);

            this.gui = gui;
            this.gui.State = abs.IsNull
                ? GraphStopConditionState.Disabled : GraphStopConditionState.Enabled;
            this.gui.Notify += gui_Notify;

            this.onStateChanged = Fallback;
        }

        public event EventHandler StateChanged
        {
            add { this.onStateChanged += value; }
            remove { this.onStateChanged -= value; }
        }

        public GraphStopConditionState State
        {
            get { return this.gui.State; }
        }

        public void Update()
        {
            Convert(this.abs.StopRange, out this.horizontal, out this.vertical);
            this.gui.State = this.abs.IsNull
                ? GraphStopConditionState.Disabled : GraphStopConditionState.Enabled;
        }

        public void Reset()
        {
            // The condition is nullified before its range is re-read and IsNull is tested, so the
            // cached area and the UI state both follow the cleared condition.
            this.abs.Nullify();
            Convert(this.abs.StopRange, out this.horizontal, out this.vertical);
            this.gui.State = this.abs.IsNull
                ? GraphStopConditionState.Disabled : GraphStopConditionState.Enabled;
            this.onStateChanged = Fallback;
        }

        public void GetArea(out RangeD horizontal, out RangeD vertical)
        {
            if (this.gui.State == GraphStopConditionState.Enabled)
            {
                horizontal = this.horizontal;
                vertical = this.vertical;
            }
            else
            {
                // Outside Enabled the area is reported as NaN bounds rather than as the cached
                // ranges.
                horizontal = new RangeD(double.NaN, double.NaN);
                vertical = new RangeD(double.NaN, double.NaN);
            }
        }

        public void SetArea(RangeD horizontal, RangeD vertical)
        {
            // Calls made in Disabled or Enabled are ignored; only a pending Setup accepts an area.
            if (this.gui.State == GraphStopConditionState.Setup)
            {
                this.horizontal = horizontal;
                this.vertical = vertical;
                // The condition stores the area as two corner samples, e.g. horizontal 0..5 and
                // vertical -1..2 become (0,-1) and (5,2).
                this.abs.StopRange = Convert(horizontal, vertical);
                this.gui.State = GraphStopConditionState.Enabled;
            }
        }

        private void gui_Notify(object sender, EventArgs args)
        {
            switch (this.gui.State)
            {
                case GraphStopConditionState.Disabled:
                    this.gui.State = GraphStopConditionState.Setup;
                    break;
                case GraphStopConditionState.Enabled:
                    this.gui.State = GraphStopConditionState.Disabled;
                    this.abs.Nullify();
                    break;
                case GraphStopConditionState.Setup:
                    this.gui.State = GraphStopConditionState.Disabled;
                    this.abs.Nullify();
                    break;
                default:
                    break;
            }
            // Raised after every notification, including one whose state falls to the default
            // branch and changes nothing.
            this.onStateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Inverse of the static overload: the Minimum sample supplies both lower bounds and the
        /// Maximum sample both upper bounds.
        /// </summary>
        private void Convert(Range<double,double> abs, out RangeD horizontal, out RangeD vertical)
        {
            horizontal = new RangeD(
                abs.Minimum.X, abs.Maximum.X);
            vertical = new RangeD(
                abs.Minimum.Y, abs.Maximum.Y);
        }

        private static Range<double, double> Convert(RangeD horizontal, RangeD vertical)
        {
            return new Range<double, double>(
                new Sample<double, double>(horizontal.Min, vertical.Min),
                new Sample<double, double>(horizontal.Max, vertical.Max));
        }

        private static void Fallback(object sender, EventArgs args) { }
    }
}
