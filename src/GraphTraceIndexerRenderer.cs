/*
 * Draws a square marker around the addressed sample, plus a "Monitor( x y )" readout near the top
 * left of the graph area. PreRender maps the sample to pixels and prepares the text; Render draws
 * them. Clip exposes the marker's rectangle for invalidation. An empty rectangle means nothing is
 * drawn, including the text.
 */
using System;
using System.Drawing;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	#region GraphTraceIndexerRenderer
	public class GraphTraceIndexerRenderer
	{
		#region private members
		private static readonly Font font = new Font("Courier New", 8);
		private const float offset = 16;

		private GraphTraceIndexerStyleSetting style;
		private System.Drawing.Rectangle rectangle;
		private GraphText text;
		#endregion

		public GraphTraceIndexerRenderer(GraphTraceIndexerStyleSetting style)
		{
			this.style = Typesafe.ThrowForNull(style);
			rectangle = System.Drawing.Rectangle.Empty;
			text = new GraphText();
		}

		public System.Drawing.Rectangle Clip
		{
			get {return rectangle;}
		}

		public void Clear()
		{
			this.rectangle = Rectangle.Empty;
		}

		public void PreRender(Sample<double, double> addressed, Sample<PhysicalUnit, PhysicalUnit> unit, GraphMapper mapper)
		{
			PointF mapped = Typesafe.ThrowForNull(mapper).Map(new PointD(addressed.X, addressed.Y));
			// A mapped coordinate that is NaN gives an empty rectangle, which Render treats as
			// nothing to draw.
			this.rectangle = (Single.IsNaN(mapped.X) || Single.IsNaN(mapped.Y))
				? System.Drawing.Rectangle.Empty
				: CreateRectangle(Point.Round(mapped));
			this.text = new GraphText(CreateText(addressed, unit, style.Format, style.Digits), font);
			// The readout sits at the graph area's left edge, offset units down from the top.
			this.text.Location = new PointF(mapper.GraphArea.Left, offset);
		}

		public void Render(Rectangle clip, Graphics graphics)
		{
			if (rectangle.IsEmpty) { return; }

			Region region = Typesafe.ThrowForNull(graphics).Clip;
			try {
				// Drawing is limited to the overlap of the given clip and the current clip bounds;
				// the previous Region is restored in finally.
				graphics.Clip = new Region(Rectangle.Intersect(clip, Rectangle.Truncate(graphics.ClipBounds)));
				Pen pen = style.Pen;
				Rectangle inside = rectangle;
				// Shrinks the square on each side by the pen width, rounded up, so the stroke
				// stays inside the rectangle reported by Clip.
				inside.Inflate(-(int)Math.Ceiling(pen.Width), -(int)Math.Ceiling(pen.Width));
				graphics.DrawRectangle(pen, inside);
			}
			finally {
				graphics.Clip = region; // revert....
			}

			// The text is drawn after the clip is restored, so the graph clip does not cut it off.
			text.Render(graphics);
		}

		private Rectangle CreateRectangle(Point point)
		{
			// Centres a Diameter-sized square on the point. For example, point (100, 50) with
			// Diameter 9 gives a 9 by 9 square at (96, 46), after 95.5 and 45.5 are rounded.
			return new Rectangle(Point.Round(new PointF(point.X - style.Diameter / 2f, point.Y - style.Diameter / 2f)), Size.Round(new SizeF(style.Diameter, style.Diameter)));
		}

		private static string CreateText(Sample<double, double> sample, Sample<PhysicalUnit, PhysicalUnit> unit, NumberDisplayFormat valueFormat, int valueDigits)
		{
			string x;
			string y;
			// Engineering format prints each value with the style's digit count; any other format
			// uses scientific notation.
			if (valueFormat == NumberDisplayFormat.EngineeringFormat) {
				x = Utility.GetFixedValueString(sample.X, valueDigits, unit.X.ToString());
				y = Utility.GetFixedValueString(sample.Y, valueDigits, unit.Y.ToString());
			}
			else {
				x = Utility.GetValueString(new QualifiedDouble(sample.X), unit.X.ToString(), true, NumberDisplayFormat.ScientificNotation);
				y = Utility.GetValueString(new QualifiedDouble(sample.Y), unit.Y.ToString(), true, NumberDisplayFormat.ScientificNotation);
			}
			return String.Format("Monitor( {0} {1} )", x, y);
		}
	}
	#endregion GraphTraceIndexerRenderer
}
