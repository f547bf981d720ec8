using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A copy of the values and candidate lists of a setting, taken when it is constructed;
    /// the caller refreshes single values from the live setting after writing to it.
    /// </summary>
    public class SmuSecondarySweepCommonSetting : ISmuSecondarySweepCommonSetting
    {
        public SmuSecondarySweepCommonSetting(ISmuSecondarySweepCommonSetting source)
        {
            StepCount = source.StepCount;
            StepCounts = source.StepCounts;
            HoldTime = source.HoldTime;
            HoldTimes = source.HoldTimes;
        }

        public IQualifiedDouble StepCount { get; set; }

        public IQualifiedDouble[] StepCounts { get; private set; }

        public IQualifiedDouble HoldTime { get; set; }

        public IQualifiedDouble[] HoldTimes { get; private set; }
    }
}
