/*
 * Drives a layered graph drawn on a GraphCanvas. A fixture pairs a GraphScene holding nine drawing
 * layers with a GraphControl that builds one coordinator per graph element over that same scene.
 * Graph starts with a fixture of Null* implementations, and SetUp swaps in a fixture built from
 * the caller's plane, trace, marker, indexer, line and stop-condition objects. Public calls and
 * the canvas Paint, Resize and mouse events all go to the current fixture. Most state changes are
 * followed by a PreRender of the coordinators and an invalidation of the canvas or of the graph
 * clip, and Paint then renders the scene. Failures in these paths raise RenderError, are written
 * to the diagnostics trace and are rethrown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.DataModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class Graph : IRetentiveOperation, IMessaging, IDisposable
    {
        #region Nested Class

        /// <summary>
        /// Pairs the scene that paints the layers with the control that updates them. Graph holds
        /// its graph state only through this pair, so replacing the fixture replaces all of it at
        /// once.
        /// </summary>
        private interface IFixture : IDisposable
        {
            GraphScene Scene { get ; }


            Graph.IGraphControl Control { get ; }
        }


        private class Fixture : IFixture
        {
            #region private Spec

            /// <summary>
            /// Builds the fixture from the Null* implementations, so the canvas has a scene and a
            /// control to work with before SetUp supplies real ones.
            /// </summary>
            public Fixture(GraphCanvas canvas) : this(
                new NullGraphPlaneSetup(),
                new NullGraphTrace(),
                new NullGraphTraceMarker(),
                new NullGraphTraceIndexer(),
                new NullGraphTraceLine(),
                new NullGraphStopCondition(),
                canvas
                ) {}


            public Fixture(
                IGraphPlane plane,
                IGraphTrace trace,
                IGraphTraceMarker marker,
                IGraphTraceIndexer indexer,
                IGraphTraceLine line,
                IGraphStopCondition stopCondition,
                GraphCanvas canvas
                )
            {

                // All seven arguments are checked before anything is built, so a null argument
                // throws before any scene or control exists.
                Typesafe.ThrowForNull<IGraphPlane>(plane);
                Typesafe.ThrowForNull<IGraphTrace>(trace);
                Typesafe.ThrowForNull<IGraphTraceMarker>(marker);
                Typesafe.ThrowForNull<IGraphTraceIndexer>(indexer);
                Typesafe.ThrowForNull<IGraphTraceLine>(line);
                Typesafe.ThrowForNull<IGraphStopCondition>(stopCondition);
                Typesafe.ThrowForNull<GraphCanvas>(canvas);


                // The scene receives CreateGraphLayers as its layering callback, and the control
                // built next works on this same scene instance.
                this.scene = new GraphScene(canvas, new GraphScene.LayeringMethod(CreateGraphLayers));

                this.control = new GraphControl(
                    plane,
                    trace,
                    marker,
                    indexer,
                    line,
                    stopCondition,
                    this.scene
                    );
            }


            /// <summary>
            /// Builds nine layers, one per graph element. Each layer gets the same five delegates
            /// from the scene for creating graphics, bracketing invalidation and reading or setting
            /// the cursor. The array order is the order handed back to the scene.
            /// </summary>
            private static GraphLayer[] CreateGraphLayers(
                GraphLayer.CreateGraphicsMethod createGraphics,
                GraphLayer.BeginInvalidateMethod beginInvalidate,
                GraphLayer.EndInvalidateMethod endInvalidate,
                GraphLayer.GetCursorMethod getCursor,
                GraphLayer.SetCursorMethod setCursor
                )
            {
                GraphLayer[] layers = new GraphLayer[] {
                    new GraphPlaneLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphStopConditionLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphGridLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphNotchLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphTraceLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphTraceMarkerLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphTraceIndexerLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphTraceLineLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
                    new GraphZoomLayer(createGraphics,beginInvalidate, endInvalidate, getCursor, setCursor)
                    }
                ;

                return layers;
            }


            #endregion


            public Graph.IGraphControl Control { get { return this.control; } }


            public GraphScene Scene { get { return this.scene; } }


            /// <summary>
            /// Only the control's children are disposed here; the scene itself is not disposed with
            /// the fixture.
            /// </summary>
            public void Dispose()
            {
                this.control.Dispose();
            }


            #region member variable

            private GraphScene scene;
            private Graph.IGraphControl control;

            #endregion
        }


        //-----------------------------------------------------------------------------
        // Facade
        // DIP (Dependency Inversion Principle)
        private class GraphControl : IGraphControl
        {
            #region Spec

            public GraphControl(
                IGraphPlane plane,
                IGraphTrace trace,
                IGraphTraceMarker marker,
                IGraphTraceIndexer indexer,
                IGraphTraceLine line,
                IGraphStopCondition stopCondition,
                GraphScene scene
                ) {

                #region body

                #region Argument Validation

                Typesafe.ThrowForNull<IGraphPlane>(plane);
                Typesafe.ThrowForNull<IGraphTrace>(trace);
                Typesafe.ThrowForNull<IGraphTraceMarker>(marker);
                Typesafe.ThrowForNull<IGraphTraceIndexer>(indexer);
                Typesafe.ThrowForNull<IGraphTraceLine>(line);
                Typesafe.ThrowForNull<IGraphStopCondition>(stopCondition);
                Typesafe.ThrowForNull<GraphScene>(scene);

                #endregion


                // Construction order matters. Grid, notch, trace, marker, indexer and line take
                // the plane coordinator, and stop condition, zoom and line take the grid
                // coordinator, so plane and grid must exist before them. Zoom receives the plane
                // interface itself rather than its coordinator.
                this.plane = new GraphPlaneCoordinator(plane, scene);
                this.grid = new GraphGridCoordinator(this.plane, scene);
                this.notch = new GraphNotchCoordinator(this.plane, scene);
                this.trace = new GraphTraceCoordinator(trace, this.plane, scene);
                this.stopCondition = new GraphStopConditionCoordinator(stopCondition, this.grid, scene);
                this.zoom = new GraphZoomCoordinator(plane, this.grid, scene);
                this.marker = new GraphTraceMarkerCoordinator(marker, this.plane, scene);
                this.indexer = new GraphTraceIndexerCoordinator(indexer, this.plane, scene);
                this.line = new GraphTraceLineCoordinator(line, this.grid, this.plane, scene);
                this.scene = scene;

                #endregion
            }
            #endregion
            #region Interface Property

            public GraphPlaneCoordinator Plane { get { return this.plane; } }


            public GraphGridCoordinator Grid { get { return this.grid; } }


            public GraphNotchCoordinator Notch { get { return this.notch; } }


            public GraphTraceCoordinator Trace { get { return this.trace; } }


            public GraphStopConditionCoordinator StopCondition { get { return this.stopCondition; } }


            public GraphZoomCoordinator Zoom { get { return this.zoom; } }


            public GraphTraceMarkerCoordinator Marker { get { return this.marker; } }


            public GraphTraceIndexerCoordinator Indexer { get { return this.indexer; } }


            #endregion

            /// <summary>
            /// Lock and Unlock act only on the line coordinator. Line is the one coordinator not
            /// exposed as a property, so callers reach it only through Lock, Unlock and PreRender.
            /// </summary>
            public void Lock()
            {
                this.line.Lock();
            }


            public void Unlock()
            {
                this.line.Unlock();
            }


            /// <summary>
            /// Refreshes eight coordinators, all except zoom, starting with the plane that most of
            /// the others were built on. Only plane and notch receive the shared Graphics, which is
            /// disposed once all eight have run.
            /// </summary>
            public void PreRender()
            {
                using (Graphics graphics = this.scene.CreateGraphics())
                {
                    this.plane.PreRender(graphics);
                    this.grid.PreRender();
                    this.notch.PreRender(graphics);
                    this.trace.PreRender();
                    this.stopCondition.PreRender();
                    this.marker.PreRender();
                    this.indexer.PreRender();
                    this.line.PreRender();
                }
            }


            #region member variable

            private GraphPlaneCoordinator plane;
            private GraphGridCoordinator grid;
            private GraphNotchCoordinator notch;
            private GraphTraceCoordinator trace;
            private GraphStopConditionCoordinator stopCondition;
            private GraphZoomCoordinator zoom;
            private GraphTraceMarkerCoordinator marker;
            private GraphTraceIndexerCoordinator indexer;
            private GraphTraceLineCoordinator line;
            private GraphScene scene;

            #endregion


            /// <summary>
            /// Disposes the coordinators in exactly the reverse of their construction order, so
            /// each one goes before the coordinators it was built on. For example, line goes before
            /// grid and plane.
            /// </summary>
            public void Dispose()
            {
                #region Dispose Children

                this.line.Dispose();
                this.indexer.Dispose();
                this.marker.Dispose();
                this.zoom.Dispose();
                this.stopCondition.Dispose();
                this.trace.Dispose();
                this.notch.Dispose();
                this.grid.Dispose();
                this.plane.Dispose();

                #endregion
            }
        }


        /// <summary>
        /// Facade over the coordinators of one fixture. Graph reaches the graph elements only
        /// through this interface.
        /// </summary>
        private interface IGraphControl : IDisposable
        {
            GraphPlaneCoordinator Plane {
                get ;
            }


            GraphGridCoordinator Grid {
                get ;
            }


            GraphNotchCoordinator Notch {
                get ;
            }


            GraphTraceCoordinator Trace {
                get ;
            }


            GraphStopConditionCoordinator StopCondition {
                get ;
            }

            
            GraphZoomCoordinator Zoom {
                get ;
            }


            GraphTraceMarkerCoordinator Marker {
                get ;
            }


            GraphTraceIndexerCoordinator Indexer {
                get ;
            }


            void Lock();


            void Unlock();


            void PreRender();
        }


        #endregion


        /// <summary>
        /// The canvas is kept for the life of the Graph; SetUp replaces only the fixture drawn on
        /// it.
        /// </summary>
        public Graph(GraphCanvas canvas) {
            if (canvas == null) {
                throw new ArgumentNullException();
            }


            this.canvas = canvas;


            this.canvas.Paint += new PaintEventHandler(this.canvas_Paint);
            this.canvas.Resize += new EventHandler(this.canvas_Resize);


            // A fixture of Null* implementations lets Paint, Resize and mouse events run before
            // SetUp is called.
            this.working = new Graph.Fixture(this.canvas);


            this.mouseTracker = new MouseTracker(this.canvas);
            this.mouseTracker.Tracked += new MouseTrackedEventHandler(this.mouseTracker_Tracked);


            // An empty handler keeps onRenderError non-null, so the error paths can invoke it even
            // when no one has subscribed.
            this.onRenderError = new EventHandler(Graph.Fallback);
        }


        protected virtual void Dispose(bool disposing) {
            if (disposing == true) {
                // Removing with a new delegate instance works because delegate equality compares
                // target and method.
                this.working.Control.Trace.Tracked -= new EventHandler(SyncTracking);


                this.working.Dispose();
            }
        }


        public event EventHandler RenderError {
            add { this.onRenderError += value; }
            remove { this.onRenderError -= value; }
        }


        /// <summary>
        /// Read from the current fixture on every call, so the value comes from the new fixture
        /// after SetUp.
        /// </summary>
        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> WorkingTrack { get { return this.working.Control.Trace.WorkingTrack; } }


        #region Implement Interface MarshalOperation

        public void Dispose()
        {
            this.Dispose(true);
        }


        public void SetMessenger(IMessenger messenger)
        {
            // The messenger goes to the plane coordinator of the current fixture, which a later
            // SetUp replaces.
            this.working.Control.Plane.SetMessenger(messenger);
        }


        /// <summary>
        /// Every argument passes ThrowForNull while Associate's arguments are evaluated, so a null
        /// argument throws while the old fixture is still intact. After the swap, the new trace
        /// coordinator is synced and the whole canvas is invalidated.
        /// </summary>
        public void SetUp(
            IGraphPlane plane,
            IGraphTrace trace,
            IGraphTraceMarker marker,
            IGraphTraceIndexer indexer,
            IGraphTraceLine line,
            IGraphStopCondition stopCondition,
            INotchDataUserPredicate users
            )
        {
            this.Associate(
                Typesafe.ThrowForNull<IGraphPlane>(plane),
                Typesafe.ThrowForNull<IGraphTrace>(trace),
                Typesafe.ThrowForNull<IGraphTraceMarker>(marker),
                Typesafe.ThrowForNull<IGraphTraceIndexer>(indexer),
                Typesafe.ThrowForNull<IGraphTraceLine>(line),
                Typesafe.ThrowForNull<IGraphStopCondition>(stopCondition),
                Typesafe.ThrowForNull<INotchDataUserPredicate>(users)
                );

            this.working.Control.Trace.Sync();
            this.canvas.Invalidate();
        }


        public void Invoke(Delegate method, params object [] args)
        {
            // Forwards to the canvas's Invoke so the method is marshalled to the canvas's thread.
            this.canvas.Invoke(method, args);
        }


        /// <summary>
        /// Clears tracked data and stops SyncTracking from being called on later Tracked events.
        /// </summary>
        public void ClearTracking()
        {
            this.working.Control.Trace.ClearTracking();
            this.working.Control.Trace.Tracked -= new EventHandler(this.SyncTracking);
        }


        /// <summary>
        /// Removing before adding keeps exactly one SyncTracking subscription however often this is
        /// called, since removing a handler that is absent does nothing.
        /// </summary>
        public void EnableTracking()
        {
            this.working.Control.Trace.EnableTracking();
            this.working.Control.Trace.Tracked -= new EventHandler(this.SyncTracking);
            this.working.Control.Trace.Tracked += new EventHandler(this.SyncTracking);
        }


        /// <summary>
        /// Hands the step to the trace coordinator, then gives the trace range to the plane. When
        /// SetRange returns true, every coordinator is prerendered and the whole canvas
        /// invalidated. Otherwise only the working step at trace.StepIndex is prerendered and only
        /// the graph clip is invalidated.
        /// </summary>
        public void Trace(ITrace<double, double> trace, IRetrievalSetting setting) {
            try {
                this.working.Control.Trace.Trace(trace, setting);


                if (this.working.Control.Plane.SetRange(trace.Range, false)) {
                    this.working.Control.PreRender();
                    this.canvas.Invalidate();
                }
                else {
                    this.working.Control.Trace.PreRenderWorking(trace.StepIndex);
                    this.canvas.Invalidate(this.working.Control.Plane.Mapper.GraphClip);
                }
            }
            catch(Exception e) {
                // RenderError is raised before the rethrow, so subscribers hear of the failure
                // even though the caller also receives the exception; the full exception text goes
                // to the diagnostics trace listeners.
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        /// <summary>
        /// After the indexer moves to the new address, all coordinators are prerendered and the
        /// whole canvas is invalidated, not just the graph clip.
        /// </summary>
        public void Index(KeyValuePair<int, int> address) {
            try {
                this.working.Control.Indexer.Address(address);


                this.working.Control.PreRender();
                this.canvas.Invalidate();
            }
            catch(Exception e) {
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        /// <summary>
        /// Drops trace data after index. Only the trace coordinator is prerendered and only the
        /// graph clip is invalidated, so plane, grid and the other coordinators keep their
        /// prerendered state.
        /// </summary>
        public void ClearAfterTrace(int index) {
            try {
                this.working.Control.Trace.ClearAfter(index);


                this.working.Control.Trace.PreRender();
                this.canvas.Invalidate(this.working.Control.Plane.Mapper.GraphClip);
            }
            catch(Exception e) {
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        /// <summary>
        /// BeginTrace and EndTrace bracket a run of Trace calls by locking and unlocking the line
        /// coordinator.
        /// </summary>
        public void BeginTrace()
        {
            this.working.Control.Lock();
        }


        public void EndTrace()
        {
            this.working.Control.Unlock();
        }


        /// <summary>
        /// Reapplies the trace styles, then prerenders every coordinator and invalidates the whole
        /// canvas.
        /// </summary>
        public void ApplyGraphicTraits() {
            try {
                this.working.Control.Trace.SyncTraceStyle();

                this.working.Control.PreRender();
                this.canvas.Invalidate();
            }
            catch(Exception e) {
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        /// <summary>
        /// Suspend, resume and finish are passed to the plane coordinator only.
        /// </summary>
        public void SuspendOperation()
        {
            this.working.Control.Plane.SuspendOperation();
        }


        public void ResumeOperation()
        {
            this.working.Control.Plane.ResumeOperation();
        }


        public void FinishOperation()
        {
            this.working.Control.Plane.FinishOperation();
        }


        /// <summary>
        /// Renders the scene offscreen at the canvas's current size. A new Bitmap starts fully
        /// transparent, so it is first filled with the canvas background colour to match the
        /// on-screen look before being saved in the requested format.
        /// </summary>
        public void DumpAsLasterImage(Stream stream, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(this.canvas.Width, this.canvas.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(this.canvas.BackColor);
                    this.working.Scene.Render(graphics);
                }


                bitmap.Save(Typesafe.ThrowForNull<Stream>(stream), Typesafe.ThrowForNull<ImageFormat>(format));
            }
        }


        /// <summary>
        /// Records the scene as vector drawing commands into a metafile backed by stream. The
        /// nested using blocks dispose the recording Graphics before the metafile.
        /// </summary>
        public void DumpAsVectorImage(Stream stream)
        {
            using (Metafile metafile = this.CreateMetafile(Typesafe.ThrowForNull<Stream>(stream)))
            {
                using (Graphics graphics = Graphics.FromImage(metafile))
                {
                    this.working.Scene.Render(graphics);
                }
            }
        }


        #endregion


        /// <summary>
        /// Disposes the old fixture before building the new one on the same canvas, so two fixtures
        /// are never alive at once. MapperChanged is subscribed on the new plane coordinator,
        /// because the old coordinator went away with the disposed fixture.
        /// </summary>
        private void Associate(
            IGraphPlane plane,
            IGraphTrace trace,
            IGraphTraceMarker marker,
            IGraphTraceIndexer indexer,
            IGraphTraceLine line,
            IGraphStopCondition stopCondition,
            INotchDataUserPredicate users
        )
        {
            this.working.Dispose();
            this.working = new Graph.Fixture(
                plane,
                trace,
                marker,
                indexer,
                line,
                stopCondition,
                this.canvas
                );

            this.working.Control.Notch.Associate(users);
            this.working.Control.Plane.MapperChanged += new EventHandler(this.Plane_MapperChanged);
        }


        /// <summary>
        /// A Metafile needs a reference device context, so the canvas's DC is borrowed for the
        /// constructor call. ReleaseHdc sits in finally, which runs after the return and also when
        /// the constructor throws. The frame is the canvas bounds in pixel units.
        /// </summary>
        private Metafile CreateMetafile(Stream stream)
        {
            using (Graphics graphics = this.canvas.CreateGraphics())
            {
                IntPtr hdc = graphics.GetHdc();


                try
                {
                    return new Metafile(stream, hdc, this.canvas.Bounds, MetafileFrameUnit.Pixel);
                }
                finally
                {
                    graphics.ReleaseHdc(hdc);
                }
            }
        }


        /// <summary>
        /// Renders the current fixture's scene into the Graphics that Windows Forms supplies for
        /// this paint.
        /// </summary>
        private void canvas_Paint(object sender, PaintEventArgs args)
        {
            try
            {
                working.Scene.Render(args.Graphics);
            }
            catch (Exception e)
            {
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        private void canvas_Resize(object sender, EventArgs args)
        {
            try
            {
                // The mapper is updated with the new canvas size before PreRender, so the
                // coordinators prerender against the new dimensions.
                this.working.Control.Plane.Mapper.Update(canvas.Size);


                this.working.Control.PreRender();
                this.canvas.Invalidate();
            }
            catch(Exception e) {
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        private void mouseTracker_Tracked(object sender, MouseTrackedEventArgs args) {
            try {
                // Mouse input is handed to the current fixture's scene.
                this.working.Scene.Process(args);
            }
            catch(Exception e) {
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        /// <summary>
        /// Raised by the plane coordinator when its mapper changes; every coordinator is
        /// prerendered and the whole canvas invalidated.
        /// </summary>
        private void Plane_MapperChanged(object sender, EventArgs args) {
            try {
                working.Control.PreRender();
                canvas.Invalidate();
            }
            catch(Exception e) {
                this.onRenderError.Invoke(this, EventArgs.Empty);


                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw e;
            }
        }


        private void SyncTracking(object sender, EventArgs args) {
            this.working.Control.Trace.SyncTracking();
        }


        public void SetCurrentIndex(int index) {
            this.working.Control.Trace.SetCurrentIndex(index);
        }


        public GraphGridDefinition GridDefinition { get { return this.working.Control.Grid.Definition; } }


        /// <summary>
        /// Default RenderError handler that does nothing.
        /// </summary>
        private static void Fallback(object sender, EventArgs args) {
        }


        #region member for member

        private GraphCanvas canvas;
        /// <summary>
        /// Replaced on each SetUp, and every forwarding call reads it afresh, so nothing should
        /// cache the old fixture's coordinators.
        /// </summary>
        private Graph.IFixture working;
        private MouseTracker mouseTracker;

        private EventHandler onRenderError;
        #endregion
    }
}
