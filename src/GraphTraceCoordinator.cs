/*
 * Connects one IGraphTrace to the trace layer of a scene and draws three groups of traces:
 * tracked, the working trace, and exposed. It subscribes to the trace's data, style and exposing
 * changes and to the layer's Rendering event. It keeps a renderer for each group, prerenders each
 * against the plane's mapper, and draws them in that order, so exposed traces lie on top. Updates
 * are bracketed by BeginInvalidate and EndInvalidate with the graph clip, so the changed area is
 * redrawn. Sync fills the tracked and exposed lists, and Dispose removes every subscription.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphTraceCoordinator : IDisposable
    {
        /*++ 非公開 ++*/
        private IGraphTrace trace;
        /// <summary>
        /// Supplies the Mapper used for every prerender and the GraphClip used for clipping and
        /// invalidation.
        /// </summary>
        private GraphPlaneCoordinator plane;
        private GraphTraceLayer layer;
        /// <summary>
        /// Renders the trace's live data using the trace's own style, rather than a derived
        /// tracking or reference style.
        /// </summary>
        private GraphTraceRenderer working;
        /// <summary>
        /// Each entry pairs a renderer with the style and data it was built from, so a style change
        /// can rebuild the renderer while keeping the data.
        /// </summary>
        private List<KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>> tracked;
        private List<KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>> exposed;

        /*++ 外部公開 ++*/
        public GraphTraceCoordinator(IGraphTrace trace, GraphPlaneCoordinator plane, GraphScene scene)
        {
            // All three arguments are checked before any event is hooked, so a failed construction
            // leaves no subscriptions behind.
            Typesafe.ThrowForNull<IGraphTrace>(trace);
            Typesafe.ThrowForNull<GraphPlaneCoordinator>(plane);
            Typesafe.ThrowForNull<GraphScene>(scene);
            this.trace = trace;
            this.trace.DataChanged += this.SyncTraceData;
            this.trace.StyleChanged += this.SyncTraceStyle;
            this.trace.Exposed += this.SyncExposing;
            this.plane = plane;
            // Everything below assumes the scene holds a GraphTraceLayer. The cast fails for any
            // other layer type.
            this.layer = (GraphTraceLayer)scene.GetLayer(typeof(GraphTraceLayer));
            this.layer.Rendering += this.Render;
            this.working = new GraphTraceRenderer(this.trace.Style);
            this.tracked = new List<KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>>();
            this.exposed = new List<KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>>();
        }

        /// <summary>
        /// Only the subscriptions are undone. The renderers and references stay in place.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.trace.DataChanged -= this.SyncTraceData;
                this.trace.StyleChanged -= this.SyncTraceStyle;
                this.trace.Exposed -= this.SyncExposing;
                this.layer.Rendering -= this.Render;
            }
        }
        /// <summary>
        /// Handlers are attached straight to the trace, so the coordinator never raises this event
        /// itself.
        /// </summary>
        public event EventHandler Tracked
        {
            add { this.trace.Tracked += value; }
            remove { this.trace.Tracked -= value; }
        }
        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> WorkingTrack
        {
            get { return this.trace.WorkingTrack; }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        public void Trace(ITrace<double, double> trace, IRetrievalSetting setting)
        {
            this.trace.Trace(trace, setting);
        }
        public void Clear()
        {
            this.trace.Clear();
        }
        public void ClearAfter(int index)
        {
            this.trace.ClearAfter(index);
        }
        /// <summary>
        /// Rebuilds both lists from the trace's current queries and returns this so calls can be
        /// chained after construction.
        /// </summary>
        public GraphTraceCoordinator Sync()
        {
            UpdateTracked();
            UpdateExposed();
            return this;
        }
        public void SyncTraceStyle()
        {
            this.trace.SyncStyle();
        }
        /// <summary>
        /// Tracked traces are prerendered first, then the working trace, then exposed traces,
        /// matching the drawing order in Render.
        /// </summary>
        public void PreRender()
        {
            PreRender(this.tracked);
            PreRender(this.working, this.trace.Style, this.trace.Data);
            PreRender(this.exposed);
        }
        /// <summary>
        /// Unlike PreRender, this passes an index through to the working renderer and leaves the
        /// tracked and exposed renderers alone.
        /// </summary>
        public void PreRenderWorking(int index)
        {
            this.working.PreRender(this.trace.Data, this.plane.Mapper, index);
        }

        /*++ Basic ++*/
        public void ClearTracking()
        {
            ClearTracked();
        }
        public void EnableTracking()
        {
            UpdateTracked();
        }
        /// <summary>
        /// The finally block calls EndInvalidate even if querying the trace throws, so a
        /// BeginInvalidate is never left unmatched.
        /// </summary>
        public void SyncTracking()
        {
            if (this.layer == null)
            {
                throw new ObjectDisposedException(ToString() + ".SyncTracking()");
            }
            this.layer.BeginInvalidate();
            try
            {
                UpdateTracked();
            }
            finally
            {
                this.layer.EndInvalidate(this.plane.Mapper.GraphClip);
            }
        }

        /// <summary>
        /// If the renderer already has the setting's style, only the data is reprocessed. Otherwise
        /// the setting is passed along so the renderer adopts the new style as well.
        /// </summary>
        private void PreRender(GraphTraceRenderer renderer, GraphTraceStyleSetting style, IGraphTraceData data)
        {
            if (renderer.TraceStyle == style.Style)
            {
                renderer.PreRender(data, this.plane.Mapper);
            }
            else
            {
                renderer.PreRender(data, style, this.plane.Mapper);
            }
        }
        private void PreRender(List<KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>> tracks)
        {
            for (int i = 0; i < tracks.Count; ++i)
            {
                KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>> track = tracks[i];
                PreRender(track.Key, track.Value.Key, track.Value.Value);
            }
        }
        /// <summary>
        /// Every entry gets a new renderer and the single shared style, while its data stays the
        /// same.
        /// </summary>
        private void SyncTraceStyle(List<KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>> tracks, GraphTraceStyleSetting style)
        {
            for (int i = 0; i < tracks.Count; ++i)
            {
                KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>> track = tracks[i];
                tracks[i] = new KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>(
                    new GraphTraceRenderer(style), new KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>(style, track.Value.Value));
            }
        }
        private void ClearTracked()
        {
            this.tracked.Clear();
            PreRender(this.tracked);
        }
        /// <summary>
        /// The list is rebuilt from scratch on every call, so no renderer carries over. One
        /// tracking style, derived from the trace's current style, is shared by all entries. An
        /// empty query leaves the list empty.
        /// </summary>
        private void UpdateTracked()
        {
            IList<IGraphTraceData> reference = this.trace.QueryTracked();
            GraphTraceStyleSetting style = CreateTrackingStyle(this.trace.Style.Style);
            this.tracked.Clear();
            for (int i = 0; i < reference.Count; ++i)
            {
                this.tracked.Add(new KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>(
                    new GraphTraceRenderer(style), new KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>(style, reference[i])));
            }
            PreRender(this.tracked);
        }
        /// <summary>
        /// Mirrors UpdateTracked, but for the trace's exposed data, using a reference style.
        /// </summary>
        private void UpdateExposed()
        {
            IList<IGraphTraceData> reference = this.trace.QueryExposed();
            GraphTraceStyleSetting style = CreateExposingStyle(this.trace.Style.Style);
            this.exposed.Clear();
            for (int i = 0; i < reference.Count; ++i)
            {
                this.exposed.Add(new KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>(
                    new GraphTraceRenderer(style), new KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>(style, reference[i])));
            }
            PreRender(this.exposed);
        }

        /// <summary>
        /// A data change affects only the working trace. Tracked and exposed renderers keep their
        /// existing output.
        /// </summary>
        private void SyncTraceData(object sender, EventArgs args)
        {
            this.layer.BeginInvalidate();
            try
            {
                this.working.PreRender(this.trace.Data, this.plane.Mapper);
            }
            finally
            {
                this.layer.EndInvalidate(this.plane.Mapper.GraphClip);
            }
        }
        /// <summary>
        /// A style change rebuilds the tracked and exposed renderers with styles derived from the
        /// new one. The working renderer is updated in place with the trace's style itself.
        /// </summary>
        private void SyncTraceStyle(object sender, EventArgs args)
        {
            this.layer.BeginInvalidate();
            try
            {
                SyncTraceStyle(this.tracked, CreateTrackingStyle(this.trace.Style.Style));
                PreRender(this.tracked);
                this.working.PreRender(this.trace.Data, this.trace.Style, this.plane.Mapper);
                SyncTraceStyle(this.exposed, CreateExposingStyle(this.trace.Style.Style));
                PreRender(this.exposed);
            }
            finally
            {
                this.layer.EndInvalidate(this.plane.Mapper.GraphClip);
            }
        }
        /// <summary>
        /// Only the exposed list is requeried. The tracked list changes only through Sync,
        /// EnableTracking or SyncTracking.
        /// </summary>
        private void SyncExposing(object sender, EventArgs args)
        {
            this.layer.BeginInvalidate();
            try
            {
                UpdateExposed();
            }
            finally
            {
                this.layer.EndInvalidate(this.plane.Mapper.GraphClip);
            }
        }
        /// <summary>
        /// Later groups draw over earlier ones, and all of them are limited to the mapper's current
        /// graph clip.
        /// </summary>
        private void Render(object sender, GraphLayerRenderEventArgs args)
        {
            Rectangle clipping = this.plane.Mapper.GraphClip;
            Graphics graphics = args.Graphics;
            Render(this.tracked, clipping, graphics);
            Render(this.working, clipping, graphics);
            Render(this.exposed, clipping, graphics);
        }

        private static GraphTraceStyleSetting CreateTrackingStyle(GraphTraceStyle style)
        {
            return new TrackingTraceStyleSetting(style);
        }
        private static GraphTraceStyleSetting CreateExposingStyle(GraphTraceStyle style)
        {
            return new ReferenceTraceStyleSetting(style);
        }
        private static void Render(GraphTraceRenderer renderer, Rectangle clipping, Graphics graphics)
        {
            renderer.Render(clipping, graphics);
        }
        private static void Render(List<KeyValuePair<GraphTraceRenderer, KeyValuePair<GraphTraceStyleSetting, IGraphTraceData>>> tracks, Rectangle clipping, Graphics graphics)
        {
            for (int i = 0; i < tracks.Count; ++i)
            {
                Render(tracks[i].Key, clipping, graphics);
            }
        }
        /// <summary>
        /// The index goes straight to the working renderer and takes effect on its next prerender
        /// or render.
        /// </summary>
        public void SetCurrentIndex(int index)
        {
            this.working.CurrentWorkingLineIndex = index;
        }
    }
}
