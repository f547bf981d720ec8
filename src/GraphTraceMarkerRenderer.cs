/*
 * Draws a trace marker as a circle at a mapped sample, plus a text label giving both of the
 * sample's coordinates. PreRender must be called first. It computes the circle's box and builds
 * the label, and it records in Clip the pixel area that both cover. Render then draws from these
 * cached values, and Clear empties the circle and the clip so Render draws nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceMarkerRenderer
	{
		const string format = "Marker( {0} {1} )";
		static readonly Font font = new Font("Tahoma", 8);
		GraphTraceMarkerStyleSetting style;
		Rectangle ellipse;
		Rectangle clip;
		GraphText text;
		public GraphTraceMarkerRenderer(GraphTraceMarkerStyleSetting style)
		{
			if (style == null) throw new ArgumentNullException();

			this.style = style;
			this.ellipse = new Rectangle();
			this.clip = new Rectangle();
			this.text = new GraphText();	
		}
		public Rectangle Clip
		{
			get { return this.clip; }
		}
		public void Clear()
		{
			this.ellipse = new Rectangle();
            this.clip = new Rectangle();
		}
		public void PreRender(Sample<Agilent.B1500.DataModels.IQualifiedDouble, Agilent.B1500.DataModels.IQualifiedDouble> target, GraphMapper mapper, string xUnit, string yUnit, Graphics graphics)
		{
			if (mapper == null || graphics == null) throw new ArgumentNullException();

			PointF location = mapper.Map(new PointD(target.X.Value, target.Y.Value));

			// A sample that maps to NaN on either axis gets an empty ellipse, and Render then
			// skips the label as well.
			this.ellipse = !(Single.IsNaN(location.X) || Single.IsNaN(location.Y)) ?
				this.CreateEllipse(Point.Round(location)) : new Rectangle();  

			this.text = new GraphText(CreateText(target, mapper, xUnit, yUnit, style.Format, style.Digits, graphics), GraphTraceMarkerRenderer.font);
			// The label is anchored at the graph area's left edge at y 0, not beside the circle.
			text.Location = new PointF(mapper.GraphArea.Left, 0);
	      
			this.clip = CreateClip(this.ellipse);
			// Clip covers both the circle padded for the pen and the measured label box.
			this.clip = Rectangle.Union(this.clip, Rectangle.Ceiling(new RectangleF(this.text.Location, this.text.MeasureText(graphics))));
             
		}
		public void Render(Rectangle clip, Graphics graphics)
		{
			if (!this.ellipse.IsEmpty)
			{
				Region save = graphics.Clip;
				try
				{
					// The circle is limited to the caller's rectangle within the current clip. The
					// original region comes back in finally, so the label drawn afterwards is not
					// limited by it.
					graphics.Clip = new Region(Rectangle.Intersect(clip, Rectangle.Truncate(graphics.ClipBounds)));
					graphics.DrawEllipse(style.Pen, this.ellipse);
				}
				finally { graphics.Clip = save; }

				this.text.Render(graphics);
			}
		}
		Rectangle CreateEllipse(Point point)
		{
			// For example, point (100, 50) with diameter 10 gives a 10 by 10 box at (95, 45).
			return new Rectangle(Point.Round(new PointF(point.X - style.Diameter / 2, point.Y - style.Diameter / 2)), Size.Round(new SizeF(style.Diameter, style.Diameter)));
		}
		Rectangle CreateClip(Rectangle source)
		{
			// Pads the box for the pen stroke. A pen width of 1.5 rounds up to 2, which inflates
			// (95, 45, 10, 10) to (93, 43, 14, 14), and the shift by -1 then gives (92, 42, 14,
			// 14).
			int diameter = (int)Math.Ceiling(style.Pen.Width);
			Rectangle result = Rectangle.Inflate(source, diameter, diameter);
			Point point = result.Location;
			result.Location = new Point(point.X - diameter / 2, result.Location.Y - diameter / 2);
            return result;
		}
		static string CreateText(Sample<Agilent.B1500.DataModels.IQualifiedDouble, Agilent.B1500.DataModels.IQualifiedDouble> target, GraphMapper mapper, string xUnit, string yUnit, NumberDisplayFormat valueFormat, int valueDigits, Graphics graphics)
		{
			string xValidity = target.X.Validity.Description;
			string yValidity = target.Y.Validity.Description;
			
			string xValue = ""; string yValue = "";
			// Any format other than EngineeringFormat falls back to scientific notation.
			if (valueFormat == NumberDisplayFormat.EngineeringFormat)
			{
				xValue = Utility.GetFixedValueString(target.X, valueDigits, xUnit);
				yValue = Utility.GetFixedValueString(target.Y, valueDigits, yUnit);
			}
			else
			{
				xValue = Utility.GetValueString(target.X, xUnit, true, NumberDisplayFormat.ScientificNotation);
				yValue = Utility.GetValueString(target.Y, yUnit, true, NumberDisplayFormat.ScientificNotation);
			}
            // Each half of the label is a validity description, a space and the formatted value.
            return String.Format(format, xValidity + " " + xValue, yValidity + " " + yValue);
		}
	}
}
