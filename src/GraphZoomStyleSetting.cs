/*
 * Style of the zoom rectangle, stored as a single pen that is aqua, 2 pixels wide and dotted by
 * default. LineColor and LineWidth change that pen in place, and Pen returns the same instance, so
 * changes made through it also affect this setting. Clone copies the pen, so a cloned setting can
 * change without touching the original.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphZoomStyleSetting : System.ICloneable
    {
        private Pen pen;

        public GraphZoomStyleSetting()
        {
            this.pen = new Pen(Color.Aqua, 2f);
            this.pen.DashStyle = DashStyle.Dot;
        }

        private GraphZoomStyleSetting(GraphZoomStyleSetting x)
        {
            this.pen = (Pen)x.pen.Clone();
        }

        public Color LineColor
        {
            get
            {
                return this.pen.Color;
            }
            set
            {
                this.pen.Color = value;
            }
        }

        public float LineWidth
        {
            get
            {
                return this.pen.Width;
            }
            set
            {
                this.pen.Width = value;
            }
        }

        public Pen Pen
        {
            get
            {
                return this.pen;
            }
        }

        public virtual object Clone()
        {
            return new GraphZoomStyleSetting(this);
        }
    }
}
