using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.Test.Operation.TracerTest;
using Xunit;

using Track = System.Collections.Generic.KeyValuePair<
    Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey,
    Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<Agilent.B1500.DataModels.IQualifiedDouble>[][]>;

namespace TracerTest.Tests
{
    /// <summary>
    /// The graph's tools as the graph editor builds them: stop condition, trace recorder,
    /// reference traces, trace tracker, marker, tangent and regression lines.
    /// </summary>
    public class GraphToolTests
    {
        // ---- reaching the graph editor's parts -------------------------------------------------

        private static object Get(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(obj);
                PropertyInfo p = t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (p != null) return p.GetValue(obj, null);
            }
            throw new MissingMemberException(obj.GetType().Name, name);
        }

        private static void Call(object obj, string name, params object[] args)
        {
            MethodInfo m = obj.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length
                    && x.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(b => b));
            m.Invoke(obj, args);
        }

        private static object GraphEditor(Host host) { return Get(host.Editor, "graphEditor"); }
        private static object Control(Host host) { return Get(Get(Get(GraphEditor(host), "graph"), "working"), "Control"); }
        private static GraphMapper Mapper(Host host) { return (GraphMapper)Get(Get(Control(host), "grid"), "Mapper"); }
        private static GraphTraceSetup Trace(Host host) { return (GraphTraceSetup)Get(GraphEditor(host), "graphTrace"); }
        private static IGraphTraceMarker Marker(Host host) { return (IGraphTraceMarker)Get(GraphEditor(host), "graphTraceMarker"); }

        /// <summary>The recorder dialog's FileOk handler, as the open-file dialog calls it on the chosen path.</summary>
        private static System.ComponentModel.CancelEventArgs OpenFromDialog(Control ui, string path)
        {
            ((OpenFileDialog)Get(ui, "openFileDialog")).FileName = path;
            var args = new System.ComponentModel.CancelEventArgs();
            ui.GetType().GetMethod("Loading", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(System.ComponentModel.CancelEventArgs) }, null).Invoke(ui, new object[] { ui, args });
            return args;
        }

        private static void Press(Host host, string button)
        {
            ((ToolStripButton)Get(Get(GraphEditor(host), "gui"), button)).PerformClick();
            host.Pump();
        }

        /// <summary>Mouse input on the graph at a point in data coordinates, as the mouse tracker hands it on.</summary>
        private static void Mouse(Host host, MouseTrackState state, double x, double y, int wheel = 0)
        {
            Point at = Point.Round(Mapper(host).Map(x, y));
            GraphScene scene = (GraphScene)Get(Get(Get(GraphEditor(host), "graph"), "working"), "Scene");
            scene.Process(new MouseTrackedEventArgs(state, at, state != MouseTrackState.Wheel, false, wheel));
            host.Pump();
        }

        private static void Drag(Host host, double x0, double y0, double x1, double y1)
        {
            Mouse(host, MouseTrackState.Down, x0, y0);
            Mouse(host, MouseTrackState.Dragging, (x0 + x1) / 2, (y0 + y1) / 2);
            Mouse(host, MouseTrackState.Up, x1, y1);
        }

        private static Form Dialog(Host host, string coordinator)
        {
            return (Form)Get(Get(GraphEditor(host), coordinator), "dialog");
        }

        private static double[] Ys(Track track)
        {
            return track.Value.SelectMany(s => s.Select(r => r.Y.Value)).ToArray();
        }

        /// <summary>Same values to the digits a file keeps.</summary>
        private static void Same(double[] expected, double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.True(Math.Abs(expected[i] - actual[i]) <= 1e-6 * Math.Abs(expected[i]) + 1e-15, expected[i] + " != " + actual[i]);
        }

        /// <summary>Every step ends at a reading just inside the stop area (from minX on; 0.1 V apart).</summary>
        private static void StopsAt(Host host, double minX)
        {
            Assert.All(host.Editor.WorkingTrack.Value, s =>
            {
                Assert.True(s.Length < 31 && s[s.Length - 1].X.Value >= minX && s[s.Length - 1].X.Value < minX + 0.15,
                    s.Length + " readings up to " + s[s.Length - 1].X.Value.ToString("R") + " for " + minX.ToString("R"));
            });
        }

        /// <summary>One step per entry; the sample at index i of step s is (x(s, i), y(s, i)).</summary>
        private static Track Made(int steps, int points, Func<int, int, double> x, Func<int, int, double> y)
        {
            var data = new ExtendedSample<IQualifiedDouble>[steps][];
            for (int s = 0; s < steps; s++)
            {
                data[s] = new ExtendedSample<IQualifiedDouble>[points];
                for (int i = 0; i < points; i++)
                    data[s][i] = new ExtendedSample<IQualifiedDouble>(new QualifiedDouble(x(s, i)), new QualifiedDouble(y(s, i)));
            }
            return new Track(new TraceTrackKey(new Sample<string, string>("V1", "I1")), data);
        }

        /// <summary>Makes a made-up track the working curve, as the trace tracker does.</summary>
        private static void Work(Host host, Track track)
        {
            host.Tracer.Tracker.Depth = 10;
            ((TracerHost.TraceTracker)host.Tracer.Tracker).Track(track);
            ((IGraphTraceTracker)Trace(host)).WorkAt(0);
            host.Pump();
        }

        // ---- stop condition ---------------------------------------------------------------------

        [Fact]
        public void StopAreaDraggedOnTheGraphEndsTheSweepEarlyAndOutlivesAxisChangeAndRebuild()
        {
            using (Host host = new Host())
            {
                Press(host, "stopConditionButton");
                // From 2.75 V back to 2.0 V at one height: every reading from the grid line near 2 V on.
                Drag(host, 2.75, 5e-3, 2.0, 5e-3);
                Assert.False(host.Tracer.StopCondition.IsNull);
                double minX = host.Tracer.StopCondition.StopRange.Minimum.X;
                Assert.True(minX > 1.9 && minX < 2.2 && double.IsPositiveInfinity(host.Tracer.StopCondition.StopRange.Maximum.X));

                host.Run(host.Coordinator.StartSingleTracing);
                StopsAt(host, minX);

                // The vertical axis shows I2 (the graph is set up again): the area is drawn at once.
                ComboBox field = (ComboBox)((Control)((ToolStripControlHost)Get(Get(GraphEditor(host), "gui"), "verticalDataNameField")).Control).Controls[0];
                field.SelectedIndex = field.Items.IndexOf(field.Items.Cast<object>().First(i => i.ToString() == "I2"));
                host.Pump();
                Assert.Equal(GraphStopConditionState.Enabled, ((IGraphStopCondition)Get(GraphEditor(host), "graphStopCondition")).State);
                Assert.NotEqual(0, ((System.Drawing.Drawing2D.GraphicsPath)Get(Get(Get(Control(host), "stopCondition"), "renderer"), "frame")).PointCount);

                // The vertical scale turns to log (the plane is set up again), then the editor is rebuilt.
                ((GraphSetupUIButtonToolStripItem)Get(Get(GraphEditor(host), "gui"), "verticalScaleButton")).Button.PerformClick();
                host.Pump();
                host.Coordinator.UpdateEditor();
                host.Pump();
                Assert.False(host.Tracer.StopCondition.IsNull);
                host.Run(host.Coordinator.StartSingleTracing);
                StopsAt(host, minX);

                // Off again: the whole sweep.
                Press(host, "stopConditionButton");
                Assert.True(host.Tracer.StopCondition.IsNull);
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.All(host.Editor.WorkingTrack.Value, s => Assert.Equal(31, s.Length));
                Assert.Empty(host.Messages);
            }
        }

        // ---- trace recorder ---------------------------------------------------------------------

        [Fact]
        public void RecordedRunsReplayFromTheSliderAndASavedHistoryLoadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "history-" + Guid.NewGuid().ToString("N") + ".gtr");
            using (Host host = new Host())
            {
                Press(host, "traceDataRecoderButton");
                Control ui = (Control)Get(Dialog(host, "recorder"), "traceRecorder");
                ((ToolStripButton)Get(ui, "recordingButton")).PerformClick();
                Assert.True(host.Tracer.Recorder.Recording);

                host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Stop = new QualifiedDouble(2);
                host.Run(host.Coordinator.StartSingleTracing);
                host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Stop = new QualifiedDouble(3);
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.Equal(2, host.Tracer.Recorder.Count);
                Track first = host.Tracer.Recorder.RecallAt(0), second = host.Tracer.Recorder.RecallAt(1);

                // Step back replays the first run on the graph.
                ((Button)Get(ui, "stepBackButton")).PerformClick();
                host.Pump();
                Assert.Equal(Ys(first), Ys(host.Editor.WorkingTrack));

                // The file work the save and load buttons hand to a worker thread (behind a modal
                // wait indicator, which a test must not open).
                object coordinator = Get(GraphEditor(host), "recorder");
                Call(coordinator, "Store", path);
                host.Tracer.Recorder.RemoveAll();
                // A history loads back whether or not recording is on.
                ((ToolStripButton)Get(ui, "recordingButton")).PerformClick();
                // Loaded as the open-file dialog's OK starts it: on a worker behind the wait
                // indicator, with cross-thread use of the dialog's controls refused.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
                try { OpenFromDialog(ui, path); }
                finally { System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false; }
                host.Pump();

                Assert.Equal(2, host.Tracer.Recorder.Count);
                Same(Ys(first), Ys(host.Tracer.Recorder.RecallAt(0)));
                Same(Ys(second), Ys(host.Tracer.Recorder.RecallAt(1)));
                Assert.Equal(2, ((Slider)Get(ui, "slider")).Maximum + 1);
                Assert.Empty(host.Messages);
            }
            File.Delete(path);
        }

        [Fact]
        public void LoadingAFileThatIsNotAHistoryIsReportedAndTheDialogStaysOpen()
        {
            string path = Path.Combine(Path.GetTempPath(), "not-history-" + Guid.NewGuid().ToString("N") + ".gtr");
            File.WriteAllText(path, "V1,I1\n0,0\n");
            using (Host host = new Host())
            {
                host.Tracer.Recorder.Recording = true;
                host.Tracer.Recorder.Interval = TimeSpan.Zero;
                host.Run(host.Coordinator.StartSingleTracing);
                host.Run(host.Coordinator.StartSingleTracing);
                Press(host, "traceDataRecoderButton");
                Control ui = (Control)Get(Dialog(host, "recorder"), "traceRecorder");
                var args = OpenFromDialog(ui, path);
                Assert.True(args.Cancel);
                Assert.Single(host.Messages);
                // The slider matches the history that is left (it keeps one slot when empty).
                Assert.Equal(Math.Max(1, host.Tracer.Recorder.Count), ((Slider)Get(ui, "slider")).Maximum + 1);
            }
            File.Delete(path);
        }

        /// <summary>The data selector moves the recorder's selection.</summary>
        [Fact]
        public void DataSelectorMovesTheRecordersSelection()
        {
            using (Host host = new Host())
            {
                host.Tracer.Recorder.Recording = true;
                for (int i = 0; i < 3; i++)
                    host.Run(host.Coordinator.StartSingleTracing);
                Press(host, "traceDataRecoderButton");
                var selector = (DataSelectorCoordinator<ExtendedSample<IQualifiedDouble>[][]>)Get(Get(GraphEditor(host), "recorder"), "selector");
                Slider slider = (Slider)Get(Get(Dialog(host, "recorder"), "traceRecorder"), "slider");
                // DefaultSeek 1: the last record is selected when the dialog opens.
                Assert.Equal(2, selector.SelectedIndex);
                Assert.Equal(2, slider.Value);
                slider.Value = 0;
                host.Pump();
                Assert.Equal(0, selector.SelectedIndex);
                Assert.Equal(Ys(host.Tracer.Recorder.RecallAt(0)), Ys(host.Editor.WorkingTrack));
            }
        }

        // ---- capture and reference traces -------------------------------------------------------

        [Fact]
        public void CapturedTraceCanBeInvertedSavedLoadedAndErased()
        {
            string path = Path.Combine(Path.GetTempPath(), "reference-" + Guid.NewGuid().ToString("N") + ".csv");
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                double[] ys = Ys(host.Editor.WorkingTrack);
                Press(host, "traceCaptureButton");
                Assert.Single(host.Tracer.Exposure.GetKeys());
                Assert.True(host.Tracer.Exposure.GetKeys()[0].Exposing);

                Press(host, "referenceTraceButton");
                Control ui = (Control)Get(Dialog(host, "exposure"), "referenceTrace");
                ListView list = (ListView)Get(ui, "keyList");
                Assert.Single(list.Items);
                list.Items[0].Selected = true;
                host.Pump();

                ((ToolStripButton)Get(ui, "inversionButton")).PerformClick();
                host.Pump();
                Assert.True(host.Tracer.Exposure.GetKeys()[0].Inverting);
                Assert.Equal(ys.Select(y => -y), Ys(host.Editor.WorkingTrack));
                // Inverting twice shows the curve as captured (the kept values are untouched).
                ((ToolStripButton)Get(ui, "inversionButton")).PerformClick();
                host.Pump();
                Assert.Equal(ys, Ys(host.Editor.WorkingTrack));

                object coordinator = Get(GraphEditor(host), "exposure");
                Call(coordinator, "Store", path);
                Call(coordinator, "Load", path);
                host.Pump();
                Assert.Equal(2, list.Items.Count);
                Same(ys, Ys(host.Tracer.Exposure.RecallAt(1)));

                list.Items[0].Selected = true;
                host.Pump();
                ((ToolStripButton)Get(ui, "eraseButton")).PerformClick();
                host.Pump();
                Assert.Equal(1, host.Tracer.Exposure.Count);
                Assert.Single(list.Items);
                Assert.Empty(host.Messages);
            }
            File.Delete(path);
        }

        // ---- trace tracker ----------------------------------------------------------------------

        [Fact]
        public void TrackerDialogMakesATrackedCurveTheWorkingOneAndErasesOne()
        {
            using (Host host = new Host())
            {
                for (int stop = 1; stop <= 3; stop++)
                {
                    host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Stop = new QualifiedDouble(stop);
                    host.Run(host.Coordinator.StartAppendTracing);
                }
                Assert.Equal(3, host.Tracer.Tracker.Count);
                Press(host, "traceTrackerButton");
                Control ui = (Control)Get(Dialog(host, "tracker"), "traceTracker");
                ListView list = (ListView)Get(ui, "keyList");
                Assert.Equal(3, list.Items.Count);

                // Newest first: the last row is the run up to 1 V.
                list.Items[2].Selected = true;
                host.Pump();
                Assert.Equal(Ys(host.Tracer.Tracker.RecallAt(2)), Ys(host.Editor.WorkingTrack));
                Assert.Equal(1.0, host.Editor.WorkingTrack.Value[0].Last().X.Value, 6);

                ((ToolStripButton)Get(ui, "eraseButton")).PerformClick();
                host.Pump();
                Assert.Equal(2, host.Tracer.Tracker.Count);
                Assert.Equal(2, list.Items.Count);
                Assert.Empty(host.Messages);
            }
        }

        // ---- marker -----------------------------------------------------------------------------

        [Fact]
        public void MarkerGoesToTheNearestPointAndTheWheelAndKnobMoveIt()
        {
            using (Host host = new Host())
            {
                Work(host, Made(1, 31, (s, i) => i * 0.1, (s, i) => i * 0.2e-3));
                Press(host, "traceMarkerButton");
                IGraphTraceMarker marker = Marker(host);
                Assert.True(marker.MarkerOn);

                Mouse(host, MouseTrackState.Up, 1.02, 2.5e-3);
                Assert.Equal(10, marker.MarkingIndex);
                Mouse(host, MouseTrackState.Wheel, 1.0, 2e-3, 1);
                Assert.Equal(11, marker.MarkingIndex);

                // Two knob steps to the left, with the graph in focus.
                GraphCanvas canvas = (GraphCanvas)Get(Get(GraphEditor(host), "gui"), "Canvas");
                typeof(GraphCanvas).GetField("knobTracked", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(canvas, true);
                Call(Get(canvas, "knob"), "Turn", -2);
                host.Pump();
                Assert.Equal(9, marker.MarkingIndex);

                string readout = ((GraphText)Get(Get(Get(Control(host), "marker"), "renderer"), "text")).Text;
                Assert.Contains("900", readout);
                Assert.Contains("1.8", readout);
                Assert.Empty(host.Messages);
            }
        }

        /// <summary>A marker left on reads the last sample of the first sweep of a double sweep, also while it is measured.</summary>
        [Fact]
        public void MarkerLeftOnThroughADoubleSweepRunReadsTheEndOfTheFirstSweep()
        {
            using (Host host = new Host())
            {
                host.Tracer.PrimaryCommon.Mode = new Descriptor("DOUBLE");
                Press(host, "traceMarkerButton");
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.Equal(30, Marker(host).MarkingIndex);
                Assert.Empty(host.Messages);
            }
        }

        /// <summary>
        /// Three steps of three samples; the marker starts at the last sample of the last step
        /// and steps over the ends of the steps, wrapping around all samples.
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0)]
        [InlineData(4, 1, 0)]
        [InlineData(9, 2, 2)]
        [InlineData(-1, 2, 1)]
        [InlineData(-3, 1, 2)]
        [InlineData(-7, 0, 1)]
        public void MarkerStepsAcrossStepsAndWrapsAround(int travel, int step, int index)
        {
            using (Host host = new Host())
            {
                Work(host, Made(3, 3, (s, i) => i, (s, i) => s * 1e-3));
                Press(host, "traceMarkerButton");
                IGraphTraceMarker marker = Marker(host);
                marker.Move(travel);
                Assert.Equal(index, marker.MarkingIndex);
                Assert.Equal(step * 1e-3, marker.Marking.Y.Value, 9);
            }
        }

        [Fact]
        public void MiddleButtonSkipsToTheSameSampleOfTheNextStep()
        {
            using (Host host = new Host())
            {
                Work(host, Made(3, 3, (s, i) => i, (s, i) => s * 1e-3));
                Press(host, "traceMarkerButton");
                IGraphTraceMarker marker = Marker(host);
                marker.Move(-1);
                marker.Skip();
                Assert.Equal(1, marker.MarkingIndex);
                Assert.Equal(0.0, marker.Marking.Y.Value, 9);
            }
        }

        // ---- tangent and regression lines -------------------------------------------------------

        private static string[] LineTexts(object renderer)
        {
            return new[] { "xIntercept", "yIntercept", "gradient" }.Select(n => ((GraphText)Get(renderer, n)).Text).ToArray();
        }

        /// <summary>y = 3 mS * x - 1.5 mA: X intercept 0.5 V, Y intercept -1.5 mA, gradient 3 m.</summary>
        private static Track StraightLine()
        {
            return Made(1, 31, (s, i) => i * 0.1, (s, i) => 3e-3 * i * 0.1 - 1.5e-3);
        }

        [Fact]
        public void TangentAtAMarkerOnAStraightLineIsThatLine()
        {
            using (Host host = new Host())
            {
                Work(host, StraightLine());
                Press(host, "traceTangentLineButton");
                Assert.True(Marker(host).MarkerOn);
                Mouse(host, MouseTrackState.Up, 2.0, 4.5e-3);
                string[] texts = LineTexts(Get(Get(Get(Control(host), "line"), "tangent"), "renderer"));
                Assert.StartsWith("500", texts[0]);
                Assert.StartsWith("-1.5", texts[1]);
                Assert.StartsWith("0.003 ", texts[2]);
            }
        }

        [Fact]
        public void RegressionOverADraggedRangeOfAStraightLineGivesItsSlopeAndIntercepts()
        {
            using (Host host = new Host())
            {
                Work(host, StraightLine());
                IGraphTraceLine line = (IGraphTraceLine)Get(GraphEditor(host), "graphTraceLine");
                // Chosen while the tangent line is on, the regression turns it off and takes the drag.
                Press(host, "traceTangentLineButton");
                Press(host, "traceRegressionLineButton");
                Assert.Equal(GraphTraceRegressionLineState.Setup, line.Regression.State);
                Assert.False(line.Tangent.LineOn);
                Drag(host, 1.0, 0.5e-3, 2.5, 7e-3);
                Assert.Equal(GraphTraceRegressionLineState.Enabled, line.Regression.State);
                string[] texts = LineTexts(Get(Get(Get(Control(host), "line"), "regression"), "lineRenderer"));
                Assert.StartsWith("500", texts[0]);
                Assert.StartsWith("-1.5", texts[1]);
                Assert.StartsWith("0.003 ", texts[2]);
            }
        }

        // ---- RegressionLineDeducer --------------------------------------------------------------

        private sealed class Identity : IAxisScaleMapper
        {
            public RangeD ScaleRange { get { return new RangeD(0, 1); } }
            public double Normalize(double value) { return value; }
            public double Denormalize(double value) { return value; }
            public double Delta(double a, double b) { return b - a; }
            public void Update(IAxisScaleSetting setting) { }
            public void Update(RangeD range) { }
            public IAxisTickGenerator GetTickGenerator() { return null; }
        }

        private static Sample<IQualifiedDouble, IQualifiedDouble> P(double x, double y)
        {
            return new Sample<IQualifiedDouble, IQualifiedDouble>(new QualifiedDouble(x), new QualifiedDouble(y));
        }

        private static Line Deduce(Range<double, double> scope, params Sample<IQualifiedDouble, IQualifiedDouble>[] samples)
        {
            return new RegressionLineDeducer(new Sample<IAxisScaleMapper, IAxisScaleMapper>(new Identity(), new Identity()), scope).Deduce(samples);
        }

        private static Range<double, double> Scope(double x0, double y0, double x1, double y1)
        {
            return new Range<double, double>(new Sample<double, double>(x0, y0), new Sample<double, double>(x1, y1));
        }

        [Theory]
        // Both orders of the scope's ends; the point outside it and the NaN point are left out.
        [InlineData(0, -10, 10, 10)]
        [InlineData(10, 10, 0, -10)]
        public void DeducerFitsTheSamplesInsideTheScope(double x0, double y0, double x1, double y1)
        {
            Line line = Deduce(Scope(x0, y0, x1, y1), P(0, -1), P(1, 1.1), P(2, 2.9), P(3, 5), P(20, 0), P(double.NaN, 1));
            // Least squares over (0,-1), (1,1.1), (2,2.9), (3,5): slope 1.98, intercept -0.97.
            Assert.Equal(-0.97, line.CalculateY(0), 9);
            Assert.Equal(1.01, line.CalculateY(1), 9);
        }

        [Fact]
        public void DeducerGivesNoLineForFewerThanTwoSamplesInScope()
        {
            Line line = Deduce(Scope(0, 0, 1, 1), P(0.5, 0.5), P(2, 2));
            Assert.True(double.IsNaN(line.CalculateY(0)));
        }
    }
}
