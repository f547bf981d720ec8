// Stands in for the bench's channel configurations of the simulated instrument and device.
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// Ways to wire the transistor's drain (SMU1), gate (SMU2), source (SMU3) and substrate
    /// (SMU4), grouped by what they show.
    /// </summary>
    internal static class Presets
    {
        public const string Transistor = "Transistor", Junction = "Junction";
        public const string OutputCurves = "Id-Vd", TransferCurves = "Id-Vg", GateLeakage = "Ig-Vg", CurrentDriven = "Vd-Id (drain current forced)", SubstrateDiode = "Substrate diode";

        public static IEnumerable<KeyValuePair<string, IList<string>>> Maps()
        {
            yield return new KeyValuePair<string, IList<string>>(Transistor, new[] { OutputCurves, TransferCurves, GateLeakage, CurrentDriven });
            yield return new KeyValuePair<string, IList<string>>(Junction, new[] { SubstrateDiode });
        }

        /// <summary>A tracer wired as the entry says; an unknown entry gives an ArgumentException.</summary>
        public static IvTracer Create(KeyValuePair<string, string> key, IOptions options, TraceRecorder recorder)
        {
            IvTracer t = new IvTracer(options, recorder);
            switch (key.Key + "/" + key.Value)
            {
                case Transistor + "/" + OutputCurves:
                    Sweep(Add(t, "SMU1", ChannelAssignment.Voltage, ChannelAssignment.Primary).PrimaryFunction, 0, 3, 0.01);
                    Sweep(Add(t, "SMU2", ChannelAssignment.Voltage, ChannelAssignment.Secondary).SecondaryFunction, 1, 3, 1e-3);
                    Add(t, "SMU3", ChannelAssignment.Common, ChannelAssignment.Constant);
                    Add(t, "SMU4", ChannelAssignment.Voltage, ChannelAssignment.Constant);
                    return Steps(t, 31, 5, "V1", "I1");
                case Transistor + "/" + TransferCurves:
                    Sweep(Add(t, "SMU2", ChannelAssignment.Voltage, ChannelAssignment.Primary).PrimaryFunction, 0, 3, 1e-3);
                    Sweep(Add(t, "SMU1", ChannelAssignment.Voltage, ChannelAssignment.Secondary).SecondaryFunction, 0.1, 2.1, 0.1);
                    Add(t, "SMU3", ChannelAssignment.Common, ChannelAssignment.Constant);
                    Add(t, "SMU4", ChannelAssignment.Voltage, ChannelAssignment.Constant);
                    return Steps(t, 31, 3, "V2", "I1");
                case Transistor + "/" + GateLeakage:
                    Sweep(Add(t, "SMU2", ChannelAssignment.Voltage, ChannelAssignment.Primary).PrimaryFunction, -3, 3, 1e-6);
                    Add(t, "SMU1", ChannelAssignment.Voltage, ChannelAssignment.Constant);
                    Add(t, "SMU3", ChannelAssignment.Common, ChannelAssignment.Constant);
                    Add(t, "SMU4", ChannelAssignment.Voltage, ChannelAssignment.Constant);
                    return Steps(t, 31, 1, "V2", "I2");
                case Transistor + "/" + CurrentDriven:
                    Sweep(Add(t, "SMU1", ChannelAssignment.Current, ChannelAssignment.Primary).PrimaryFunction, 0, 5e-3, 10);
                    Sweep(Add(t, "SMU2", ChannelAssignment.Voltage, ChannelAssignment.Secondary).SecondaryFunction, 2, 3, 1e-3);
                    Add(t, "SMU3", ChannelAssignment.Common, ChannelAssignment.Constant);
                    Add(t, "SMU4", ChannelAssignment.Voltage, ChannelAssignment.Constant);
                    return Steps(t, 26, 3, "V1", "I1");
                case Junction + "/" + SubstrateDiode:
                    Sweep(Add(t, "SMU4", ChannelAssignment.Voltage, ChannelAssignment.Primary).PrimaryFunction, 0, 0.8, 0.01);
                    Add(t, "SMU1", ChannelAssignment.Common, ChannelAssignment.Constant);
                    Add(t, "SMU3", ChannelAssignment.Common, ChannelAssignment.Constant);
                    Add(t, "SMU2", ChannelAssignment.Voltage, ChannelAssignment.Constant);
                    return Steps(t, 41, 1, "V4", "I4");
                default:
                    throw new System.ArgumentException("No such configuration: " + key.Key + " / " + key.Value);
            }
        }

        private static ChannelAssignment Add(IvTracer t, string unit, string mode, string function)
        {
            ChannelAssignment channel = (ChannelAssignment)t.Configuration.Insert(t.Configuration.Count, new Descriptor(unit));
            channel.Mode = new Descriptor(mode);
            channel.Function = new Descriptor(function);
            return channel;
        }

        private static void Sweep(SweepChannelSetting sweep, double start, double stop, double compliance)
        {
            sweep.Start = new QualifiedDouble(start);
            sweep.Stop = new QualifiedDouble(stop);
            sweep.Compliance = new QualifiedDouble(compliance);
        }

        private static IvTracer Steps(IvTracer t, int primary, int secondary, string x, string y)
        {
            t.PrimaryCommon.StepCount = new QualifiedDouble(primary);
            t.SecondaryCommon.StepCount = new QualifiedDouble(secondary);
            t.Scope.Datum = new Sample<IDescriptor, IDescriptor>(new Descriptor(x), new Descriptor(y));
            return t;
        }
    }
}
