/*
 * Draws a value marker at the left edge of a graph's grid: a small filled arrowhead at the height
 * the vertical axis maps the value to, plus a label rotated a quarter turn showing the value and
 * unit. The outer class keeps the value and unit and rebuilds the inner shape on each Reset or
 * Update. Render only paints what the last of these built, so one must run before Render and again
 * after the mapper or layout changes.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using Agilent.B1500.DataModels;

    public class VerticalGraphNotch
    {
        private double value;
        private string unit;
        private GraphNotch notch;

        public VerticalGraphNotch(
            string unit)
        {
            // NaN marks that no value has been set yet; Reset returns to this state.
            this.value = double.NaN;
            this.unit = unit;
            this.notch = new GraphNotch();
        }

        public void Reset(
            GraphMapper mapper,
            Graphics graphics)
        {
            this.notch.Update(this.value = double.NaN, this.unit, mapper, graphics);
        }

        public void Update(
            double value,
            GraphMapper mapper,
            Graphics graphics)
        {
            this.notch.Update(this.value = value, this.unit, mapper, graphics);
        }

        public void Update(
            GraphMapper mapper,
            Graphics graphics)
        {
            this.notch.Update(this.value, this.unit, mapper, graphics);
        }

        public void Render(
            Graphics graphics)
        {
            this.notch.Render(graphics);
        }

        private class GraphNotch
        {
            private const float side = 8.0f;
            /// <summary>
            /// Horizontal depth of the arrowhead: sqrt(8) × 3, about 8.49 units.
            /// </summary>
            private static readonly float height = (float)Math.Sqrt(side) * 3.0f;
            private GraphicsPath symbol;
            private GraphText value;

            public GraphNotch()
            {
                this.symbol = new GraphicsPath();
                this.value = new GraphText(string.Empty, new Font("Tahoma", 8.25f));
            }

            public void Update(
                double value,
                string unit,
                GraphMapper mapper,
                Graphics graphics)
            {
                this.CreateNotch(value, unit, mapper, graphics);
            }

            public void Render(
                Graphics graphics)
            {
                graphics.FillPath(GraphicTraitsController.Singleton.Text, this.symbol);
                this.value.Render(graphics);
            }

            private void CreateNotch(
                double value,
                string unit,
                GraphMapper mapper,
                Graphics graphics)
            {
                PointF center = VerticalGraphNotch.GraphNotch.Clip(
                    mapper,
                    new PointF((float)mapper.GraphGridArea.Left, mapper.VerticalAxisMapper.Map(value)));

                this.value.Text = UnitPrefixConverter.ConvertToString(new QualifiedDouble(value)) + unit;

                SizeF size = this.value.MeasureText(graphics);

                // t centres the rotated label on the notch, and b keeps the label's top end inside
                // the grid. With Top 10, Bottom 210 and label width 40, a notch at Y 20 gives t 40
                // and b 50, so the label sits at 50; a notch at Y 200 gives t 220, which is
                // clamped to 210.
                float t = center.Y + (size.Width / 2.0f);
                float b = mapper.GraphGridArea.Top + (float)size.Width;
                this.value.Location = new PointF(center.X - size.Height - VerticalGraphNotch.GraphNotch.height, (t < b) ? b : (t > mapper.GraphGridArea.Bottom) ? mapper.GraphGridArea.Bottom : t);
                this.value.Rotation = -90.0f;

                this.symbol.Reset();

                // Skipping NaN coordinates leaves the path empty, so FillPath draws no arrowhead.
                if (!(float.IsNaN(center.X) || float.IsNaN(center.Y)))
                {
                    this.symbol.AddLines(
                    new PointF[] {
                    new PointF(center.X - VerticalGraphNotch.GraphNotch.height, center.Y - 4.0f),
                    center,
                    new PointF(center.X - VerticalGraphNotch.GraphNotch.height, center.Y + 4.0f) });
                }
            }

            private static PointF Clip(
                GraphMapper mapper,
                PointF point)
            {
                // Keeps X and clamps Y into [Top, Bottom]; with Top 10 and Bottom 210, Y −5
                // becomes 10 and Y 300 becomes 210.
                return new PointF(point.X, Math.Min(Math.Max(mapper.GraphGridArea.Top, point.Y), mapper.GraphGridArea.Bottom));
            }
        }
    }
}
