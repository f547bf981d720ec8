using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuPulseChannelSetting
    {
        /// <summary>
        /// Each settable value has a plural companion listing its choices.
        /// </summary>
        IQualifiedDouble PulseBase { get; set; }
        IQualifiedDouble[] PulseBases { get; }
        IQualifiedDouble Duration { get; set; }
        IQualifiedDouble[] Durations { get; }
        IQualifiedDouble PulseDelay { get; set; }
        IQualifiedDouble[] PulseDelays { get; }
    }
}
