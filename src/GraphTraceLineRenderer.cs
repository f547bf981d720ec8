/*
 * Draws a straight trace line across the graph together with three text labels for its X
 * intercept, Y intercept and gradient. PreRender must run before Render. PreRender clips the
 * normalized line to the grid and builds the drawing path. It also finds where the line crosses
 * each axis's zero value, formats the labels and stacks them right-aligned at the top of the graph
 * area. Render only paints the cached path and labels, so it shows whatever the last PreRender or
 * Clear left.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceLineRenderer
	{
		private const string XInterceptFormat = "{0} X Intercept";
		private const string YInterceptFormat = "{0} Y Intercept";
		private const string GradientFormat = "{0} Gradient";

		public GraphTraceLineRenderer(GraphTraceLineStyleSetting style)
		{
			this.style = Typesafe.ThrowForNull(style);

			line = new GraphicsPath();
			xIntercept = new GraphText(string.Empty, new Font("Tahoma", 8f));
			yIntercept = new GraphText(string.Empty, new Font("Tahoma", 8f));
			gradient = new GraphText(string.Empty, new Font("Tahoma", 8f));
		}

		/// <summary>
		/// Empties the path and label texts so that a following Render draws nothing until the next
		/// successful PreRender.
		/// </summary>
		public void Clear()
		{
			line.Reset();
			ClearLineParameters();
		}

		public void PreRender(Line normalized, GraphMapper mapper, GraphGridDefinition grid, string xUnit, string yUnit, Graphics graphics)
		{
			Typesafe.ThrowForNull(normalized);
			Typesafe.ThrowForNull(mapper);
			Typesafe.ThrowForNull(grid);
			Typesafe.ThrowForNull(graphics);

			// Reset happens first so that any early exit below leaves an empty path and blank
			// labels rather than the previous line.
			line.Reset();
			ClearLineParameters();

			PointD[] points = grid.GetNormalizedCrossPoints(normalized);
			// Anything other than exactly two crossing points with the grid leaves the renderer
			// cleared, so nothing is drawn.
			if (points.Length == 2)
			{
				PointD a = Denormalize(points[0], mapper);
				PointD b = Denormalize(points[1], mapper);
				// normalizedZero is where the value 0 sits on each axis in normalized space.
				// Solving the line at that Y gives the X intercept, and solving it at that X gives
				// the Y intercept. Denormalizing converts both back to axis values.
				PointD normalizedZero = Normalize(new PointD(0, 0), mapper);
				PointD zeroCrosss = Denormalize(new PointD(normalized.CalculateX(normalizedZero.Y), normalized.CalculateY(normalizedZero.X)), mapper);

				line.AddLine(Point.Round(mapper.Map(a)), Point.Round(mapper.Map(b)));

				string xvalue = "";
				string yvalue = "";
				// Engineering format uses the configured digit count; every other format is shown
				// in scientific notation.
				if (style.Format == NumberDisplayFormat.EngineeringFormat)
				{
					xvalue = Utility.GetFixedValueString(zeroCrosss.X, style.Digits, xUnit);
					yvalue = Utility.GetFixedValueString(zeroCrosss.Y, style.Digits, yUnit);
				}
				else
				{
					xvalue = Utility.GetValueString(new QualifiedDouble(zeroCrosss.X), xUnit, false, NumberDisplayFormat.ScientificNotation);
					yvalue = Utility.GetValueString(new QualifiedDouble(zeroCrosss.Y), yUnit, false, NumberDisplayFormat.ScientificNotation);
				}

				xIntercept.Text = string.Format(XInterceptFormat, xvalue);
				// Each label is right-aligned so that its text ends at the graph area's right
				// edge. The labels stack downward from the top, each one text height below the one
				// above.
				xIntercept.Location = new PointF(mapper.GraphArea.Right - xIntercept.MeasureText(graphics).Width, 0);

				yIntercept.Text = string.Format(YInterceptFormat, yvalue);
				// The height of the label above, the X intercept, sets the vertical offset of the
				// Y intercept label.
				SizeF size = xIntercept.MeasureText(graphics);
				yIntercept.Location = new PointF(mapper.GraphArea.Right - yIntercept.MeasureText(graphics).Width, xIntercept.Location.Y + size.Height);

				// The gradient is taken from the two denormalized end points, so it is in axis
				// units rather than pixels.
				gradient.Text = string.Format(GradientFormat, Qualify(mapper.TranslateToGradient(a, b)));
				size = yIntercept.MeasureText(graphics);
				gradient.Location = new PointF(mapper.GraphArea.Right - gradient.MeasureText(graphics).Width, yIntercept.Location.Y + size.Height);
			}
		}

		public void Render(Graphics graphics)
		{
			Typesafe.ThrowForNull(graphics);

			graphics.DrawPath(style.Pen, line);

			xIntercept.Render(graphics);
			yIntercept.Render(graphics);
			gradient.Render(graphics);
		}

		private void ClearLineParameters()
		{
			xIntercept.Text = string.Empty;
			yIntercept.Text = string.Empty;
			gradient.Text = string.Empty;
		}

		private static PointD Normalize(PointD point, GraphMapper mapper)
		{
			return new PointD(
				mapper.HorizontalAxisMapper.ScaleMapper.Normalize(point.X),
				mapper.VerticalAxisMapper.ScaleMapper.Normalize(point.Y));
		}

		private static PointD Denormalize(PointD point, GraphMapper mapper)
		{
			return new PointD(
				mapper.HorizontalAxisMapper.ScaleMapper.Denormalize(point.X),
				mapper.VerticalAxisMapper.ScaleMapper.Denormalize(point.Y));
		}

		/// <summary>
		/// Wraps the gradient with a ValidValidityQualifier so it formats as a valid value rather
		/// than as a plain double.
		/// </summary>
		private static IQualifiedDouble Qualify(double value)
		{
			return new QualifiedDouble(value, 6, 0, new ValidValidityQualifier());
		}

		private GraphTraceLineStyleSetting style;
		private GraphicsPath line;
		private GraphText xIntercept;
		private GraphText yIntercept;
		private GraphText gradient;
	}
}
