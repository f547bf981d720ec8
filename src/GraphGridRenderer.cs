/*
 * Builds and draws the plot grid. PreRender, or a per-axis variant, asks each axis mapper for a
 * tick generator and turns every tick value into a line across the grid area. The zero tick goes
 * into a separate origin path, and ticks whose sign is 1 are recorded in the shared definition
 * with their pixel position. Render only strokes the four cached paths, so it shows current ticks
 * only after a rebuild for the current mapping.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

public class GraphGridRenderer {
	/// <summary>
	/// Pixel span below which the generator is told to thin out its ticks; the horizontal threshold
	/// is 3 and the vertical is 2.
	/// </summary>
	private const int minimumTickDotWidthFowHorizontal = 3; // pixel
	private const int minimumTickDotWidthForVertical = 2; // pixel

	private GraphGridStyleSetting style;
	private GraphGridDefinition definition;
	/// <summary>
	/// Origin paths are reused and reset on each rebuild, while tick paths are replaced by a new
	/// GraphicsPath each time.
	/// </summary>
	private GraphicsPath horizontalOrigin;
	private GraphicsPath horizontalTicks;
	private GraphicsPath verticalOrigin;
	private GraphicsPath verticalTicks;

	public GraphGridRenderer(GraphGridStyleSetting style) {
		if(style == null) throw new ArgumentNullException();
		this.style = style;
		this.definition = new GraphGridDefinition();
		horizontalOrigin = new GraphicsPath();
		horizontalTicks = new GraphicsPath();
		verticalOrigin = new GraphicsPath();
		verticalTicks = new GraphicsPath();
	}

	public GraphGridDefinition Definition {
		get { return definition; }
	}
	public void PreRender(GraphMapper mapper) {
		if(mapper == null) throw new ArgumentNullException();
		horizontalTicks = CreateTickForHorizontal(mapper, horizontalOrigin, definition);
		verticalTicks = CreateTickForVertical(mapper, verticalOrigin, definition);
	}
	public void PreRenderForHorizontal(GraphMapper mapper) {
		if(mapper == null) throw new ArgumentNullException();
		horizontalTicks = CreateTickForHorizontal(mapper, horizontalOrigin, definition);
	}
	public void PreRenderForVertical(GraphMapper mapper) {
		if(mapper == null) throw new ArgumentNullException();
		verticalTicks = CreateTickForVertical(mapper, verticalOrigin, definition);
	}
	/// <summary>
	/// Origin lines are stroked last, so they cross over the tick lines of the other axis.
	/// </summary>
	public void Render(Graphics graphics) {
		graphics.DrawPath(style.TickPen, horizontalTicks);
		graphics.DrawPath(style.TickPen, verticalTicks);
		graphics.DrawPath(style.OriginPen, horizontalOrigin);
		graphics.DrawPath(style.OriginPen, verticalOrigin);
	}
	private static GraphicsPath CreateTickForHorizontal(GraphMapper mapper, GraphicsPath origin, GraphGridDefinition definition) {
		// Both outputs are cleared first, so a rebuild never keeps ticks from an earlier mapping.
		origin.Reset();
		definition.ClearHorizontalTicks();
		GraphicsPath ticks = new GraphicsPath();
		AxisMapper axis = mapper.HorizontalAxisMapper;
		IAxisTickGenerator generator = axis.GetTickGenerator();
		if(generator.HasTick) {
			Double min, max;
			// The range from GetMinimumRangeValue is mapped to pixels. For example, if min and max
			// map to 100.0 and 102.0, the 2-pixel span is under 3, so ThinningOut is set before
			// any tick is read.
			generator.GetMinimumRangeValue(out min, out max);
			Single minimumValue = axis.Map(min);
			Single maximumValue = axis.Map(max);
			if(Math.Abs(minimumValue - maximumValue) < minimumTickDotWidthFowHorizontal) {
				generator.ThinningOut = true;
			}
			Single top = mapper.GraphGridArea.Top;
			Single bottom = mapper.GraphGridArea.Bottom;
			Int32 sign;
			// GetNextTick returns NaN to end the sequence; only ticks returned with sign 1 are
			// added to the definition.
			Double tickValue = generator.GetNextTick(out sign);
			while(!Double.IsNaN(tickValue)) {
				// A tick at exactly zero goes to the origin path, which Render draws with the
				// origin pen instead of the tick pen.
				if(tickValue == 0.0d) {
					Single pixel = axis.Map(tickValue);
					if(!Single.IsNaN(pixel)) {
						// Ends are rounded to whole pixels. If top and bottom round to the same
						// point, the area has no height and the line is skipped.
						Point start = Point.Round(new PointF(pixel, top));
						Point end = Point.Round(new PointF(pixel, bottom));
						if(!start.Equals(end)) {
							origin.AddLine(start, end);
							if(sign == 1) {
								definition.AddHorizontalTick(tickValue, start.X);
							}
						}
					}
				} else {
					Single pixel = axis.Map(tickValue);
					if(!Single.IsNaN(pixel)) {
						Point start = Point.Round(new PointF(pixel, top));
						Point end = Point.Round(new PointF(pixel, bottom));
						if(!start.Equals(end)) {
							// StartFigure keeps each tick line a separate figure, so consecutive
							// lines are not joined.
							ticks.StartFigure();
							ticks.AddLine(start, end);
							if(sign == 1) {
								definition.AddHorizontalTick(tickValue, start.X);
							}
						}
					}
				}
				tickValue = generator.GetNextTick(out sign);
			}
		}
		return ticks;
	}
	private static GraphicsPath CreateTickForVertical(GraphMapper mapper, GraphicsPath origin, GraphGridDefinition definition) {
		// Mirrors the horizontal builder with the axes swapped: lines run from left to right at
		// the mapped Y pixel, using the 2-pixel threshold.
		origin.Reset();
		definition.ClearVerticalTicks();
		GraphicsPath ticks = new GraphicsPath();
		AxisMapper axis = mapper.VerticalAxisMapper;
		IAxisTickGenerator generator = axis.GetTickGenerator();
		if(generator.HasTick) {
			Double min, max;
			generator.GetMinimumRangeValue(out min, out max);
			Single minimumValue = axis.Map(min);
			Single maximumValue = axis.Map(max);
			if(Math.Abs(minimumValue - maximumValue) < minimumTickDotWidthForVertical) {
				generator.ThinningOut = true;
			}
			Single left = mapper.GraphGridArea.Left;
			Single right = mapper.GraphGridArea.Right;
			Int32 sign;
			Double tickValue = generator.GetNextTick(out sign);
			while(!Double.IsNaN(tickValue)) {
				if(tickValue == 0.0d) {
					Single pixel = axis.Map(tickValue);
					if(!Single.IsNaN(pixel)) {
						Point start = Point.Round(new PointF(left, pixel));
						Point end = Point.Round(new PointF(right, pixel));
						if(!start.Equals(end)) {
							origin.AddLine(start, end);
							if(sign == 1) {
								definition.AddVerticalTick(tickValue, start.Y);
							}
						}
					}
				} else {
					Single pixel = axis.Map(tickValue);
					if(!Single.IsNaN(pixel)) {
						Point start = Point.Round(new PointF(left, pixel));
						Point end = Point.Round(new PointF(right, pixel));
						if(!start.Equals(end)) {
							ticks.StartFigure();
							ticks.AddLine(start, end);
							if(sign == 1) {
								definition.AddVerticalTick(tickValue, start.Y);
							}
						}
					}
				}
				tickValue = generator.GetNextTick(out sign);
			}
		}
		return ticks;
	}
}
}
