/*
 * Serves as the abstract base for trace style settings. It holds a style value and its own marker
 * setting, while subclasses supply the pen and the clone. The copy constructor clones the marker,
 * so copied settings never share one.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public abstract class GraphTraceStyleSetting : ICloneable
    {
        private GraphTraceStyle style;
        private GraphTraceMarkerStyleSetting marker;

        public GraphTraceStyleSetting(GraphTraceStyle style)
        {
            this.style = style;
            this.marker = new GraphTraceMarkerStyleSetting();
        }
        protected GraphTraceStyleSetting(GraphTraceStyleSetting x)
        {
            this.style = x.style;
            this.marker = (GraphTraceMarkerStyleSetting)x.marker.Clone();
        }
        public abstract object Clone();
        protected abstract Pen GetPen();

        public Pen Pen
        {
            get { return GetPen(); }
        }
        public GraphTraceStyle Style
        {
            get { return this.style; }
            set { this.style = value; }
        }
        public GraphTraceMarkerStyleSetting Marker
        {
            get { return this.marker; }
        }
        /// <summary>
        /// Compares only the style and the pen colour, calling GetPen on both sides each time.
        /// Marker settings and other pen properties are ignored.
        /// </summary>
        public bool IsIdenticalTo(GraphTraceStyleSetting x)
        {
            return ((x != null) && (this.style == x.style) && (this.GetPen().Color == x.GetPen().Color));
        }
    }
}
