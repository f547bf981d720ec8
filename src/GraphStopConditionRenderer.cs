/*
 * Builds and paints the preview of a stop-condition area. PreRender clips the area to the grid's
 * ranges, maps it to pixels, and rebuilds the paths only when that pair differs from the last
 * call; its return value says whether a repaint is needed. Render fills the frame path, and Clear
 * empties the paths and the tag. PreRender must run before Render can show a new area.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphStopConditionRenderer
	{
		public GraphStopConditionRenderer ()
		{
			frame = new GraphicsPath ();
			horizontals = new GraphicsPath ();
			verticals = new GraphicsPath ();
			tag = default (Tag);
		}

		public void Clear ()
		{
			frame.Reset ();
			horizontals.Reset ();
			verticals.Reset ();
			tag = default (Tag);
		}

		public bool PreRender (GraphGridDefinition definition, GraphMapper mapper, RangeD horizontal, RangeD vertical)
		{
			Area<RangeD> area = SecureArea (definition, new Area<RangeD> (horizontal, vertical));
			Area<RangeI> renderArea = SecureRenderArea (mapper, area);
			
			// Tag holds the clipped area and its pixel rectangle and is compared by value through
			// ValueType.Equals. An unchanged result therefore returns false, and the caller skips
			// the repaint.
			Tag last = tag;
			tag = new Tag (area, renderArea);
			if (tag.Equals (last))
				return false;

			frame.Reset ();
			horizontals.Reset ();
			verticals.Reset ();

			// An empty axis leaves all paths empty but still returns true, so the old preview gets
			// erased.
			if (area.Horizontal.Empty || area.Vertical.Empty || renderArea.Horizontal.Empty || renderArea.Vertical.Empty)
				return true;

			for (int i = 0; i < definition.HorizontalTicks.Count; i++) 
			{
				GraphGridDefinition.GraphTickDefinition tick = definition.HorizontalTicks [i];
				double x = tick.Tick;
				int renderX = tick.RenderTick;
				if (x < area.Horizontal.Min)
					continue;
				// Ticks below the range are skipped. The break relies on the ticks being in
				// ascending order.
				if (area.Horizontal.Max < x)
					break;

				// CloseFigure keeps each grid line a separate figure instead of joining it to the
				// previous line.
				horizontals.CloseFigure();
				horizontals.AddLine(new Point(renderX, renderArea.Vertical.Min), new Point(renderX, renderArea.Vertical.Max));
			}
			for (int i = 0; i < definition.VerticalTicks.Count; i++) 
			{
				GraphGridDefinition.GraphTickDefinition tick = definition.VerticalTicks [i];
				double y = tick.Tick;
				int renderY = tick.RenderTick;
				if (y < area.Vertical.Min)
					continue;
				if (area.Vertical.Max < y)
					break;

				verticals.CloseFigure();
				verticals.AddLine(new Point(renderArea.Horizontal.Min, renderY), new Point (renderArea.Horizontal.Max, renderY));
			}

			frame.AddRectangle (new Rectangle (renderArea.Horizontal.Min, renderArea.Vertical.Min, renderArea.Horizontal.Length, renderArea.Vertical.Length));
			return true;
		}

		public void Render (Graphics graphics)
		{
			graphics.FillPath (paintBrush, frame);
		}

		private static Area<RangeD> SecureArea (GraphGridDefinition definition, Area<RangeD> area)
		{
			return new Area<RangeD> (RangeD.Intersect (definition.HorizontalRange, area.Horizontal), RangeD.Intersect (definition.VerticalRange, area.Vertical));
		}

		private static Area<RangeI> SecureRenderArea (GraphMapper mapper, Area<RangeD> area)
		{
			PointF start = mapper.Map (new PointD (area.Horizontal.Min, area.Vertical.Min));
			PointF end = mapper.Map (new PointD (area.Horizontal.Max, area.Vertical.Max));

			Area<RangeI> ret = new Area<RangeI> ();
			// A NaN mapping leaves that axis at its default. Min and Max order the ends whichever
			// way the mapper points an axis, and the casts truncate: 120.7 and 30.2 give 30 to
			// 120.
			if (false == float.IsNaN (start.X) && false == float.IsNaN (end.X))
				ret.Horizontal = new RangeI ((int) Math.Min (start.X, end.X), (int) Math.Max (start.X, end.X));
			if (false == float.IsNaN (start.Y) && false == float.IsNaN (end.Y))
				ret.Vertical = new RangeI ((int) Math.Min (start.Y, end.Y), (int) Math.Max (start.Y, end.Y));
			return ret;
		}

		private struct Tag
		{
			public Tag (Area<RangeD> area, Area<RangeI> renderArea)
			{
				this.area = area;
				this.renderArea = renderArea;
			}

			private Area<RangeD> area;
			private Area<RangeI> renderArea;
		}

		private Tag tag;
		private GraphicsPath frame;
		private GraphicsPath horizontals;
		private GraphicsPath verticals;

		private static SolidBrush paintBrush = new SolidBrush (Color.FromArgb (255, 160, 0, 0));
	}
}
