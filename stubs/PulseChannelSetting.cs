// Stands in for the instrument's pulse setting of a channel (base, width, delay).
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The pulse of a channel in a pulsed mode: the output rests at the base and takes the forced
    /// value for the width, starting the delay after the period begins.
    /// </summary>
    internal class PulseChannelSetting : ISmuPulseChannelSetting
    {
        private readonly ChannelAssignment channel;
        private IQualifiedDouble pulseBase, duration, delay;

        public PulseChannelSetting(ChannelAssignment channel)
        {
            this.channel = channel;
            Reset();
        }

        public void Reset()
        {
            pulseBase = channel.Forced(0);
            duration = Quantities.Make(1e-3, Quantities.TimeResolution, 1e-5, 0.5);
            delay = Quantities.Make(0, Quantities.TimeResolution, 0, 0.5);
        }

        public IQualifiedDouble PulseBase
        {
            get { return pulseBase; }
            set { pulseBase = channel.Forced(Quantities.Of(value, pulseBase.Value)); }
        }

        public IQualifiedDouble[] PulseBases
        {
            get { return channel.ForcedCandidates; }
        }

        /// <summary>The width, at most the pulse period less the delay.</summary>
        public IQualifiedDouble Duration
        {
            get { return duration; }
            set { duration = Quantities.Make(Quantities.Of(value, duration.Value), Quantities.TimeResolution, 1e-5, Period - delay.Value); }
        }

        public IQualifiedDouble[] Durations
        {
            get { return Quantities.List(Quantities.TimeResolution, 1e-4, 5e-4, 1e-3, 2e-3, 5e-3); }
        }

        public IQualifiedDouble PulseDelay
        {
            get { return delay; }
            set { delay = Quantities.Make(Quantities.Of(value, delay.Value), Quantities.TimeResolution, 0, Period - duration.Value); }
        }

        public IQualifiedDouble[] PulseDelays
        {
            get { return Quantities.List(Quantities.TimeResolution, 0, 1e-4, 1e-3); }
        }

        private double Period
        {
            get { return channel.Tracer.CommonSetting.PulseCommon.PulsePeriod.Value; }
        }
    }
}
