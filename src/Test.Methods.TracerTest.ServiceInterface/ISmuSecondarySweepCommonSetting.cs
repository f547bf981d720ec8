using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuSecondarySweepCommonSetting
    {
        /// <summary>
        /// Unlike the primary sweep, it has no mode, interlacing or polarity.
        /// </summary>
        IQualifiedDouble StepCount { get; set; }
        IQualifiedDouble[] StepCounts { get; }
        IQualifiedDouble HoldTime { get; set; }
        IQualifiedDouble[] HoldTimes { get; }
    }
}
