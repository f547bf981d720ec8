using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A copy of the values and candidate lists of a setting, taken when it is constructed;
    /// the caller refreshes single values from the live setting after writing to it.
    /// </summary>
    public class SmuPulseChannelSetting : ISmuPulseChannelSetting
    {
        public SmuPulseChannelSetting(ISmuPulseChannelSetting source)
        {
            PulseBase = source.PulseBase;
            PulseBases = source.PulseBases;
            Duration = source.Duration;
            Durations = source.Durations;
            PulseDelay = source.PulseDelay;
            PulseDelays = source.PulseDelays;
        }

        public IQualifiedDouble PulseBase { get; set; }

        public IQualifiedDouble[] PulseBases { get; private set; }

        public IQualifiedDouble Duration { get; set; }

        public IQualifiedDouble[] Durations { get; set; }

        public IQualifiedDouble PulseDelay { get; set; }

        public IQualifiedDouble[] PulseDelays { get; private set; }
    }
}
