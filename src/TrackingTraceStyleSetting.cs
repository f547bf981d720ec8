/*
 * A graph trace style that draws with the tracking-trace pen held by
 * GraphicTraitsController.Singleton instead of a pen of its own; it defaults to
 * GraphTraceStyle.Line.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System.Drawing;

    public sealed class TrackingTraceStyleSetting : GraphTraceStyleSetting
    {
        // TrackingTraceStyleSetting class

        public TrackingTraceStyleSetting() : this(GraphTraceStyle.Line)
        {
            // Does nothing.
        }

        public TrackingTraceStyleSetting(
            GraphTraceStyle style
            ) : base(style)
        {
            // Does nothing.
        }

        private TrackingTraceStyleSetting(
            TrackingTraceStyleSetting x
            ) : base(x)
        {
            // Does nothing.
        }

        /// <summary>
        /// Goes through the private copy constructor so the clone stays a TrackingTraceStyleSetting
        /// and keeps the tracking pen.
        /// </summary>
        public override object Clone()
        {
            return new TrackingTraceStyleSetting(this);
        }

        protected override Pen GetPen()
        {
            return GraphicTraitsController.Singleton.TrackingTrace;
        }
    }
}
