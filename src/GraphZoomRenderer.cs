/*
 * Keeps the zoom selection as a pixel rectangle and draws it with the style's pen. PreRender maps
 * the value ranges through the horizontal and vertical axis mappers, and Render draws the last
 * rectangle stored. An empty rectangle, from Clear or from empty ranges, draws nothing.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphZoomRenderer
    {
        private GraphZoomStyleSetting style;
        private RectangleF selection;

        public GraphZoomRenderer(GraphZoomStyleSetting style)
        {
            if (style == null)
            {
                throw new ArgumentNullException();
            }

            this.style = style;
            this.selection = new RectangleF();
        }

        public void Clear()
        {
            this.selection = new RectangleF();
        }

        /// <summary>
        /// Replaces the stored rectangle and returns whether the new one is equal to the previous
        /// one.
        /// </summary>
        public bool PreRender(RangeD horizontal, RangeD vertical, GraphMapper mapper)
        {
            RectangleF selection = this.selection;
            this.selection = this.CreateSelection(horizontal, vertical, mapper);

            return selection.Equals(this.selection);
        }

        public void Render(Graphics graphics)
        {
            if (this.selection.IsEmpty)
            {
                return;
            }

            graphics.DrawRectangles(this.style.Pen, new RectangleF[1] { this.selection });
        }

        private RectangleF CreateSelection(RangeD horizontal, RangeD vertical, GraphMapper mapper)
        {
            // If either range is empty, the result is an empty rectangle, which Render skips.
            if (RangeD.IsEmpty(horizontal) || RangeD.IsEmpty(vertical))
                return new RectangleF();

            float min1;
            float max1;
            {
                float x = mapper.HorizontalAxisMapper.Map(horizontal.Min);
                float y = mapper.HorizontalAxisMapper.Map(horizontal.Max);
                // The ends are put back in order after mapping because a reversed axis maps the
                // larger value to the smaller pixel. A vertical [2,8] that maps to 250 and 100
                // gives top 100 and height 150.
                min1 = Math.Min(x, y);
                max1 = Math.Max(x, y);
            }

            float num1, num2;
            {
                float x = mapper.VerticalAxisMapper.Map(vertical.Min);
                float y = mapper.VerticalAxisMapper.Map(vertical.Max);
                num1 = Math.Min(x, y);
                num2 = Math.Max(x, y);
            }

            return new RectangleF(min1, num1, max1 - min1, num2 - num1);
        }
    }
}
