using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuPrimarySweepCommonSetting
    {
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        IQualifiedDouble StepCount { get; set; }
        IQualifiedDouble[] StepCounts { get; }
        IQualifiedDouble InterlacingCount { get; set; }
        IQualifiedDouble[] InterlacingCounts { get; }
        /// <summary>
        /// A descriptor named after a SweepPolarity value in upper case (NORMAL or REVERSED).
        /// </summary>
        IDescriptor Polarity { get; set; }
        IQualifiedDouble HoldTime { get; set; }
        IQualifiedDouble[] HoldTimes { get; }
    }
}
