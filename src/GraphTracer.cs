/*
 * Runs a tracer on a background thread and draws each returned trace onto a Graph, in single,
 * appending or repeating mode. Each Start method works under the sync lock: it refuses to start
 * while the worker thread is alive, configures the graph and tracer for its mode, and starts a new
 * thread running Trace. That loop pulls traces until the tracer returns a negative step index or
 * an empty trace. Drawing calls and the TraceBegan, Traced and TraceEnded notifications go through
 * graph.Invoke. A recorded failure is passed to the messenger after TraceEnded has been raised.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using System.Threading;
using System.Diagnostics;

namespace Agilent.B1500.Test.Operation.TracerTest {

    public class GraphTracer : SingleAutoRefHolder, IMessaging {

        public class CirculationCount {

            public const int Singular = 1;
        }

        /// <summary>
        /// Tracker depths set by the Start methods: single and repeat tracing use 1, and append
        /// tracing uses 10.
        /// </summary>
        public class TrackingDepth {

            public const int Overwriting = 1;

            public const int Appending = 10;
        }

        /// <summary>
        /// Serializes the Start methods and CancelTracing, so the IsAlive check and the start of a
        /// new thread happen as one step.
        /// </summary>
        private readonly object sync;

        private ITracer<double, double> tracer;

        private Graph graph;

        private Thread trace;

        /// <summary>
        /// Step index of the most recently drawn trace, updated by the worker loop.
        /// </summary>
        private int lastStepIndex;

        private IMessenger messenger;

        public event EventHandler TraceBegan {
            add { traceBegan += value; }
            remove { traceBegan -= value; }
        }

        private event EventHandler traceBegan;

        public event EventHandler Traced {
            add { traced += value; }
            remove { traced -= value; }
        }

        private event EventHandler traced;

        public event EventHandler TraceEnded {
            add { traceEnded += value; }
            remove { traceEnded -= value; }
        }

        private event EventHandler traceEnded;

        public GraphTracer(ITracer<double, double> tracer, Graph graph) : base(tracer) {
            this.sync = new object();
            this.tracer = Typesafe.ThrowForNull(tracer);
            this.graph = Typesafe.ThrowForNull(graph);
            this.graph.RenderError += graph_RenderError;
            // The thread is left unstarted, so trace.IsAlive is false and the first Start call can
            // proceed. Each Start creates a fresh thread because a Thread cannot be started twice.
            this.trace = new Thread(Trace);
            this.lastStepIndex = 0;
            this.messenger = new MessageDialog();
            this.traceBegan = Fallback;
            this.traced = Fallback;
            this.traceEnded = Fallback;
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> WorkingTrack {
            get { return graph.WorkingTrack; }
        }

        /// <summary>
        /// A null messenger is ignored and the current one is kept.
        /// </summary>
        public void SetMessenger(IMessenger messenger) {
            if(messenger!=null)
                this.messenger = messenger;
            return;
        }

        public void CancelTracing() {
            lock(sync) {
                tracer.Cancel();
            }
        }

        public void StartSingleTracing() {
            lock(sync) {
                if(trace.IsAlive)
                    return;
                graph.ClearTracking();
                graph.ClearAfterTrace(-1);
                tracer.PresetFiniteCirculation(CirculationCount.Singular);
                tracer.Tracker.Depth = TrackingDepth.Overwriting;
                (trace = new Thread(Trace)).Start();
            }
        }

        /// <summary>
        /// Differs from single tracing only in two ways: it enables tracking instead of clearing
        /// it, and it sets a tracker depth of 10.
        /// </summary>
        public void StartAppendTracing() {
            lock(sync) {
                if(trace.IsAlive)
                    return;
                graph.EnableTracking();
                graph.ClearAfterTrace(-1);
                tracer.PresetFiniteCirculation(CirculationCount.Singular);
                tracer.Tracker.Depth = TrackingDepth.Appending;
                (trace = new Thread(Trace)).Start();
            }
        }

        /// <summary>
        /// Same as single tracing except that the tracer is set to circulate without end. The loop
        /// then stops only when the tracer returns a negative step index or an empty trace.
        /// </summary>
        public void StartRepeatTracing() {
            lock(sync) {
                if(trace.IsAlive)
                    return;
                graph.ClearTracking();
                graph.ClearAfterTrace(-1);
                tracer.PresetInfiniteCirculation();
                tracer.Tracker.Depth = TrackingDepth.Overwriting;
                (trace = new Thread(Trace)).Start();
            }
        }

        public void DumpAsLasterImage(Stream stream, ImageFormat format) {
            graph.DumpAsLasterImage(stream, format);
            return;
        }

        public void DumpAsVectorImage(Stream stream) {
            graph.DumpAsVectorImage(stream);
            return;
        }

        private void Trace() {
            Exception failure = null;
            OnTraceBegan();
            try {
                for(; ; ) {
                    MethodInvoker invokable = null;
                    var trace = tracer.Trace();
                    var setting = tracer.RetrievalSetting;
                    try {
                        var stepIndex = trace.StepIndex;
                        // A negative step index or an empty trace is the only normal way out of
                        // the loop.
                        if(stepIndex < 0 || trace.Count == 0)
                            break;
                        // Step 0 starts a new pass, so the graph is cleared after the previous
                        // pass's last step index before drawing. For example, if the previous pass
                        // ended at step 5, ClearAfterTrace(5) runs first.
                        if(stepIndex == 0)
                            graph.Invoke(new MethodInvoker(delegate() {
                                graph.ClearAfterTrace(lastStepIndex);
                            }));
                        lastStepIndex = stepIndex;
                        // The delegate is built once per iteration and captures this iteration's
                        // trace, setting and step index.
                        graph.Invoke(invokable ?? (invokable = new MethodInvoker(delegate() {
                            graph.Trace(trace, setting);
                            graph.SetCurrentIndex(stepIndex);
                        })));
                        OnTraced();
                    }
                    catch(Exception reason) {
                        // A failure while drawing aborts the tracer and records the exception, but
                        // the loop keeps pulling traces until it meets an end marker. A later
                        // failure replaces the earlier one.
                        tracer.Abort();
                        failure = reason;
                    }
                }
            }
            catch(Exception reason) {
                // Exceptions thrown by tracer.Trace or by reading RetrievalSetting land here and
                // end the loop.
                failure = reason;
            }
            finally { OnTraceEnded(); }
            // TraceEnded has already been raised in the finally block, so the failure is reported
            // after listeners have seen the end. Only the last recorded exception is shown.
            if(failure != null)
                messenger.Notify(failure);
            return;
        }

        protected void OnTraceBegan() {
            // Like the drawing calls, the handlers are run through graph.Invoke.
            graph.Invoke(new MethodInvoker(delegate() {
                TryAndCatchForEach(traceBegan);
            }));
            return;
        }

        protected void OnTraced() {
            graph.Invoke(new MethodInvoker(delegate() {
                TryAndCatchForEach(traced);
            }));
            return;
        }

        protected void OnTraceEnded() {
            graph.Invoke(new MethodInvoker(delegate() {
                TryAndCatchForEach(traceEnded);
            }));
            return;
        }

        /// <summary>
        /// Aborts the tracer only while the worker thread is running.
        /// </summary>
        private void graph_RenderError(object sender, EventArgs args) {
            if(trace.IsAlive)
                tracer.Abort();
            return;
        }

        private void TryAndCatchForEach(EventHandler handlers) {
            // Calls each subscriber separately, so a handler that throws is logged to Trace output
            // and the remaining handlers still run. The invocation list is not empty because the
            // constructor seeds it with Fallback.
            foreach(EventHandler handler in handlers.GetInvocationList())
                try { handler(this, EventArgs.Empty); }
                catch(Exception reason) { System.Diagnostics.Trace.WriteLine(reason); }
            return;
        }

        private static void Fallback(object sender, EventArgs args) {
            return;
        }
    }
}
