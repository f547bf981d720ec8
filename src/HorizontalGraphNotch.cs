/*
 * Draws a value marker at the bottom edge of a graph's grid area: an upward-pointing triangle
 * whose tip sits at the value's horizontal position, and a text label below it. The outer class
 * remembers the value and unit so the marker can be rebuilt when the mapper or graphics change.
 * The nested GraphNotch turns the value and unit into a path and a positioned label. Update
 * rebuilds these shapes, and Render only paints the last ones built.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Bench.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest {

    public class HorizontalGraphNotch {

        private class GraphNotch {

            private const float side = 8f;

            /// <summary>
            /// With side 8, sqrt(8*8*0.125) = sqrt(8), about 2.83, so height is about 8.49. This
            /// sets both the triangle's depth below its tip and the label's vertical offset.
            /// </summary>
            private static readonly float height = (float)System.Math.Sqrt(side * side * 0.125) * 3;

            private System.Drawing.Drawing2D.GraphicsPath symbol;

            private GraphText value;

            public GraphNotch() {
                this.symbol = new System.Drawing.Drawing2D.GraphicsPath();
                this.value = new GraphText(string.Empty, new System.Drawing.Font("Tahoma", 8.25f));
            }

            public void Update(double value, string unit, GraphMapper mapper, System.Drawing.Graphics graphics) {
                this.CreateNotch(value, unit, mapper, graphics);
                return;
            }

            public void Render(System.Drawing.Graphics graphics) {
                graphics.FillPath(GraphicTraitsController.Singleton.Text, this.symbol);
                this.value.Render(graphics);
                return;
            }

            private void CreateNotch(double value, string unit, GraphMapper mapper, System.Drawing.Graphics graphics) {
                const float delta = 4f;
                var pos = Clip(mapper, new System.Drawing.PointF(mapper.HorizontalAxisMapper.Map(value), mapper.GraphGridArea.Bottom));
                this.value.Text = UnitPrefixConverter.ConvertToString(new QualifiedDouble(value)) + unit;
                var size = this.value.MeasureText(graphics);
                // The label is centred on the marker and then clamped inside the grid. For
                // example, with the grid spanning 10 to 200, a label 40 wide and the marker at
                // 190, left is 170 and right is 160, so the label starts at 160.
                var left = pos.X - size.Width / 2;
                var right = mapper.GraphGridArea.Right - size.Width;
                this.value.Location = new System.Drawing.PointF(
                    left < mapper.GraphGridArea.Left ? mapper.GraphGridArea.Left : left > right ? right : left,
                    pos.Y + height
                );
                this.symbol.Reset();
                // If either coordinate is NaN, the path stays empty after Reset and Render paints
                // only the label.
                if(!float.IsNaN(pos.X) && !float.IsNaN(pos.Y))
                    this.symbol.AddLines(new System.Drawing.PointF[] {
                        new System.Drawing.PointF(pos.X - delta, pos.Y + height),
                        pos,
                        new System.Drawing.PointF(pos.X + delta, pos.Y + height)
                    });
                return;
            }

            /// <summary>
            /// Clamps only X into the grid's horizontal span and passes Y through unchanged.
            /// </summary>
            private static System.Drawing.PointF Clip(GraphMapper mapper, System.Drawing.PointF point) {
                var rect = mapper.GraphGridArea;
                return new System.Drawing.PointF(
                    System.Math.Min(System.Math.Max(rect.Left, point.X), mapper.GraphGridArea.Right),
                    point.Y
                );
            }
        }

        private double value;

        private string unit;

        private GraphNotch notch;

        public HorizontalGraphNotch(string unit) {
            // NaN is the value held before the first Update and again after Reset.
            this.value = double.NaN;
            this.unit = unit;
            this.notch = new GraphNotch();
        }

        public void Reset(GraphMapper mapper, System.Drawing.Graphics graphics) {
            notch.Update((value = double.NaN), unit, mapper, graphics);
            return;
        }

        public void Update(double value, GraphMapper mapper, System.Drawing.Graphics graphics) {
            notch.Update((this.value = value), unit, mapper, graphics);
            return;
        }

        /// <summary>
        /// Rebuilds the marker with the stored value, for when only the mapper or graphics have
        /// changed.
        /// </summary>
        public void Update(GraphMapper mapper, System.Drawing.Graphics graphics) {
            notch.Update(value, unit, mapper, graphics);
            return;
        }

        public void Render(System.Drawing.Graphics graphics) {
            this.notch.Render(graphics);
            return;
        }
    }
}
