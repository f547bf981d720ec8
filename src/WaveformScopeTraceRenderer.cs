/*
 * Turns a trace of (x, y) doubles into cached pixel geometry and draws it clipped to the grid
 * area. PreprocessRendering maps each point through the mapper and the traits' translation. It
 * joins runs of valid points into polyline figures and turns isolated points into small squares.
 * Render fills the squares and strokes the lines with the traits' trace pen. DataAutoScaling sets
 * the translation's norm and offset from the Y range, and Clear empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class WaveformScopeTraceRenderer
    {
        private IWaveformScopeMappingTraits traits;
        private GraphicsPath lines;
        private RectangleF[] dots;

        /// <summary>
        /// Holds the grid area from the last preprocess. After Clear it is Empty, which makes the
        /// clip empty, so Render draws nothing.
        /// </summary>
        private Rectangle scope;

        public WaveformScopeTraceRenderer(IWaveformScopeMappingTraits traits)
        {
            this.traits = traits.ThrowForNull();
            this.lines = new GraphicsPath();
            this.dots = new RectangleF[] { };
            this.scope = Rectangle.Empty;
        }

        public void Clear()
        {
            this.lines.Reset();
            this.dots = new RectangleF[0];
            this.scope = Rectangle.Empty;
        }

        public void DataAutoScaling(ITrace<Double, Double> trace, WaveformScopeMapper mapper)
        {
            DataAutoScaling(trace.ThrowForNull(), mapper.ThrowForNull(), this.traits);
        }

        public void PreprocessRendering(ITrace<Double, Double> trace, WaveformScopeMapper mapper)
        {
            this.dots = Trace(trace.ThrowForNull(), mapper.ThrowForNull(), this.traits, this.lines);
            this.scope = mapper.GridArea;
        }

        public void Render(Graphics graphics)
        {
            graphics.ThrowForNull();
            // The caller's clip is restored in finally, so the Graphics is left unchanged even if
            // drawing throws.
            Region clip = graphics.Clip;
            try
            {
                // Clips to the overlap of the grid and the current clip. For example, grid
                // (40,20,400,200) with clip bounds (0,0,300,300) gives (40,20,260,200).
                graphics.Clip = new Region(Rectangle.Intersect(this.scope, Rectangle.Truncate(graphics.ClipBounds)));
                using (Pen pen = this.traits.Trace)
                {
                    // FillRectangles rejects a zero-length array, so an empty dots array is
                    // skipped.
                    if (this.dots.Length > 0)
                        graphics.FillRectangles(new SolidBrush(pen.Color), this.dots);
                    graphics.DrawPath(pen, this.lines);
                }
            }
            finally
            {
                graphics.Clip = clip;
            }
        }

        private static RectangleF[] Trace(ITrace<Double, Double> trace, WaveformScopeMapper mapper, IWaveformScopeMappingTraits traits, GraphicsPath lines)
        {
            // The shared path is rebuilt from scratch on each call. An empty trace leaves it empty
            // and produces no dots.
            lines.Reset();
            if (trace.Count < 1)
                return new RectangleF[] { };
            lines.StartFigure();

            WaveformScopeTranslation translation = traits.Translation;
            // Isolated points are drawn as squares as wide as the trace pen.
            Single diameter = traits.Trace.Width;
            List<Point> coords = new List<Point>();
            List<RectangleF> dots = new List<RectangleF>();
            for (Int32 index = 0; index < trace.Count; ++index)
            {
                PointF mapped = mapper.Map(trace[index], translation);
                // A NaN coordinate ends the current run. An empty run adds nothing, a single point
                // becomes a dot, and two or more points become a figure. A new figure then starts
                // so the next run is not joined to this one.
                if (Single.IsNaN(mapped.X) || Single.IsNaN(mapped.Y))
                {
                    switch (coords.Count)
                    {
                        case 0: break;
                        case 1:
                            {
                                dots.Add(Dot(coords[0], diameter));
                                break;
                            }
                        default:
                            {
                                lines.AddLines(coords.ToArray());
                                lines.StartFigure();
                                break;
                            }
                    }
                    coords.Clear();
                    continue;
                }

                // Points that round to the same pixel as the previous one are dropped. For
                // example, (10.4,5.2) then (10.1,4.8) both give (10,5) and are kept once. A run
                // that collapses to one pixel becomes a dot.
                Point rounded = Point.Round(mapped);
                switch (coords.Count)
                {
                    case 0:
                        {
                            coords.Add(rounded);
                            break;
                        }
                    default:
                        {
                            if (coords[coords.Count - 1].Equals(rounded) != true)
                                coords.Add(rounded);
                            break;
                        }
                }
            }

            // The last run is closed the same way as a run ended by NaN.
            if (coords.Count > 1)
                lines.AddLines(coords.ToArray());
            else if (coords.Count == 1)
                dots.Add(Dot(coords[0], diameter));
            return dots.ToArray();
        }

        private static RectangleF Dot(Point point, Single diameter)
        {
            // A square centred on the point. For example, point (10,5) with diameter 2 gives
            // (9,4,2,2).
            return new RectangleF(point.X - diameter / 2, point.Y - diameter / 2, diameter, diameter);
        }

        private void DataAutoScaling(ITrace<Double, Double> trace, WaveformScopeMapper mapper, IWaveformScopeMappingTraits traits)
        {
            if (trace.Count > 0)
            {
                // Only Y values are scanned. An empty trace leaves the translation untouched.
                Double min = Double.MaxValue;
                Double max = Double.MinValue;
                for (Int32 index = 0; index < trace.Count; ++index)
                {
                    if (min > trace[index].Y) min = trace[index].Y;
                    if (max < trace[index].Y) max = trace[index].Y;
                }

                // Uses one fewer division than the grid has, for example 9 for 10 divisions. The
                // offset is computed from the norm just stored, which centres the midpoint.
                traits.Translation.Norm = traits.Translation.AutoScaleNorm(mapper.Division.Y - 1, min, max);
                traits.Translation.Offset = traits.Translation.AutoScaleOffset(min, max, traits.Translation.Norm);
            }
        }
    }
}
