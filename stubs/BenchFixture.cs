// Stands in for the bench: it holds the setup, offers the instrument's channel configurations and stores the graphic traits.
using System;
using System.Collections.Generic;
using System.IO;
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The graphic traits are kept in the file named by TRACER_TRAITS_FILE, else in
    /// TracerHost/graphic-traits.bin under the user's application-data folder.
    /// </summary>
    internal class BenchFixture : ITracerTestSetupFixture
    {
        private const string TestName = "I-V curve trace";
        private const string TestDescription = "Curves of a transistor on four source/measure channels.";

        private readonly IOptions options;
        private readonly TraceRecorder recorder = new TraceRecorder();

        public BenchFixture(IOptions options)
        {
            this.options = options;
            ApplyConfiguration(new KeyValuePair<string, string>(Presets.Transistor, Presets.OutputCurves));
        }

        public IIvTracerTestSetup Setup { get; private set; }

        public IEnumerable<KeyValuePair<string, IList<string>>> QueryConfigurationMaps()
        {
            return Presets.Maps();
        }

        /// <summary>Replaces the setup by a new one wired as chosen; the recorder of measured tracks stays.</summary>
        public void ApplyConfiguration(KeyValuePair<string, string> configuration)
        {
            Setup = new TracerSetup(configuration.Value, new TestProfile(TestName, TestDescription), Presets.Create(configuration, options, recorder));
        }

        public void StoreGraphicTraits(byte[] traits)
        {
            string path = TraitsPath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, traits);
        }

        public byte[] RecallGraphicTraits()
        {
            string path = TraitsPath;
            return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }

        private static string TraitsPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("TRACER_TRAITS_FILE");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TracerHost"), "graphic-traits.bin")
                    : Path.GetFullPath(path);
            }
        }
    }
}
