/*
 * Draws the outline of a selected region. PreRender maps two data points to screen pixels, cuts
 * the box down to the mapper's graph clip and stores it in a GraphicsPath. Render strokes that
 * path with the style's pen, so PreRender must run again after any change. Clear empties the path,
 * after which Render draws nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphAreaRenderer
    {
		GraphTraceLineStyleSetting style;
		GraphicsPath frame;

		public GraphAreaRenderer(GraphTraceLineStyleSetting style)
        {
			this.style = Typesafe.ThrowForNull(style);
			this.frame = new GraphicsPath();
        }
		public Boolean PreRender(PointD start, PointD terminal, GraphMapper mapper)
        {
			Area<RangeI> area = Map(Typesafe.ThrowForNull(mapper), start, terminal);
			// When a range is empty the method returns without resetting, so the frame from the
			// previous call stays and is drawn again.
			if (area.Horizontal.Empty || area.Vertical.Empty) return true;

			this.frame.Reset();
			this.frame.AddRectangle(Rectangle.Intersect(new Rectangle(area.Horizontal.Min, area.Vertical.Min, area.Horizontal.Length, area.Vertical.Length), mapper.GraphClip));
			return true;
        }
		public void Clear()
        {
			this.frame.Reset();
        }
		public void Render(Graphics graphics)
        {
			Typesafe.ThrowForNull(graphics).DrawPath(this.style.Pen, this.frame);
        }
		private static Area<RangeI> Map(GraphMapper mapper, PointD a, PointD b)
        {
			PointF p = mapper.Map(a);
			PointF q = mapper.Map(b);
			Area<RangeI> extend = new Area<RangeI>();
			// A NaN coordinate on either point leaves that axis's range as new Area built it. The
			// int casts truncate, so 12.7 becomes 12.
			if (!Single.IsNaN(p.X) && !Single.IsNaN(q.X))
            {
				extend.Horizontal = new RangeI((int)Math.Min(p.X, q.X), (int)Math.Max(p.X, q.X));
            }
			if (!Single.IsNaN(p.Y) && !Single.IsNaN(q.Y))
            {
				extend.Vertical = new RangeI((int)Math.Min(p.Y, q.Y), (int)Math.Max(q.Y, p.Y));
            }
			return extend;
        }
    }
}
