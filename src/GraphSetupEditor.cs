/*
 * Builds and drives the graph side of the trace setup: the constructor null-checks every argument,
 * creates a style setting and the plane, trace, marker, indexer, line and stop-condition helpers,
 * hands them to a Graph on the GUI canvas, and wraps the tracker, recorder, exposure, waveform
 * sampler and GUI configuration in coordinators. The coordinators are cross-wired through
 * delegates, so the plane editor asks the recorder for optimized ranges and the recorder asks the
 * plane editor and the graph for scales and grid. Lifecycle calls fan out to the coordinators and
 * the graph in a fixed order. A plane definition change clears the trace and sets the graph up
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.GuiModels;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;
using System.Diagnostics;

namespace Agilent.B1500.Test.Operation.TracerTest {
    public class GraphSetupEditor : IItemizing, IMessaging, INotchDataUserPredicate, IRetentiveOperation, IDisposable {
        public GraphSetupEditor(IScopeSetting<double, double> scope, IStopCondition<double, double> stopCondition, ITraceTracker tracker,
            ITraceRecorder recorder, ITraceExposure exposure, INotchDataUserPredicate notchUsers, IWaveformSampler sampler, IGraphSetupUI gui) {
            // The five using blocks hold an AutoRef on each of these arguments until construction
            // ends, and each passes through ThrowForNull first; the remaining three arguments are
            // only null-checked.
            using (new AutoRef(Typesafe.ThrowForNull<IScopeSetting<double, double>>(scope))) {
            using (new AutoRef(Typesafe.ThrowForNull<IStopCondition<double, double>>(stopCondition))) {
            using (new AutoRef(Typesafe.ThrowForNull<ITraceTracker>(tracker))) {
            using (new AutoRef(Typesafe.ThrowForNull<ITraceRecorder>(recorder))) {
            using (new AutoRef(Typesafe.ThrowForNull<ITraceExposure>(exposure))) {
                Typesafe.ThrowForNull<INotchDataUserPredicate>(notchUsers);
                Typesafe.ThrowForNull<IWaveformSampler>(sampler);
                Typesafe.ThrowForNull<IGraphSetupUI>(gui);

                // The style is created here, not passed in, and its Plane, Trace and Trace.Marker
                // parts are shared by the helpers built below.
                style = new GraphStyleSetting();
                this.gui = gui;
                planeEditor = new GraphPlaneSetupEditor(scope, style.Plane, this.gui.HorizontalAxis, this.gui.VerticalAxis, this.gui.AutoScaling, this.gui.UndoScaling, this.gui.RedoScaling);
                planeEditor.DefinitionChanged += new EventHandler(planeEditor_DefinitionChanged);
                graphTrace = new GraphTraceSetup(tracker, recorder, exposure, style.Trace, this.gui.Trace);
                graphTraceMarker = new GraphTraceMarker(graphTrace, style.Trace.Marker, this.gui.TraceMarker);
                graphTraceIndexer = new GraphTraceIndexer(graphTrace);
                graphTraceLine = new GraphTraceLine(planeEditor, graphTraceMarker, this.gui.TraceTangentLine, this.gui.TraceRegressionLine);
                graphStopCondition = new GraphStopCondition(stopCondition, this.gui.StopCondition);
                this.notchUsers = notchUsers;
                graph = new Graph(gui.Canvas);
                // planeEditor_DefinitionChanged later passes these same helper instances to SetUp
                // again, so they are re-attached, never replaced.
                graph.SetUp(planeEditor, graphTrace, graphTraceMarker, graphTraceIndexer, graphTraceLine, graphStopCondition, this);
                this.recorder = new GraphTraceDataRecorderCoordinator(graphTrace, this.gui.TraceDataRecorder);
                this.tracker = new TraceTrackerCoordinator(graphTrace, this.gui.TraceTracker);
                this.exposure = new ReferenceTraceCoordinator(graphTrace, this.gui.TraceCapture, this.gui.ReferenceTrace);
                waveform = new WaveformMonitorCoordinator(sampler, this.gui.WaveformMonitor, () => this.gui);
                configuration = new GraphicTraitsCoordinator(this.gui.Configuration);
                configuration.Applied += new EventHandler(ApplyConfiguration);
                // These delegates point the plane editor and the recorder at each other and at the
                // graph; Dispose sets them back to null.
                planeEditor.GetOptimizedRange = this.recorder.GetOptimizedRange;
                this.recorder.GetAxisScales = planeEditor.GetAxisScales;
                this.recorder.GetGraphGridDefinition = () => graph.GridDefinition;
                // The GUI reports its chosen auto-scale mode through this setter, which
                // RunTimeAutoScale reads later.
                this.gui.SetRunTimeAutoScaleMode = (mode) => { runTimeAutoScaleMode = mode; };
            }}}}}
        }

        /// <summary>
        /// Detaches the event and delegates before disposing the parts, so none calls back into a
        /// partly disposed one; graphTrace goes first and planeEditor last. The style, the marker,
        /// indexer, line and stop-condition helpers, notchUsers and gui are not disposed here.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                planeEditor.DefinitionChanged -= new EventHandler(planeEditor_DefinitionChanged);
                planeEditor.GetOptimizedRange = null;
                this.recorder.GetAxisScales = null;
                this.recorder.GetGraphGridDefinition = null;
                configuration.Applied -= new EventHandler(ApplyConfiguration);
                graphTrace.Dispose();
                recorder.Dispose();
                tracker.Dispose();
                exposure.Dispose();
                waveform.Dispose();
                configuration.Dispose();
                graph.Dispose();
                planeEditor.Dispose();
            }
        }

        public Graph Graph { get { return graph; } }
        public IWaveformMonitorOperation Waveform { get { return waveform; } }

        public void Dispose() {
            Dispose(true);
        }
        /// <summary>
        /// Suspend, resume and finish all visit recorder, tracker, exposure, waveform,
        /// configuration and then graph in the same order.
        /// </summary>
        public void SuspendOperation() {
            recorder.SuspendOperation();
            tracker.SuspendOperation();
            exposure.SuspendOperation();
            waveform.SuspendOperation();
            configuration.SuspendOperation();
            graph.SuspendOperation();
        }
        public void ResumeOperation() {
            recorder.ResumeOperation();
            tracker.ResumeOperation();
            exposure.ResumeOperation();
            waveform.ResumeOperation();
            configuration.ResumeOperation();
            graph.ResumeOperation();
        }
        public void FinishOperation() {
            recorder.FinishOperation();
            tracker.FinishOperation();
            exposure.FinishOperation();
            waveform.FinishOperation();
            configuration.FinishOperation();
            graph.FinishOperation();
        }

        /// <summary>
        /// The tracker starts before the recorder and the graph, and the graph's index is then set
        /// to the (-1, -1) address.
        /// </summary>
        public void BeginTrace() {
            tracker.BeginTrace();
            recorder.BeginTrace();
            graph.BeginTrace();
            graph.Index(AddressNull());
        }
        public void TraceWaveform() {
            // The assignment inside the condition stores in graphTraceIndexer.Enabled whether the
            // waveform traced; the graph is then indexed to the waveform's address on true, or to
            // (-1, -1) on false.
            graph.Index((graphTraceIndexer.Enabled = waveform.Trace()) ? waveform.Address() : AddressNull());
        }
        public void EndTrace() {
            // planeEditor.Abstract runs only after tracker, recorder and graph have all ended the
            // trace, and the waveform is serialized last.
            tracker.EndTrace(); //peek後にmodifyをしてはいけない
            recorder.EndTrace();
            graph.EndTrace();
            planeEditor.Abstract();
            waveform.Serialize();
        }
        public void TrackLast() {
            //last recorded data
            recorder.TrackLast();
        }
        /// <summary>
        /// The cast throws InvalidCastException if gui does not implement IItemizing; only the GUI
        /// and the waveform coordinator get the itemizer.
        /// </summary>
        public void SetItemizer(IItemizer itemizer) {
            ((IItemizing)gui).SetItemizer(itemizer);
            waveform.SetItemizer(itemizer);
        }
        /// <summary>
        /// Same cast rule with IMessaging; the tracker and configuration coordinators get no
        /// messenger.
        /// </summary>
        public void SetMessenger(IMessenger messenger) {
            ((IMessaging)gui).SetMessenger(messenger);
            graph.SetMessenger(messenger);
            recorder.SetMessenger(messenger);
            exposure.SetMessenger(messenger);
            waveform.SetMessenger(messenger);
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the interface, and returns what
        /// the notchUsers passed to the constructor report.
        /// </summary>
        IList<INotchDataUser> INotchDataUserPredicate.Predicate() { //setupぜんぶに対し
            return notchUsers.Predicate();
        }

        public void Update() {
            planeEditor.Update();
        }
        /// <summary>
        /// After the plane editor reassigns data, the waveform coordinator is synced to the
        /// channels.
        /// </summary>
        public void UpdateDataAssignment() {
            planeEditor.UpdateDataAssignment();
            waveform.SyncToChannels();
        }
        /// <summary>
        /// The overload below adapts this to the configuration's Applied event.
        /// </summary>
        private void ApplyConfiguration() {
            gui.ApplyBackgroundColor();
            graph.ApplyGraphicTraits();
            waveform.ApplyGraphicTraits();
        }
        private void ApplyConfiguration(object sender, EventArgs args) {
            ApplyConfiguration();
        }
        /// <summary>
        /// The trace data is cleared before Graph.SetUp re-attaches the unchanged helpers to the
        /// new plane definition.
        /// </summary>
        private void planeEditor_DefinitionChanged(object sender, EventArgs args) {
            graphTrace.Clear();
            graph.SetUp(planeEditor, graphTrace, graphTraceMarker, graphTraceIndexer, graphTraceLine, graphStopCondition, this);
        }
        /// <summary>
        /// Used by BeginTrace and TraceWaveform as the no-address value passed to Graph.Index.
        /// </summary>
        private static KeyValuePair<int, int> AddressNull() {
            return new KeyValuePair<int, int>(-1, -1);
            // always exposes invalid
        }

        readonly GraphStyleSetting style;
        readonly IGraphSetupUI gui;
        readonly GraphPlaneSetupEditor planeEditor;
        readonly GraphTraceSetup graphTrace;
        readonly GraphTraceMarker graphTraceMarker;
        readonly GraphTraceIndexer graphTraceIndexer;
        readonly GraphTraceLine graphTraceLine;
        readonly GraphStopCondition graphStopCondition;
        readonly INotchDataUserPredicate notchUsers; // induce predicate
        readonly Graph graph;
        readonly GraphTraceDataRecorderCoordinator recorder;
        readonly TraceTrackerCoordinator tracker;
        readonly ReferenceTraceCoordinator exposure;
        readonly WaveformMonitorCoordinator waveform;
        readonly GraphicTraitsCoordinator configuration;

        /// <summary>
        /// Not set in the constructor; it holds the enum's default value until the GUI's
        /// SetRunTimeAutoScaleMode callback stores a mode.
        /// </summary>
        RunTimeAutoScaleMode runTimeAutoScaleMode;

        /// <summary>
        /// Index 0 of both range arrays is the X axis and index 1 the Y axis. Each axis whose flag
        /// is set takes the recorder's optimized range, the other keeps its current one, and both
        /// are then applied together. Example: with only XAxis set, the plane gets the recorder's X
        /// range and its current Y range; with no flag set, the current ranges are applied
        /// unchanged.
        /// </summary>
        public void RunTimeAutoScale(object sender, EventArgs e) {
            RangeD[] optimizedRange = recorder.GetOptimizedRange();
            RangeD[] currentRanges = planeEditor.GetCurrentRanges();
            if ((runTimeAutoScaleMode & RunTimeAutoScaleMode.XAxis) == RunTimeAutoScaleMode.XAxis) {
                currentRanges[0] = optimizedRange[0];
            }
            if ((runTimeAutoScaleMode & RunTimeAutoScaleMode.YAxis) == RunTimeAutoScaleMode.YAxis) {
                currentRanges[1] = optimizedRange[1];
            }
            planeEditor.RunTimeAutoScaleTo(currentRanges[0], currentRanges[1]);
        }
    }
}
