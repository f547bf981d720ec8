/*
 * Supplies the trace line's pen, intercept number format and digit count by reading them live from
 * GraphicTraitsController.Singleton. Because the class holds no state of its own, every instance
 * and every clone reflects the current shared settings.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceLineStyleSetting : ICloneable
	{
		public GraphTraceLineStyleSetting()
		{
		}

		private GraphTraceLineStyleSetting(GraphTraceLineStyleSetting x)
		{
		}

		public Pen Pen
		{
			get { return GraphicTraitsController.Singleton.Line; }
		}

		public NumberDisplayFormat Format
		{
			get { return GraphicTraitsController.Singleton.InterceptFormat; }
		}

		public int Digits
		{
			get { return GraphicTraitsController.Singleton.InterceptDigits; }
		}

		#region ICloneable メンバ

		public virtual object Clone()
		{
			return new GraphTraceLineStyleSetting(this);
		}

		#endregion
	}
}
