using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuDirectSamplingCommonSetting
    {
        /// <summary>
        /// Each settable value has a plural companion listing its choices, such as Delays for
        /// Delay.
        /// </summary>
        IQualifiedDouble Delay { get; set; }
        IQualifiedDouble[] Delays { get; }
        IQualifiedDouble Duration { get; set; }
        IQualifiedDouble[] Durations { get; }
        IQualifiedDouble ArmingEventCount { get; set; }
        IQualifiedDouble[] ArmingEventCounts { get; }
        IQualifiedDouble ArmingStepCount { get; set; }
        IQualifiedDouble[] ArmingStepCounts { get; }
    }
}
