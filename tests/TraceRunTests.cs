using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.Test.Operation.TracerTest;
using TracerHost;
using Xunit;

using Track = System.Collections.Generic.KeyValuePair<
    Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey,
    Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<Agilent.B1500.DataModels.IQualifiedDouble>[][]>;

namespace TracerTest.Tests
{
    /// <summary>The jobs the host calls on the coordinator: runs, stop, saving, editor rebuild, presets.</summary>
    public class TraceRunTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "trace-run-tests-" + Guid.NewGuid().ToString("N"));

        public TraceRunTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SingleTraceDrawsTheDevicesReadingsLiveOneCurvePerSecondaryStep()
        {
            using (Host host = new Host())
            {
                Sweep(host, 2.0, 3.0);
                int traced = 0;
                host.Editor.GraphTracer.Traced += (s, e) => traced++;

                host.Run(host.Coordinator.StartSingleTracing);

                Track track = host.Editor.WorkingTrack;
                Assert.Equal(3, track.Value.Length);
                Assert.Equal(3 * 21, traced);
                for (int step = 0; step < 3; step++)
                {
                    Assert.Equal(21, track.Value[step].Length);
                    for (int point = 0; point < 21; point++)
                    {
                        double drain = 2.0 * point / 20, gate = 1 + step;
                        IQualifiedDouble[] row = track.Value[step][point].Data;
                        Assert.Equal(drain, row[0].Value, 9);
                        double expected = SimulatedTransistor.Currents(new[] { drain, gate, 0, 0 })[SimulatedTransistor.Drain];
                        Assert.Equal(expected, row[1].Value, 12);
                    }
                }
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void AxesFollowTheDataUnlessZoomed()
        {
            using (Host host = new Host())
            {
                foreach (double gate in new[] { 3.0, 1.5 })
                {
                    Sweep(host, 2.0, gate);
                    host.Run(host.Coordinator.StartSingleTracing);
                    Assert.Equal(MaxCurrent(host.Editor.WorkingTrack), Plane(host).Setting.Vertical.Setting.ScaleRange.Max, 12);
                }

                Sweep(host, 2.0, 3.0);
                Plane(host).ScaleTo(new RangeD(0, 1), new RangeD(0, 1e-4));
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.Equal(1e-4, Plane(host).Setting.Vertical.Setting.ScaleRange.Max);
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void AppendKeepsEarlierRunsAsTrackedCurvesUpToTen()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.Empty(TrackedCurves(host));
                host.Run(host.Coordinator.StartAppendTracing);
                Assert.Equal(2, TrackedCurves(host).Count);
                for (int i = 0; i < 10; i++)
                {
                    host.Run(host.Coordinator.StartAppendTracing);
                }
                Assert.Equal(10, TrackedCurves(host).Count);
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.Empty(TrackedCurves(host));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StopEndsARun(bool repeat)
        {
            using (Host host = new Host())
            {
                int points = 31 * 5, traced = 0, stopAt = repeat ? 2 * points + 10 : 20;
                host.Editor.GraphTracer.Traced += (s, e) => { if (++traced == stopAt) host.Coordinator.CancelTracing(); };

                host.Run(repeat ? (Action)host.Coordinator.StartRepeatTracing : host.Coordinator.StartSingleTracing);

                Assert.InRange(traced, stopAt, stopAt + 2);
                Assert.Equal((stopAt % points) / 31 + 1, host.Editor.WorkingTrack.Value.Length);
            }
        }

        [Fact]
        public void AFailureDuringARunIsShownOnceAfterItEnds()
        {
            using (Host host = new Host())
            {
                host.Tracer.Configuration[0].Function = new Descriptor(ChannelAssignment.Constant);
                int shownBeforeEnd = -1;
                host.Editor.GraphTracer.TraceEnded += (s, e) => shownBeforeEnd = host.Messages.Count;

                host.Run(host.Coordinator.StartSingleTracing);
                host.Pump(200);

                Assert.Equal(0, shownBeforeEnd);
                Assert.IsType<InvalidOperationException>(Assert.Single(host.Messages));
            }
        }

        [Theory]
        [InlineData("data.txt")]
        [InlineData("data")]
        [InlineData("data.csv")]
        [InlineData("data.CSV")]
        [InlineData("data.xml")]
        public void SavedWorkingDataReadsBackToTheSameValues(string name)
        {
            using (Host host = new Host())
            {
                Sweep(host, 1.0, 2.0);
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.True(host.Coordinator.WorkingDataAvailable);
                string path = Path.Combine(folder, name);

                host.Coordinator.SaveWorkingData(path);

                Assert.Empty(host.Messages);
                Track read = TrackIO.LoadFrom(path);
                Assert.Equal(Values(host.Editor.WorkingTrack), Values(read));
                Assert.Equal(name.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? ',' : name.EndsWith(".xml") ? '<' : '\t', Separator(path));
            }
        }

        [Theory]
        [InlineData("graph.png")]
        [InlineData("graph.gif")]
        [InlineData("graph.bmp")]
        public void SavedImageShowsTheGraph(string name)
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                string path = Path.Combine(folder, name);

                host.Coordinator.SaveWorkingData(path);

                Assert.Empty(host.Messages);
                using (Image image = Image.FromFile(path))
                {
                    Assert.True(image.Width > 100 && image.Height > 100);
                }
            }
        }

        [Fact]
        public void SavingToAFolderThatDoesNotExistGivesAMessage()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);

                host.Coordinator.SaveWorkingData(Path.Combine(folder, "missing", "data.csv"));

                Assert.IsType<DirectoryNotFoundException>(Assert.Single(host.Messages));
            }
        }

        [Fact]
        public void RebuildRecallsTheLastTrackAndRaisesSetupChanged()
        {
            using (Host host = new Host())
            {
                Sweep(host, 1.0, 2.0);
                host.Run(host.Coordinator.StartSingleTracing);
                Track last = host.Editor.WorkingTrack;
                ISetupEditor before = host.Editor;
                int changed = 0;
                host.Coordinator.SetupChanged += (s, e) => changed++;

                host.Coordinator.UpdateEditor();

                Assert.NotSame(before, host.Editor);
                Assert.Equal(1, changed);
                Assert.Equal(Values(last), Values(host.Editor.WorkingTrack));
            }
        }

        [Fact]
        public void APresetFromTheConfigurationButtonRebuildsTheEditorWithItsChannels()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                int changed = 0;
                host.Coordinator.SetupChanged += (s, e) => changed++;

                ToolStripItemCollection groups = OpenConfigurationMenu(host);
                Assert.Equal(new[] { Presets.Transistor, Presets.Junction, "", "Cancel" }, groups.Cast<ToolStripItem>().Select(x => x.Text));
                ((ToolStripMenuItem)groups[0]).DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == Presets.TransferCurves).PerformClick();
                host.Pump();

                Assert.Equal(1, changed);
                Assert.Equal("SMU2", host.Tracer.PrimarySetting.Assignment.Unit.Name);
                Assert.Equal(new[] { "SMU2", "SMU1", "SMU3", "SMU4" }, ChannelUnits(host));
                // The last curve (I1 over V1) is not recalled under the new datum (I1 over V2).
                Assert.Empty(host.Editor.WorkingTrack.Value);
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.Equal(3, host.Editor.WorkingTrack.Value.Length);
            }
        }

        // Drain (primary) from 0 V to drainStop in 21 points, gate (secondary) from 1 V to gateStop in 3 steps.
        private static void Sweep(Host host, double drainStop, double gateStop)
        {
            IvTracer tracer = host.Tracer;
            tracer.PrimarySetting.Assignment.PrimaryFunction.Start = new QualifiedDouble(0);
            tracer.PrimarySetting.Assignment.PrimaryFunction.Stop = new QualifiedDouble(drainStop);
            tracer.PrimaryCommon.StepCount = new QualifiedDouble(21);
            tracer.SecondarySetting.Assignment.SecondaryFunction.Start = new QualifiedDouble(1);
            tracer.SecondarySetting.Assignment.SecondaryFunction.Stop = new QualifiedDouble(gateStop);
            tracer.SecondaryCommon.StepCount = new QualifiedDouble(3);
            host.Coordinator.UpdateEditor();
        }

        private static double MaxCurrent(Track track)
        {
            return track.Value.SelectMany(x => x).Max(x => x.Data[1].Value);
        }

        private static IEnumerable<string> Values(Track track)
        {
            return track.Value.Select(trace => string.Join(" ", trace.Select(sample => string.Join(",", sample.Data.Select(x => x.Value.ToString("E6"))))));
        }

        private static char Separator(string path)
        {
            string head = File.ReadLines(path).First();
            return head.StartsWith("<") ? '<' : head.Contains('\t') ? '\t' : ',';
        }

        private static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
                PropertyInfo property = type.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static GraphPlaneSetupEditor Plane(Host host)
        {
            return (GraphPlaneSetupEditor)Field(Field(host.Editor, "graphEditor"), "planeEditor");
        }

        private static System.Collections.IList TrackedCurves(Host host)
        {
            object graph = Field(Field(host.Editor, "graphEditor"), "graph");
            object trace = Field(Field(Field(graph, "working"), "Control"), "Trace");
            return (System.Collections.IList)Field(trace, "tracked");
        }

        private static T Find<T>(Control root) where T : Control
        {
            if (root is T)
            {
                return (T)root;
            }
            foreach (Control child in root.Controls)
            {
                T found = Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static ToolStripItemCollection OpenConfigurationMenu(Host host)
        {
            FocusReactiveChannelConfigurationSetupUI pane = Find<FocusReactiveChannelConfigurationSetupUI>(host.Ui);
            ((Button)Field(pane, "configurationButton")).PerformClick();
            host.Pump();
            return ((ContextMenuStrip)Field(pane, "configurationSelector")).Items;
        }

        private static IEnumerable<string> ChannelUnits(Host host)
        {
            FocusReactiveChannelConfigurationSetupUI pane = Find<FocusReactiveChannelConfigurationSetupUI>(host.Ui);
            return Enumerable.Range(0, pane.Editors.Count).Select(i => ((IChannelParamEditor)pane.Editors[i]).Proxy.UnitProxy.GetValue().Name).ToList();
        }
    }
}
