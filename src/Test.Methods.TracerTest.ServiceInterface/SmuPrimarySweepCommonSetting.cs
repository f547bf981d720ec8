using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A copy of the values and candidate lists of a setting, taken when it is constructed;
    /// the caller refreshes single values from the live setting after writing to it.
    /// </summary>
    public class SmuPrimarySweepCommonSetting : ISmuPrimarySweepCommonSetting
    {
        public SmuPrimarySweepCommonSetting(ISmuPrimarySweepCommonSetting source)
        {
            Mode = source.Mode;
            Modes = source.Modes;
            StepCount = source.StepCount;
            StepCounts = source.StepCounts;
            InterlacingCount = source.InterlacingCount;
            InterlacingCounts = source.InterlacingCounts;
            Polarity = source.Polarity;
            HoldTime = source.HoldTime;
            HoldTimes = source.HoldTimes;
        }

        public IDescriptor Mode { get; set; }

        public IDescriptorSet Modes { get; private set; }

        public IQualifiedDouble StepCount { get; set; }

        public IQualifiedDouble[] StepCounts { get; private set; }

        public IQualifiedDouble InterlacingCount { get; set; }

        public IQualifiedDouble[] InterlacingCounts { get; private set; }

        public IDescriptor Polarity { get; set; }

        public IQualifiedDouble HoldTime { get; set; }

        public IQualifiedDouble[] HoldTimes { get; private set; }
    }
}
