using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Operation.TracerTest;
using TracerHost;
using Xunit;

namespace TracerTest.Tests
{
    /// <summary>
    /// Joins the module as the host program does (stand-in fixture and options, the setup UI in a
    /// window, the coordinator) and pumps the window's messages while a trace runs.
    /// </summary>
    internal sealed class Host : IDisposable, IMessenger
    {
        public readonly HostOptions Options = new HostOptions();
        public readonly BenchFixture Fixture;
        public readonly TracerTestSetupUIBase Ui = new TracerTestSetupUIBase();
        public readonly Form Window = new Form();
        public readonly TracerTestSetupCoordinator Coordinator;
        public readonly List<Exception> Messages = new List<Exception>();

        static Host()
        {
            Environment.SetEnvironmentVariable("TRACER_TRAITS_FILE", Path.Combine(Path.GetTempPath(), "tracer-test-traits.bin"));
        }

        public Host()
        {
            Fixture = new BenchFixture(Options);
            Window.Size = new Size(1280, 900);
            Ui.Dock = DockStyle.Fill;
            Window.Controls.Add(Ui);
            Coordinator = new TracerTestSetupCoordinator(Fixture, Ui, Options, false);
            Coordinator.SetMessenger(this);
            Window.Show();
            Pump();
        }

        /// <summary>The editor the coordinator currently holds (it is rebuilt by UpdateEditor).</summary>
        public ISetupEditor Editor
        {
            get { return (ISetupEditor)typeof(TracerTestSetupCoordinator).GetField("editor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Coordinator); }
        }

        public IvTracer Tracer
        {
            get { return ((TracerSetup)Fixture.Setup).IvTracer; }
        }

        public void Notify(Exception e)
        {
            lock (Messages) Messages.Add(e);
        }

        public void Pump(int milliseconds = 50)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do Application.DoEvents(); while (DateTime.Now < end);
        }

        /// <summary>Starts a run and pumps until the tracer reports its end; whileRunning runs once after the start.</summary>
        public void Run(Action start, Action whileRunning = null)
        {
            bool ended = false;
            EventHandler onEnded = (s, e) => ended = true;
            GraphTracer tracer = Editor.GraphTracer;
            tracer.TraceEnded += onEnded;
            start();
            if (whileRunning != null) whileRunning();
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!ended && DateTime.Now < limit) Pump(10);
            tracer.TraceEnded -= onEnded;
            Assert.True(ended, "the run did not end");
            Pump();
        }

        public void Dispose()
        {
            Coordinator.FinishOperation();
            Coordinator.Dispose();
            Window.Dispose();
        }
    }
}
