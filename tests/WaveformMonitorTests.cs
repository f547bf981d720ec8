using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.Test.Operation.TracerTest;
using TracerHost;
using Xunit;

namespace TracerTest.Tests
{
    /// <summary>
    /// The waveform monitor: its feature licence is always refused; behind the check the tests build
    /// what WaveformMonitorCoordinator.BeginOperation builds after the claim.
    /// </summary>
    public class WaveformMonitorTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "waveform-monitor-tests-" + Guid.NewGuid().ToString("N"));

        public WaveformMonitorTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClaimFromButtonOrMenuIsRefusedWithAMessageAndNothingOpens(bool fromMenu)
        {
            using (Host host = new Host())
            {
                MenuItem option = new MenuItem("Options");
                host.Coordinator.SetOptionMenu(option);
                MenuItem item = option.MenuItems.Cast<MenuItem>().Single(x => x.Text == "&Oscilloscope View");
                ToolStripButton button = Buttons(host.Ui).Single(x => x.ToolTipText == "Oscilloscope View");

                if (fromMenu) item.PerformClick(); else button.PerformClick();
                host.Pump();

                Assert.IsType<NlsException>(Assert.Single(host.Messages));
                Assert.False(host.Editor.WaveformMonitor.Operable);
                Assert.False(item.Checked);
                Assert.False(button.Checked);
                Assert.Empty(Application.OpenForms.OfType<WaveformMonitorDialog>());
            }
        }

        [Fact]
        public void SamplesOfATraceReachTheScopesTraces()
        {
            using (Host host = new Host())
            {
                WaveformMonitorDialog dialog = TraceArmedAtDrainOneVolt(host);

                IvTracer tracer = host.Tracer;
                IList traces = (IList)Field(Field(Field(Field(Monitor(host), "scope"), "scope"), "working"), "control", "traces");
                foreach (WaveformScopeTraceCoordinator trace in traces)
                {
                    GraphicsPath drawn = (GraphicsPath)Field(trace, "renderer", "lines");
                    if (!trace.ScopeTrace.Option.Value)
                    {
                        Assert.Equal(0, drawn.PointCount);
                        continue;
                    }
                    Assert.True(drawn.PointCount > 1, trace.ScopeTrace.Option.Key + " is not drawn");
                    ITrace<double, double> samples = trace.ScopeTrace.GetTrace();
                    Assert.Equal(tracer.SamplingTimes, Enumerable.Range(0, samples.Count).Select(i => samples[i].X));
                }
                Dictionary<string, ITrace<double, double>> shown = traces.Cast<WaveformScopeTraceCoordinator>()
                    .Where(x => x.ScopeTrace.Option.Value).ToDictionary(x => x.ScopeTrace.Option.Key, x => x.ScopeTrace.GetTrace());
                Assert.Equal(new[] { "I1", "V1" }, shown.Keys.OrderBy(x => x));
                // The window starts 1 ms before the armed point (0.9 V, settled) and spans it (1.0 V).
                Assert.Equal(0.9, shown["V1"][0].Y, 6);
                Assert.Equal(1.0, shown["V1"][100].Y, 6);
                Assert.Equal(DrainCurrent(1.0, 1.0), shown["I1"][100].Y, 12);
            }
        }

        [Fact]
        public void SavedCsvHoldsTheSampledValues()
        {
            using (Host host = new Host())
            {
                TraceArmedAtDrainOneVolt(host);
                string path = Path.Combine(folder, "waveform.csv");

                typeof(WaveformMonitorCoordinator).GetMethod("Store", Private, null, new[] { typeof(string) }, null).Invoke(Monitor(host), new object[] { path });

                string[] lines = File.ReadAllLines(path);
                Assert.Equal(new[] { "TIME", "V1", "I1" }, lines[0].Split(','));
                Assert.Equal(1 + host.Tracer.SamplingTimes.Length, lines.Length);
                double[] middle = lines[101].Split(',').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                Assert.Equal(5e-3, middle[0], 9);
                Assert.Equal(1.0, middle[1], 5);
                Assert.Equal(DrainCurrent(1.0, 1.0), middle[2], 9);
            }
        }

        [Fact]
        public void SettingsAreKeptByTheTracerAndComeBackWhenTheMonitorOpensAgain()
        {
            using (Host host = new Host())
            {
                WaveformMonitorDialog dialog = Open(host);
                IWaveformMonitorCommonSetupUI common = dialog.Sampling.Common;
                common.Delay.Proxy.SetValue(new QualifiedDouble(2e-3));
                common.Duration.Proxy.SetValue(new QualifiedDouble(5e-3));
                common.MonitoringVar1Step.Proxy.SetValue(new QualifiedDouble(5));
                common.MonitoringVar2Step.Proxy.SetValue(new QualifiedDouble(2));
                Show(dialog, "I2");

                dialog.Close();
                host.Pump();
                Assert.False(host.Editor.WaveformMonitor.Operable);
                Assert.NotEmpty(host.Tracer.RecallDirectSamplingTraits());

                CommonDirectSampling setting = host.Tracer.CommonSetting.Sampling;
                setting.Delay = new QualifiedDouble(0);
                setting.Duration = new QualifiedDouble(1e-3);
                setting.ArmingStepCount = new QualifiedDouble(1);
                setting.ArmingEventCount = new QualifiedDouble(1);
                dialog = Open(host);

                Assert.Equal(new[] { 2e-3, 5e-3, 5, 2 }, new[] { setting.Delay, setting.Duration, setting.ArmingStepCount, setting.ArmingEventCount }.Select(x => x.Value));
                Assert.Equal(new[] { "I2" }, ((WaveformSamplingCoordinator)Field(Monitor(host), "sampling")).Monitorables.Where(x => x.Option.Value).Select(x => x.Option.Key));
                dialog.Close();
            }
        }

        /// <summary>Drain swept 0-2 V in 21 points at gates 1-3 V; V1 and I1 shown, armed at the 11th point (1 V) of the first step.</summary>
        private static WaveformMonitorDialog TraceArmedAtDrainOneVolt(Host host)
        {
            IvTracer tracer = host.Tracer;
            tracer.PrimarySetting.Assignment.PrimaryFunction.Start = new QualifiedDouble(0);
            tracer.PrimarySetting.Assignment.PrimaryFunction.Stop = new QualifiedDouble(2.0);
            tracer.PrimaryCommon.StepCount = new QualifiedDouble(21);
            tracer.SecondarySetting.Assignment.SecondaryFunction.Start = new QualifiedDouble(1);
            tracer.SecondarySetting.Assignment.SecondaryFunction.Stop = new QualifiedDouble(3.0);
            tracer.SecondaryCommon.StepCount = new QualifiedDouble(3);
            host.Coordinator.UpdateEditor();

            WaveformMonitorDialog dialog = Open(host);
            Show(dialog, "V1");
            Show(dialog, "I1");
            dialog.Sampling.Common.MonitoringVar1Step.Proxy.SetValue(new QualifiedDouble(11));
            host.Run(host.Coordinator.StartSingleTracing);
            return dialog;
        }

        private static double DrainCurrent(double drain, double gate)
        {
            return SimulatedTransistor.Currents(new[] { drain, gate, 0, 0 })[SimulatedTransistor.Drain];
        }

        private static WaveformMonitorCoordinator Monitor(Host host)
        {
            return (WaveformMonitorCoordinator)host.Editor.WaveformMonitor;
        }

        /// <summary>What BeginOperation does after the licence claim, on the editor's monitor.</summary>
        private static WaveformMonitorDialog Open(Host host)
        {
            // As the host program sets it on each editor.
            host.Coordinator.SetStatusIndicatorLocationGetter(() => host.Window.PointToScreen(new Point(0, host.Window.ClientSize.Height)));
            WaveformMonitorCoordinator m = Monitor(host);
            IWaveformSampler sampler = (IWaveformSampler)Field(m, "sampler");
            IToolDialogLauncherUI launcher = (IToolDialogLauncherUI)Field(m, "launcher");
            IItemizer itemizer = (IItemizer)Field(m, "itemizer");
            IMessenger messenger = (IMessenger)Field(m, "messenger");
            Type type = typeof(WaveformMonitorCoordinator);
            Func<Type, string, Delegate> handler = (t, name) => Delegate.CreateDelegate(t, m, name);

            launcher.Checked = true;
            WaveformMonitorDialog dialog = (WaveformMonitorDialog)type.GetMethod("CreateScopeDialog", Private).Invoke(m, null);
            type.GetField("scopeDialog", Private).SetValue(m, dialog);

            WaveformSamplingCoordinator sampling = new WaveformSamplingCoordinator(sampler, dialog.Sampling);
            type.GetField("sampling", Private).SetValue(m, sampling);
            sampling.SetItemizer(itemizer);
            sampling.SetMessenger(messenger);
            sampling.Storing += (FileOp.EventHandler)handler(typeof(FileOp.EventHandler), "Store");
            sampling.MappingChanged += (s, e) => ((WaveformScopeCoordinator)Field(m, "scope")).Trace();
            sampling.SamplerEnabled += (EventHandler)handler(typeof(EventHandler), "AdjustDomainNorm");

            WaveformScopeCoordinator scope = new WaveformScopeCoordinator(sampling.Monitorables, dialog.Scope);
            type.GetField("scope", Private).SetValue(m, scope);
            scope.SetItemizer(itemizer);
            scope.SetMessenger(messenger);
            scope.Reading += (GenericEventHandler<object, GenericEventArgs<int>>)handler(typeof(GenericEventHandler<object, GenericEventArgs<int>>), "Read");
            scope.Scaling += (GenericEventHandler<object, GenericEventArgs<int>>)handler(typeof(GenericEventHandler<object, GenericEventArgs<int>>), "Scale");
            scope.AutoScaleChanged += (EventHandler)handler(typeof(EventHandler), "DataTraitsAssertValueChange");
            scope.AutoTimingChanged += (EventHandler)handler(typeof(EventHandler), "CommonAssertValueChange");

            launcher.Show<WaveformMonitorDialog>(dialog, (Rectangle)type.GetMethod("PlaceScopeDialog", Private).Invoke(m, null));
            sampler.Enable();
            ((Delegate)Field(m, "operabilityChanged")).DynamicInvoke(m, EventArgs.Empty);
            type.GetMethod("DeserializeSetting", Private).Invoke(m, null);
            host.Pump();
            return dialog;
        }

        /// <summary>Clicks the trace's item in the monitor's Data menu.</summary>
        private static void Show(WaveformMonitorDialog dialog, string trace)
        {
            ToolStripMenuItem data = dialog.MainMenuStrip.Items.Cast<ToolStripItem>().OfType<ToolStripMenuItem>().Single(x => x.Text == "&Data");
            data.DropDownItems.Cast<ToolStripItem>().Single(x => x.Text.EndsWith(" " + trace)).PerformClick();
        }

        private static IEnumerable<ToolStripButton> Buttons(Control control)
        {
            IEnumerable<ToolStripButton> own = control is ToolStrip ? ((ToolStrip)control).Items.OfType<ToolStripButton>() : Enumerable.Empty<ToolStripButton>();
            return own.Concat(control.Controls.Cast<Control>().SelectMany(Buttons));
        }

        /// <summary>Follows a chain of private fields (or properties) from owner.</summary>
        private static object Field(object owner, params string[] names)
        {
            foreach (string name in names)
            {
                object next = null;
                for (Type type = owner.GetType(); type != null && next == null; type = type.BaseType)
                {
                    FieldInfo field = type.GetField(name, Private | BindingFlags.Public);
                    if (field != null) next = field.GetValue(owner);
                }
                owner = next;
            }
            return owner;
        }
    }
}
