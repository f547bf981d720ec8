/*
 * Graph trace style for reference traces, defaulting to the line style. Clone copies through the
 * private copy constructor, and the pen always comes from GraphicTraitsController's shared
 * ReferenceTrace entry.
 */
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class ReferenceTraceStyleSetting : GraphTraceStyleSetting
	{
		public ReferenceTraceStyleSetting()
			: base(GraphTraceStyle.Line)
		{ }

		public ReferenceTraceStyleSetting(GraphTraceStyle style)
			: base(style)
		{ }

		private ReferenceTraceStyleSetting(ReferenceTraceStyleSetting x)
			: base(x)
		{ }

		public override object Clone()
		{
			return new ReferenceTraceStyleSetting(this);
		}

		protected override Pen GetPen()
		{
			return GraphicTraitsController.Singleton.ReferenceTrace;
		}
	}
}
