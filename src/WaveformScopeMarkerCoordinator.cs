/*
 * Keeps one vertical time marker on a waveform scope graph and draws it with text labels for the
 * marker time and for each enabled trace. The coordinator holds the marker time and the trace
 * sources. It hooks the graph's marker layer for painting and mouse input. A left drag, a left
 * release or the mouse wheel moves the time, and a left press on a label raises Reading or
 * Scaling. After each change it hands a fresh layout to WaveformScopeMarkerRenderer, which
 * measures and places the line and labels, then paints them and answers hit tests.
 * PreprocessRendering must run once before mouse input has any effect, because it stores the
 * mapper that every mouse step needs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Owns the marker time and the list of trace sources, and ties the marker layer's Rendering
    /// and MouseInput events to the renderer.
    /// </summary>
    public class WaveformScopeMarkerCoordinator
        : IDisposable
    {
        /// <summary>
        /// Step, in seconds, for both the wheel and the resolution given to every qualified marker
        /// time.
        /// </summary>
        private const double timeResolution = 2e-6;

        double time;
        IList<IWaveformScopeTraceSource> monitorables;

        readonly GraphTraceMarkerLayer layer;

        readonly WaveformScopeMarkerRenderer renderer;
        /// <summary>
        /// Mapper from the last PreprocessRendering call; it stays null until then, and the mouse
        /// steps do nothing while it is null.
        /// </summary>
        WaveformScopeMapper mapped;

        public WaveformScopeMarkerCoordinator(GraphScene scene)
        {
            Typesafe.ThrowForNull(scene);

            time = 0;
            monitorables = new List<IWaveformScopeTraceSource>();

            // Takes the scene's marker layer and subscribes to it; Dispose(true) removes both
            // handlers so the layer no longer holds this instance.
            this.layer = (GraphTraceMarkerLayer)scene.GetLayer(typeof(GraphTraceMarkerLayer));
            this.layer.Rendering += this.Render;
            this.layer.MouseInput += this.HandleMouseOperation;

            this.renderer = new WaveformScopeMarkerRenderer();
            this.mapped = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.layer.MouseInput -= this.HandleMouseOperation;
                this.layer.Rendering -= this.Render;
            }
        }

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check, even when no one
        /// has subscribed.
        /// </summary>
        event GenericEventHandler<object, GenericEventArgs<int>> reading =
            delegate { };

        event GenericEventHandler<object, GenericEventArgs<int>> scaling =
            delegate { };

        public event GenericEventHandler<object, GenericEventArgs<int>> Reading
        {
            add
            {
                this.reading += value;
            }
            remove
            {
                this.reading -= value;
            }
        }

        public event GenericEventHandler<object, GenericEventArgs<int>> Scaling
        {
            add
            {
                this.scaling += value;
            }
            remove
            {
                this.scaling -= value;
            }
        }

        public double Time
        {
            get { return this.time; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void Charge(IList<IWaveformScopeTraceSource> monitorables)
        {
            // Replaces the list of sources; null throws, so Readout can always loop over it.
            this.monitorables = Typesafe.ThrowForNull(monitorables);
        }

        public void Place(double time)
        {
            // Any NaN or infinite input resets the marker to 0; for example,
            // Place(double.PositiveInfinity) leaves Time at 0.
            this.time = (double.IsNaN(time) || double.IsInfinity(time)) ? 0 : time;
        }

        public void PreprocessRendering(
            WaveformScopeMapper mapper, Graphics graphics)
        {
            // Stores the mapper for later mouse steps, then builds the layout for the current time
            // and the enabled readouts.
            this.renderer.PreprocessRendering(
                this.mapped = mapper, graphics, Qualify(time, timeResolution), this.Readout());
        }

        void Render(object sender, GraphLayerRenderEventArgs args)
        {
            this.renderer.Render(args.Graphics);
        }

        void HandleMouseOperation(object sender, GraphLayerMouseEventArgs args)
        {
            // Process always returns false, so a mouse event is never marked handled here.
            args.Handled = Process(args.Args);
        }

        bool Process(MouseTrackedEventArgs args)
        {
            switch (args.State)
            {
                case MouseTrackState.Up:
                case MouseTrackState.Dragging:
                    if (args.LeftButton)
                    {
                        // One left-button drag or release does three things: it moves the marker, then it
                        // reports any readout label or scale label under the pointer. Each step
                        // does its own bounds check.
                        Place(args.Location);
                        Read(args.Location);
                        Scale(args.Location);
                    }
                    break;

                case MouseTrackState.Wheel:
                    // A zero wheel delta is skipped, so the marker does not move and nothing is
                    // redrawn.
                    if (args.Wheel != 0)
                        Shift(args.Wheel);
                    break;
            }
            return false;
        }

        void Place(Point location)
        {
            // The pointer must be inside the plot grid, so a drag over the labels or the margins
            // leaves the marker where it is.
            if (this.mapped == null || !this.mapped.GridArea.Contains(location))
                return;

            // Reads the old bounds before the layout changes, so the area redrawn covers both
            // where the marker was and where it now is.
            RectangleF bounds = this.renderer.GetBounds();

            this.layer.BeginInvalidate();
            try
            {
                // Turns the pixel X back into a time through the stored mapper; a time set this
                // way skips the NaN check in Place(double).
                this.time = this.mapped.MapDomainBackward(location.X);

                using (Graphics graphics = this.layer.CreateGraphics())
                    this.renderer.PreprocessRendering(
                        this.mapped, graphics, Qualify(time, timeResolution), this.Readout());

                // The union of old and new bounds is the area EndInvalidate repaints, so the old
                // line and labels are erased along with the new ones drawn.
                bounds = RectangleF.Union(bounds, this.renderer.GetBounds());
            }
            finally { this.layer.EndInvalidate(Rectangle.Ceiling(bounds)); }
        }

        /// <summary>
        /// Like Place, this step does nothing while the mapper is null. It adds step times
        /// timeResolution; for example, a wheel value of -3 moves the marker by -6e-6.
        /// </summary>
        void Shift(int step)
        {
            if (this.mapped == null)
                return;

            RectangleF bounds = this.renderer.GetBounds();

            this.layer.BeginInvalidate();
            try
            {
                this.time += timeResolution * step;

                using (Graphics graphics = this.layer.CreateGraphics())
                    this.renderer.PreprocessRendering(
                        this.mapped, graphics, Qualify(time, timeResolution), this.Readout());

                bounds = RectangleF.Union(bounds, this.renderer.GetBounds());
            }
            finally { this.layer.EndInvalidate(Rectangle.Ceiling(bounds)); }
        }

        /// <summary>
        /// Builds one readout for each source whose Option.Value is true, in list order. The
        /// renderer's hit indexes therefore count only the enabled sources: if sources 0 and 2 are
        /// enabled, a hit on the second label reports 1, not 2.
        /// </summary>
        IList<WaveformScopeReadout> Readout()
        {
            IList<WaveformScopeReadout> readouts = new List<WaveformScopeReadout>();
            for (int i = 0; i < monitorables.Count; ++i)
            {
                IWaveformScopeTraceSource monitorable = monitorables[i];

                if (monitorable.Option.Value)
                    using (Pen pen = monitorable.Mapping.Trace)
                        readouts.Add(
                            new WaveformScopeReadout(
                                monitorable.Option.Key,
                                monitorable.Mapping.Unit,
                                monitorable.QualifyAt(Qualify(time, timeResolution).Value),
                                monitorable.Mapping.Translation.QualifyNorm(),
                                monitorable.Mapping.Translation.QualifyOffset(),
                                pen.Color, monitorable.Mapping.Translation.AutoScale));
            }
            return readouts;
        }

        void Read(Point location)
        {
            // Hits are tested only inside SiteArea; within it the event still fires with -1 when
            // the pointer is on no readout label.
            if (this.mapped == null || !this.mapped.SiteArea.Contains(location))
                return;

            this.reading(this, new GenericEventArgs<int>(this.renderer.ReadingAt(location)));
        }

        void Scale(Point location)
        {
            if (this.mapped == null || !this.mapped.SiteArea.Contains(location))
                return;

            // The index is from ScalingAt, so it marks the bracketed scale label of that readout,
            // not its value label.
            this.scaling(this, new GenericEventArgs<int>(this.renderer.ScalingAt(location)));
        }

        /// <summary>
        /// Wraps a raw time as a valid qualified value with the given resolution and int.MaxValue
        /// digits, for use by the renderer and the readouts.
        /// </summary>
        static IQualifiedDouble Qualify(double value, double resolution)
        {
            return new QualifiedDouble(
                value, int.MaxValue, resolution, new ValidValidityQualifier());
        }
    }

    /// <summary>
    /// Holds a measured layout made by PreprocessRendering; Render, GetBounds, ReadingAt and
    /// ScalingAt all work on that last layout.
    /// </summary>
    public class WaveformScopeMarkerRenderer
    {
        /// <summary>
        /// Horizontal gap between the site edges and the labels; its height is 0, so it only shifts
        /// labels sideways.
        /// </summary>
        static readonly SizeF textizingMergin = new SizeF(5, 0);

        GraphicsPath marker;

        Rectangle scope;

        GraphText domainReadout;
        SizeF domainReadoutSize;

        /// <summary>
        /// For each readout, Key is the value label with its color and measured size, and Value is
        /// the bracketed scale label with its color and size.
        /// </summary>
        IList<KeyValuePair<KeyValuePair<KeyValuePair<GraphText, Color>,
            SizeF>, KeyValuePair<KeyValuePair<GraphText, Color>, SizeF>>> readouts;

        public WaveformScopeMarkerRenderer()
        {
            this.marker = new GraphicsPath();
            this.scope = Rectangle.Empty;

            this.domainReadout = new GraphText();
            this.domainReadoutSize = SizeF.Empty;
            this.readouts = new List<KeyValuePair<KeyValuePair<
                KeyValuePair<GraphText, Color>, SizeF>, KeyValuePair<KeyValuePair<
                    GraphText, Color>, SizeF>>>();
        }

        public void PreprocessRendering(
            WaveformScopeMapper mapper, Graphics graphics,
                IQualifiedDouble time, IList<WaveformScopeReadout> readouts)
        {
            Typesafe.ThrowForNull(mapper);
            Typesafe.ThrowForNull(graphics);
            Typesafe.ThrowForNull(time);
            Typesafe.ThrowForNull(readouts);

            // Rebuilds the vertical line and each label from scratch, so no layout data is kept
            // from the call before.
            this.marker = CreateVerticalLine(mapper, time);

            this.scope = mapper.GridArea;

            this.domainReadout = TextizeDomainReadout(time,
                mapper, graphics, out this.domainReadoutSize);

            // The step has width 0 and the height of the marker label, so the readout rows stack
            // straight down from the grid top, one line apart.
            this.readouts = TextizeReadouts(readouts, mapper,
                graphics, new SizeF(0, this.domainReadoutSize.Height));
        }

        public void Render(Graphics graphics)
        {
            Typesafe.ThrowForNull(graphics);

            using (Pen marker = GraphicTraitsController.Singleton.Marker)
            {
                Region currentClip = graphics.Clip;
                try
                {
                    // Clips the line to the grid area, intersected with the current clip, so the
                    // line never draws outside the plot.
                    graphics.Clip = new Region(Rectangle.Intersect(
                        this.scope, Rectangle.Truncate(graphics.ClipBounds)));
                    graphics.DrawPath(marker, this.marker);
                }
                finally
                {
                    // Puts back the caller's clip so the labels drawn next, which sit above and
                    // beside the grid, are not cut off.
                    graphics.Clip = currentClip;
                }

                using (Brush brush = new SolidBrush(marker.Color))
                    this.domainReadout.Render(graphics, brush);
            }
            for (int i = 0; i < this.readouts.Count; ++i)
            {
                var readout = this.readouts[i];

                // Both labels of a readout share the trace color that Readout took from the trace
                // pen.
                using (Brush brush = new SolidBrush(readout.Key.Key.Value))
                {
                    readout.Key.Key.Key.Render(graphics, brush);
                    readout.Value.Key.Key.Render(graphics, brush);
                }
            }
        }

        public RectangleF GetBounds()
        {
            RectangleF bounds = this.marker.GetBounds();
            // Widens the line's bounds by the marker pen width on each side, because the path
            // bounds of a vertical line have zero width.
            bounds.Inflate(new SizeF(GraphicTraitsController.Singleton.Marker.Width, 0));

            bounds = RectangleF.Union(bounds,
                new RectangleF(this.domainReadout.Location, this.domainReadoutSize));

            for (int i = 0; i < this.readouts.Count; ++i)
            {
                var readout = this.readouts[i];

                bounds = RectangleF.Union(bounds,
                    new RectangleF(readout.Key.Key.Key.Location, readout.Key.Value));
                bounds = RectangleF.Union(bounds,
                    new RectangleF(readout.Value.Key.Key.Location, readout.Value.Value));
            }
            return bounds;
        }

        public int ReadingAt(Point point)
        {
            for (int i = 0; i < this.readouts.Count; ++i)
            {
                var readout = this.readouts[i].Key;

                // Tests each value label's measured rectangle in turn; the first hit wins, and -1
                // means no label is under the point.
                if (new RectangleF(readout.Key.Key.Location, readout.Value).Contains(point))
                    return i;
            }
            return -1;
        }

        public int ScalingAt(Point point)
        {
            for (int i = 0; i < this.readouts.Count; ++i)
            {
                var readout = this.readouts[i].Value;

                if (new RectangleF(readout.Key.Key.Location, readout.Value).Contains(point))
                    return i;
            }
            return -1;
        }

        static GraphicsPath CreateVerticalLine(
            WaveformScopeMapper mapper, IQualifiedDouble time)
        {
            float horizontal = mapper.MapDomain(time.Value);

            GraphicsPath line = new GraphicsPath();
            // Draws from the grid bottom to its top at the X that the mapper gives for the time.
            line.AddLine(new PointF(horizontal, mapper.GridArea.Bottom),
                new PointF(horizontal, mapper.GridArea.Top));
            return line;
        }

        static GraphText TextizeDomainReadout(IQualifiedDouble time,
            WaveformScopeMapper mapper, Graphics graphics, out SizeF size)
        {
            GraphText text = new GraphText(new StringBuilder("MARKER: ")
                .Append(UnitPrefixConverter.ConvertToString(time))
                .Append(PhysicalUnit.Time.ToString()).ToString());

            size = text.MeasureText(graphics);

            // Puts the marker label inside the left site edge, 1.5 label heights above the grid
            // top; for a 12 px high label that is 18 px above it.
            text.Location = new PointF(mapper.SiteArea.Left
                + textizingMergin.Width, mapper.GridArea.Top - 1.5f * size.Height);

            return text;
        }

        static IList<KeyValuePair<KeyValuePair<
            KeyValuePair<GraphText, Color>, SizeF>, KeyValuePair<
                KeyValuePair<GraphText, Color>, SizeF>>> TextizeReadouts(
                IList<WaveformScopeReadout> readouts, WaveformScopeMapper mapper,
                    Graphics graphics, SizeF step)
        {
            var textized = new List<KeyValuePair<KeyValuePair<
                KeyValuePair<GraphText, Color>, SizeF>, KeyValuePair<
                    KeyValuePair<GraphText, Color>, SizeF>>>();

            // Value labels are aligned left at SiteArea.Left + 5, and scale labels are aligned
            // right at SiteArea.Right - 5.
            float readout_vertical = mapper.SiteArea.Left + textizingMergin.Width;
            float pressup_vertical = mapper.SiteArea.Right - textizingMergin.Width;

            float horizonbase = mapper.GridArea.Top;

            for (int s = 0; s < readouts.Count; ++s)
            {
                WaveformScopeReadout readout = readouts[s];

                // An asterisk before the bracket marks a trace whose translation scales itself.
                string autoScale = readout.AutoScale ? "*" : "";

                var readoutText = new KeyValuePair<GraphText, Color>(
                    new GraphText(new StringBuilder(readout.Name).Append(": ")
                        .Append(readout.Value.Resolution > 0 ?
                            UnitPrefixConverter.ConvertToString(readout.Value)
                                : UnitPrefixConverter.ConvertToEngineeringString(
                                    RegulateDigits(readout.Value, 6)))
                                        .Append(readout.Unit).ToString()),
                    readout.Color);

                var pressupText = new KeyValuePair<GraphText, Color>(
                    new GraphText(new StringBuilder().Append(autoScale).Append("[")
                        .Append(UnitPrefixConverter.ConvertToString(readout.Norm))
                        .Append(readout.Unit).Append("/div. ")
                        .Append(UnitPrefixConverter.ConvertToString(readout.Offset))
                        .Append(readout.Unit).Append("]").ToString()),
                    readout.Color);

                SizeF readoutSize = readoutText.Key.MeasureText(graphics);
                SizeF pressupSize = pressupText.Key.MeasureText(graphics);

                // Row s sits s steps below the grid top; with a 12 px step, readout 2 is drawn at
                // GridArea.Top + 24.
                float vertical = horizonbase + step.Height * s;

                readoutText.Key.Location = new PointF(
                    readout_vertical + step.Width * s, vertical);

                // Subtracts the measured width so the right edge of the scale label lines up on
                // the right margin.
                pressupText.Key.Location = new PointF(
                    pressup_vertical - pressupSize.Width + step.Width * s, vertical);

                textized.Add(new KeyValuePair<KeyValuePair<KeyValuePair<
                    GraphText, Color>, SizeF>, KeyValuePair<KeyValuePair<
                        GraphText, Color>, SizeF>>(new KeyValuePair<
                            KeyValuePair<GraphText, Color>, SizeF>(
                                readoutText, readoutSize), new KeyValuePair<
                                    KeyValuePair<GraphText, Color>, SizeF>(
                                        pressupText, pressupSize)));
            }
            return textized;
        }

        /// <summary>
        /// Rebuilds the value with the given digit count and keeps its value, resolution, validity
        /// and validity description.
        /// </summary>
        static IQualifiedDouble RegulateDigits(IQualifiedDouble value, int digits)
        {
            if (!value.Validity.Valid)
                return new QualifiedDouble(value.Value, digits, value.Resolution,
                    new InvalidValidityQualifier(value.Validity.Description));

            return new QualifiedDouble(value.Value, digits, value.Resolution,
                new ValidValidityQualifier(value.Validity.Description));
        }
    }
}
