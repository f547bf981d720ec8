namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System.Drawing;

    /// <summary>
    /// Graph trace style for the trace being measured; it is drawn with the shared working-trace
    /// pen.
    /// </summary>
    public sealed class WorkingTraceStyleSetting : GraphTraceStyleSetting
    {
        // WorkingTraceStyleSetting class

        public WorkingTraceStyleSetting() : this(GraphTraceStyle.Line)
        {
            // Does nothing.
        }

        public WorkingTraceStyleSetting(
            GraphTraceStyle style
            ) : base(style)
        {
            // Does nothing.
        }

        private WorkingTraceStyleSetting(
            WorkingTraceStyleSetting x
            ) : base(x)
        {
            // Does nothing.
        }

        /// <summary>
        /// The private copy constructor keeps the clone a WorkingTraceStyleSetting rather than the
        /// base type.
        /// </summary>
        public override object Clone()
        {
            return new WorkingTraceStyleSetting(this);
        }

        /// <summary>
        /// Every working trace uses the same pen, whatever style it was built with.
        /// </summary>
        protected override Pen GetPen()
        {
            return GraphicTraitsController.Singleton.WorkingTrace;
        }
    }
}
