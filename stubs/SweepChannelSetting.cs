// Stands in for the instrument's setting of a sweeping channel (primary or secondary sweep).
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// Start, stop, compliance and power compliance of a channel that sweeps; the step follows
    /// from the step count of its sweep. Values are in the forced quantity of the channel's mode
    /// and are clamped to the channel's limits and polarity limitation.
    /// </summary>
    internal class SweepChannelSetting : ISmuPrimarySweepChannelSetting, ISmuSecondarySweepChannelSetting, IPolarityFilter
    {
        private readonly ChannelAssignment channel;
        private readonly bool primary;
        private IQualifiedDouble start, stop, compliance, powerCompliance;
        private LimitationByPolarity limitation;

        public SweepChannelSetting(ChannelAssignment channel, bool primary)
        {
            this.channel = channel;
            this.primary = primary;
            Reset();
        }

        /// <summary>The defaults of the channel's forced quantity.</summary>
        public void Reset()
        {
            bool current = channel.ForcesCurrent;
            start = channel.Forced(0);
            stop = channel.Forced(current ? 1e-3 : primary ? 3 : 2);
            compliance = channel.Limit(current ? 10 : 0.1);
            powerCompliance = Quantities.Make(double.NaN, Quantities.PowerResolution, 0, 2);
        }

        public IQualifiedDouble Start
        {
            get { return start; }
            set { start = channel.Forced(Quantities.Of(value, start.Value), limitation); }
        }

        public IQualifiedDouble[] Starts
        {
            get { return channel.ForcedCandidates; }
        }

        public IQualifiedDouble Stop
        {
            get { return stop; }
            set { stop = channel.Forced(Quantities.Of(value, stop.Value), limitation); }
        }

        public IQualifiedDouble[] Stops
        {
            get { return channel.ForcedCandidates; }
        }

        public IQualifiedDouble Step
        {
            get
            {
                int n = StepCount;
                return channel.Forced(n > 1 ? (stop.Value - start.Value) / (n - 1) : 0);
            }
        }

        public IQualifiedDouble Compliance
        {
            get { return compliance; }
            set { compliance = channel.Limit(Quantities.Of(value, compliance.Value)); }
        }

        public IQualifiedDouble[] Compliances
        {
            get { return channel.LimitCandidates; }
        }

        /// <summary>NaN switches the power compliance off.</summary>
        public IQualifiedDouble PowerCompliance
        {
            get { return powerCompliance; }
            set { powerCompliance = Quantities.Make(value == null ? double.NaN : value.Value, Quantities.PowerResolution, 1e-3, 2); }
        }

        public IQualifiedDouble[] PowerCompliances
        {
            get { return Quantities.List(Quantities.PowerResolution, double.NaN, 0.01, 0.1, 0.5, 1, 2); }
        }

        /// <summary>The channels offer no output voltage comparison.</summary>
        public IQualifiedDouble OutputVoltageComparison
        {
            get { return Quantities.Make(double.NaN, 0, 0, 0); }
            set { }
        }

        public IQualifiedDouble[] OutputVoltageComparisons
        {
            get { return new IQualifiedDouble[0]; }
        }

        public LimitationByPolarity LimitationByPolarity
        {
            get { return limitation; }
            set
            {
                limitation = value;
                start = channel.Forced(start.Value, limitation);
                stop = channel.Forced(stop.Value, limitation);
            }
        }

        public int StepCount
        {
            get { return (int)(primary ? channel.Tracer.PrimaryCommon.StepCount : channel.Tracer.SecondaryCommon.StepCount).Value; }
        }

        /// <summary>The forced value at a point of the sweep from start to stop.</summary>
        public double At(int index, int count)
        {
            return count > 1 ? start.Value + (stop.Value - start.Value) * index / (count - 1) : start.Value;
        }
    }
}
