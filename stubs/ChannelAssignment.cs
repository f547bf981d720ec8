// Stands in for the instrument's assignment of one source/measure channel: unit, data names, mode and function.
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class ChannelAssignment : ISmuChannelAssignment
    {
        public const string Primary = "VAR1", Secondary = "VAR2", Constant = "CONST";
        public const string Voltage = "V", Current = "I", PulsedVoltage = "VPULSE", PulsedCurrent = "IPULSE", Common = "COMMON";

        private readonly ChannelConfiguration configuration;
        private IDescriptor unit;
        private string vName, iName, mode, function;

        public ChannelAssignment(ChannelConfiguration configuration, IDescriptor unit, string function)
        {
            this.configuration = configuration;
            this.unit = new Descriptor(unit.Name);
            int n = Index + 1;
            vName = "V" + n;
            iName = "I" + n;
            mode = Voltage;
            this.function = function;
            PrimaryFunction = new SweepChannelSetting(this, true);
            SecondaryFunction = new SweepChannelSetting(this, false);
            BiasFunction = new BiasChannelSetting(this);
            Pulse = new PulseChannelSetting(this);
            Sampling = new DirectSampling(Tracer);
        }

        public IvTracer Tracer
        {
            get { return configuration.Tracer; }
        }

        public SweepChannelSetting PrimaryFunction { get; private set; }
        public SweepChannelSetting SecondaryFunction { get; private set; }
        public BiasChannelSetting BiasFunction { get; private set; }
        public PulseChannelSetting Pulse { get; private set; }
        public DirectSampling Sampling { get; private set; }

        /// <summary>The channel number less one (SMU1 is 0), which is also its device terminal.</summary>
        public int Index
        {
            get { return Array.IndexOf(ChannelConfiguration.UnitNames, unit.Name); }
        }

        public bool ForcesCurrent
        {
            get { return mode == Current || mode == PulsedCurrent; }
        }

        public bool Grounded
        {
            get { return mode == Common; }
        }

        public SmuOutputMode OutputMode
        {
            get
            {
                switch (mode)
                {
                    case Current: return SmuOutputMode.Current;
                    case PulsedVoltage: return SmuOutputMode.PulsedVoltage;
                    case PulsedCurrent: return SmuOutputMode.PulsedCurrent;
                    default: return SmuOutputMode.Voltage;
                }
            }
        }

        public bool Pulsed
        {
            get { return mode == PulsedVoltage || mode == PulsedCurrent; }
        }

        /// <summary>A value of the forced quantity, within the channel's range.</summary>
        public IQualifiedDouble Forced(double value)
        {
            return ForcesCurrent
                ? Quantities.Make(value, Quantities.CurrentResolution, -Quantities.MaxCurrent, Quantities.MaxCurrent)
                : Quantities.Make(value, Quantities.VoltageResolution, -Quantities.MaxVoltage, Quantities.MaxVoltage);
        }

        /// <summary>A value of the forced quantity, 0 where its sign is not the one the limitation allows.</summary>
        public IQualifiedDouble Forced(double value, LimitationByPolarity limitation)
        {
            if (limitation == LimitationByPolarity.Positive && value < 0 || limitation == LimitationByPolarity.Negative && value > 0)
            {
                value = 0;
            }
            return Forced(value);
        }

        /// <summary>A compliance: a current for a voltage source, a voltage for a current source.</summary>
        public IQualifiedDouble Limit(double value)
        {
            return ForcesCurrent
                ? Quantities.Make(Math.Abs(value), Quantities.VoltageResolution, 0.1, Quantities.MaxVoltage)
                : Quantities.Make(Math.Abs(value), Quantities.CurrentResolution, 1e-9, Quantities.MaxCurrent);
        }

        public IQualifiedDouble[] ForcedCandidates
        {
            get
            {
                return ForcesCurrent
                    ? Quantities.List(Quantities.CurrentResolution, -1e-2, -1e-3, -1e-4, 0, 1e-4, 1e-3, 1e-2)
                    : Quantities.List(Quantities.VoltageResolution, -10, -5, -2, -1, 0, 1, 2, 3, 5, 10);
            }
        }

        public IQualifiedDouble[] LimitCandidates
        {
            get
            {
                return ForcesCurrent
                    ? Quantities.List(Quantities.VoltageResolution, 1, 2, 5, 10, 20, 100)
                    : Quantities.List(Quantities.CurrentResolution, 1e-6, 1e-5, 1e-4, 1e-3, 1e-2, 0.1);
            }
        }

        /// <summary>A unit taken by another channel is swapped with it.</summary>
        public IDescriptor Unit
        {
            get { return unit; }
            set
            {
                ChannelAssignment other = configuration.Find(x => x != this && x.unit.Name == value.Name);
                if (other != null)
                {
                    other.unit = unit;
                }
                unit = new Descriptor(value.Name);
            }
        }

        public IDescriptorSet Units
        {
            get
            {
                DescriptorSet set = new DescriptorSet();
                foreach (string name in ChannelConfiguration.UnitNames)
                {
                    set.Add(new Descriptor(name));
                }
                return set;
            }
        }

        /// <summary>A name used by another channel is swapped with it.</summary>
        public string VName
        {
            get { return vName; }
            set { Rename(value, vName); vName = value; }
        }

        public string[] VNames
        {
            get { return new string[] { "V1", "V2", "V3", "V4", "VD", "VG", "VS", "VB" }; }
        }

        public string IName
        {
            get { return iName; }
            set { Rename(value, iName); iName = value; }
        }

        public string[] INames
        {
            get { return new string[] { "I1", "I2", "I3", "I4", "ID", "IG", "IS", "IB" }; }
        }

        /// <summary>
        /// A change between voltage and current forcing resets the values to those of the new
        /// quantity; a common channel is a constant one.
        /// </summary>
        public IDescriptor Mode
        {
            get { return new Descriptor(mode); }
            set
            {
                bool current = ForcesCurrent;
                mode = value.Name;
                if (current != ForcesCurrent)
                {
                    PrimaryFunction.Reset();
                    SecondaryFunction.Reset();
                    BiasFunction.Reset();
                    Pulse.Reset();
                }
                if (Grounded)
                {
                    function = Constant;
                }
            }
        }

        public IDescriptorSet Modes
        {
            get { return Set(Voltage, Current, PulsedVoltage, PulsedCurrent, Common); }
        }

        /// <summary>
        /// Only one channel sweeps as primary and one as secondary: the channel that had the
        /// function becomes constant.
        /// </summary>
        public IDescriptor Function
        {
            get { return new Descriptor(function); }
            set
            {
                if (value.Name != Constant)
                {
                    ChannelAssignment other = configuration.Find(x => x != this && x.function == value.Name);
                    if (other != null)
                    {
                        other.function = Constant;
                    }
                    if (Grounded)
                    {
                        mode = Voltage;
                    }
                }
                function = value.Name;
            }
        }

        public IDescriptorSet Functions
        {
            get { return Grounded ? Set(Constant) : Set(Primary, Secondary, Constant); }
        }

        private void Rename(string name, string old)
        {
            ChannelAssignment other = configuration.Find(x => x != this && (x.vName == name || x.iName == name));
            if (other != null)
            {
                if (other.vName == name)
                {
                    other.vName = old;
                }
                else
                {
                    other.iName = old;
                }
            }
        }

        private static DescriptorSet Set(params string[] names)
        {
            DescriptorSet set = new DescriptorSet();
            foreach (string name in names)
            {
                set.Add(new Descriptor(name));
            }
            return set;
        }
    }
}
