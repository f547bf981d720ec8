/*
 * Draws the per-step curves of a trace. A provider chosen from the trace style (Line or Dot)
 * creates one renderer per step. PreRender maps that step's samples through a GraphMapper and
 * caches the resulting rectangles and paths. Render later paints the cached shapes inside a clip,
 * which avoids mapping again on every paint. PreRender has to run before Render shows anything.
 * Clear or a style change discards the cached renderers. Steps after CurrentWorkingLineIndex are
 * painted as "previous" steps, using the style's previous-trace display method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphTraceRenderer
    {
        private GraphTraceRenderer.ITraceRendererProvider provider;
        private List<GraphTraceRenderer.ITraceRenderer> renderers;

        public GraphTraceRenderer(GraphTraceStyleSetting style)
        {
            provider = GraphTraceRenderer.TraceRendererProviderFactory.Create(Typesafe.ThrowForNull<GraphTraceStyleSetting>(style));
            renderers = new List<GraphTraceRenderer.ITraceRenderer>();
            // -1 means no working line, so Render never treats any step as previous.
            this.CurrentWorkingLineIndex = -1;
        }

        public GraphTraceStyle TraceStyle
        {
            get
            {
                return this.provider.TraceStyle;
            }
        }

        public int CurrentWorkingLineIndex { get; set; }

        public void Clear()
        {
            this.renderers.Clear();
        }

        /// <summary>
        /// Rebuilds the whole list, one freshly pre-rendered renderer per step index of the trace.
        /// </summary>
        public void PreRender(IGraphTraceData trace, GraphMapper mapper)
        {
            Typesafe.ThrowForNull<IGraphTraceData>(trace);
            Typesafe.ThrowForNull<GraphMapper>(mapper);
            this.renderers.Clear();
            for (int index = 0; index < trace.Count; ++index)
            {
                GraphTraceRenderer.ITraceRenderer traceRenderer = this.provider.Create();
                traceRenderer.PreRender(trace[index], mapper);
                this.renderers.Add(traceRenderer);
            }
        }

        /// <summary>
        /// Re-renders a single step and leaves the other entries as they are.
        /// </summary>
        public void PreRender(IGraphTraceData trace, GraphMapper mapper, int index)
        {
            Typesafe.ThrowForNull<IGraphTraceData>(trace);
            Typesafe.ThrowForNull<GraphMapper>(mapper);
            // A count not greater than index returns early, so trace[index] is only read when it
            // exists.
            if (trace.Count <= index)
            {
                return;
            }

            // Pads the list so that index is valid. With 2 renderers and index 4, entries 2, 3 and
            // 4 are added. The padding renderers are never pre-rendered and hold no shapes, so
            // they draw nothing until their own step is pre-rendered.
            for (int i = this.renderers.Count; i <= index; i++)
            {
                this.renderers.Add(this.provider.Create());
            }

            this.renderers[index] = this.provider.Create();
            this.renderers[index].PreRender(trace[index], mapper);
        }

        /// <summary>
        /// The provider is replaced and the list cleared only when the style kind changes. With the
        /// same kind, the current provider (and the setting it was built from) stays in use, and
        /// new renderers are appended after the existing ones.
        /// </summary>
        public void PreRender(IGraphTraceData trace, GraphTraceStyleSetting style, GraphMapper mapper)
        {
            Typesafe.ThrowForNull<IGraphTraceData>(trace);
            Typesafe.ThrowForNull<GraphTraceStyleSetting>(style);
            Typesafe.ThrowForNull<GraphMapper>(mapper);
            if (style.Style != this.provider.TraceStyle)
            {
                this.provider = GraphTraceRenderer.TraceRendererProviderFactory.Create(style);
                this.renderers.Clear();
            }
            for (int index = 0; index < trace.Count; ++index)
            {
                GraphTraceRenderer.ITraceRenderer traceRenderer = this.provider.Create();
                traceRenderer.PreRender(trace[index], mapper);
                this.renderers.Add(traceRenderer);
            }
        }

        public void Render(Rectangle clip, Graphics graphics)
        {
            Typesafe.ThrowForNull<Graphics>(graphics);
            if (this.renderers.Count < 1)
            {
                return;
            }

            // The caller's clip is saved and restored in finally, so the Graphics leaves with its
            // original clip even if a renderer throws.
            Region clip1 = graphics.Clip;
            try
            {
                // Drawing is limited to the overlap of the requested rectangle and the current
                // clip bounds, truncated to whole pixels.
                graphics.Clip = new Region(Rectangle.Intersect(clip, Rectangle.Truncate(graphics.ClipBounds)));
                for (int index = 0; index < this.renderers.Count; ++index)
                {
                    // A step counts as previous only when a working index is set and the step
                    // comes after it. With CurrentWorkingLineIndex 2, steps 0–2 draw normally and
                    // steps 3 onward draw as previous.
                    this.renderers[index].Render(graphics, this.CurrentWorkingLineIndex >= 0 && index > this.CurrentWorkingLineIndex);
                }
            }
            finally
            {
                graphics.Clip = clip1;
            }
        }

        private class TraceRendererProviderFactory
        {
            /// <summary>
            /// Line styles get dots plus polylines, Dot styles get dots only. Any other style
            /// throws.
            /// </summary>
            public static GraphTraceRenderer.ITraceRendererProvider Create(GraphTraceStyleSetting style)
            {
                switch (style.Style)
                {
                    case GraphTraceStyle.Line:
                        return new GraphTraceRenderer.DotAndLineTraceRendererProvider(style);
                    case GraphTraceStyle.Dot:
                        return new GraphTraceRenderer.DotTraceRendererProvider(style);
                    default:
                        throw new InvalidOperationException();
                }
            }
        }

        private class DotTraceRendererProvider : GraphTraceRenderer.ITraceRendererProvider
        {
            private GraphTraceStyleSetting style;

            public DotTraceRendererProvider(GraphTraceStyleSetting style)
            {
                this.style = Typesafe.ThrowForNull<GraphTraceStyleSetting>(style);
            }

            public GraphTraceStyle TraceStyle
            {
                get
                {
                    return GraphTraceStyle.Dot;
                }
            }

            /// <summary>
            /// Color and width are copied from the style's pen when the renderer is created. Later
            /// changes to the pen do not reach renderers that already exist.
            /// </summary>
            public GraphTraceRenderer.ITraceRenderer Create()
            {
                Pen pen = this.style.Pen;
                return new GraphTraceRenderer.DotTrace(pen.Color, pen.Width, this.style.Marker.PreviousTraceDisplay);
            }
        }

        private class DotAndLineTraceRendererProvider : GraphTraceRenderer.ITraceRendererProvider
        {
            private GraphTraceStyleSetting style;

            public DotAndLineTraceRendererProvider(GraphTraceStyleSetting style)
            {
                this.style = Typesafe.ThrowForNull<GraphTraceStyleSetting>(style);
            }

            public GraphTraceStyle TraceStyle
            {
                get
                {
                    return GraphTraceStyle.Line;
                }
            }

            /// <summary>
            /// Square caps are set on the pen returned by style.Pen, and that pen is then handed to
            /// the renderer to draw with.
            /// </summary>
            public GraphTraceRenderer.ITraceRenderer Create()
            {
                Pen pen = this.style.Pen;
                pen.StartCap = LineCap.Square;
                pen.EndCap = LineCap.Square;
                return new GraphTraceRenderer.DotAndLineTrace(pen, this.style.Marker.PreviousTraceDisplay);
            }
        }

        private interface ITraceRendererProvider
        {
            GraphTraceStyle TraceStyle { get; }

            GraphTraceRenderer.ITraceRenderer Create();
        }

        private interface ITraceRenderer
        {
            void PreRender(GraphTraceStepData trace, GraphMapper mapper);

            void Render(Graphics graphics, bool previous);
        }

        /// <summary>
        /// Holds one step as a GraphicsPath of polylines plus separate squares for points that
        /// could not form a line.
        /// </summary>
        private class DotAndLineTrace : GraphTraceRenderer.ITraceRenderer
        {
            private Pen pen;
            private GraphicsPath lines;
            private RectangleF[] dots;
            private TraceDisplayMethod previousDisplayMethod;

            public DotAndLineTrace(Pen pen, TraceDisplayMethod previousDisplayMethod)
            {
                if (pen == null)
                {
                    throw new ArgumentNullException();
                }
                this.pen = pen;
                this.lines = new GraphicsPath();
                this.dots = new RectangleF[0];
                this.previousDisplayMethod = previousDisplayMethod;
            }

            public void PreRender(GraphTraceStepData trace, GraphMapper mapper)
            {
                if (trace == null || mapper == null)
                {
                    throw new ArgumentNullException();
                }
                this.dots = GraphTraceRenderer.DotAndLineTrace.PreRender(trace, this.lines, mapper, this.pen.Width);
            }

            /// <summary>
            /// For previous steps the pen color is changed only for this call.
            /// LeaveBehindWithThinnedColor halves the alpha (255 becomes 127), Delete paints
            /// transparent, and any other method draws unchanged. The original color is put back at
            /// the end.
            /// </summary>
            public void Render(Graphics graphics, bool previous)
            {
                Color color = pen.Color;

                if (previous)
                {
                    switch (this.previousDisplayMethod)
                    {
                        case TraceDisplayMethod.LeaveBehindWithThinnedColor:
                            this.pen.Color = Color.FromArgb(color.A / 2, color.R, color.G, color.B);
                            break;
                        case TraceDisplayMethod.Delete:
                            this.pen.Color = Color.Transparent;
                            break;
                        default:
                            break;
                    }
                }
                // The dots are filled with the pen's current color, so they follow the same
                // previous-step treatment as the lines.
                if (this.dots.Length > 0)
                {
                    graphics.FillRectangles(new SolidBrush(this.pen.Color), this.dots);
                }
                graphics.DrawPath(this.pen, this.lines);

                if (previous)
                {
                    this.pen.Color = color;
                }
            }

            /// <summary>
            /// Splits the samples into runs at every point that maps to NaN. A run of two or more
            /// distinct pixels becomes its own figure in the path, and a run of one becomes a
            /// square as wide as the pen. Example: (10.4,5), (10.2,5.3), NaN, (20,7). The first two
            /// both round to (10,5), which leaves one point and so one dot. (20,7) at the end gives
            /// a second dot, and the path stays empty.
            /// </summary>
            private static RectangleF[] PreRender(
              GraphTraceStepData trace,
              GraphicsPath lines,
              GraphMapper mapper,
              float width)
            {
                // The path is reused between calls, so it is emptied first. Otherwise shapes from
                // an earlier PreRender would remain.
                lines.Reset();
                if (trace.Data.Count < 1)
                {
                    return new RectangleF[0];
                }
                lines.StartFigure();
                List<RectangleF> rectangleFList = new List<RectangleF>();
                List<Point> points = new List<Point>();
                for (int index = 0; index < trace.Data.Count; ++index)
                {
                    Sample<double, double> sample = trace.Data[index];
                    PointF p = mapper.Map(sample.X, sample.Y);
                    if (float.IsNaN(p.X) || float.IsNaN(p.Y))
                    {
                        if (points.Count > 1)
                        {
                            lines.AddLines(points.ToArray());
                            // A new figure starts after each run so the next run is not joined to
                            // it by a line across the gap.
                            lines.StartFigure();
                        }
                        else if (points.Count == 1)
                        {
                            rectangleFList.Add(GraphTraceRenderer.DotTrace.CreateDot(points[0], width));
                        }
                        points.Clear();
                    }
                    else
                    {
                        int count = points.Count;
                        Point point = Point.Round(p);
                        // Consecutive samples that round to the same pixel are kept only once.
                        // Duplicates that are not adjacent are still added.
                        if (count <= 0 || !points[count - 1].Equals(point))
                        {
                            points.Add(point);
                        }
                    }
                }
                if (points.Count > 1)
                {
                    lines.AddLines(points.ToArray());
                }
                else if (points.Count == 1)
                {
                    rectangleFList.Add(GraphTraceRenderer.DotTrace.CreateDot(points[0], width));
                }
                return rectangleFList.ToArray();
            }
        }

        /// <summary>
        /// Dots-only renderer. It stores the color and width rather than a pen.
        /// </summary>
        private class DotTrace : GraphTraceRenderer.ITraceRenderer
        {
            private Color color;
            private float width;
            private RectangleF[] dots;
            private TraceDisplayMethod previousDisplayMethod;

            public DotTrace(Color color, float width, TraceDisplayMethod previousDisplayMethod)
            {
                this.color = color;
                this.width = width;
                this.dots = new RectangleF[0];
                this.previousDisplayMethod = previousDisplayMethod;
            }

            public void PreRender(GraphTraceStepData trace, GraphMapper mapper)
            {
                if (trace == null || mapper == null)
                {
                    throw new ArgumentNullException();
                }

                this.dots = GraphTraceRenderer.DotTrace.PreRender(trace, mapper, this.width);
            }

            /// <summary>
            /// Same previous-step handling as DotAndLineTrace, applied to the stored color and
            /// restored afterwards.
            /// </summary>
            public void Render(Graphics graphics, bool previous)
            {
                Color color = this.color;

                if (previous)
                {
                    switch (this.previousDisplayMethod)
                    {
                        case TraceDisplayMethod.LeaveBehindWithThinnedColor:
                            this.color = Color.FromArgb(color.A / 2, color.R, color.G, color.B);
                            break;
                        case TraceDisplayMethod.Delete:
                            this.color = Color.Transparent;
                            break;
                        default:
                            break;
                    }
                }
                if (this.dots.Length > 0)
                {
                    graphics.FillRectangles(new SolidBrush(this.color), this.dots);
                }

                if (previous)
                {
                    this.color = color;
                }
            }

            /// <summary>
            /// Unlike the line renderer, each sample that is not NaN becomes its own square, with
            /// no merging of duplicate pixels.
            /// </summary>
            private static RectangleF[] PreRender(
              GraphTraceStepData trace,
              GraphMapper mapper,
              float width)
            {
                if (trace.Data.Count < 1)
                {
                    return new RectangleF[0];
                }
                List<RectangleF> rectangleFList = new List<RectangleF>();
                for (int index = 0; index < trace.Data.Count; ++index)
                {
                    Sample<double, double> sample = trace.Data[index];
                    PointF pointF = mapper.Map(sample.X, sample.Y);
                    if (!float.IsNaN(pointF.X) && !float.IsNaN(pointF.Y))
                    {
                        rectangleFList.Add(GraphTraceRenderer.DotTrace.CreateDot(Point.Round(pointF), width));
                    }
                }
                return rectangleFList.ToArray();
            }

            /// <summary>
            /// A width × width square centred on the point. Point (10,5) with width 3 gives x 8.5,
            /// y 3.5 and size 3 × 3.
            /// </summary>
            public static RectangleF CreateDot(Point point, float width)
            {
                return new RectangleF(
                    (float)point.X - width / 2f,
                    (float)point.Y - width / 2f,
                    width,
                    width);
            }
        }
    }

}
