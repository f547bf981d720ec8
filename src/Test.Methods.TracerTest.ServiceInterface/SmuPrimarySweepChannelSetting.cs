using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A copy of the values and candidate lists of a setting, taken when it is constructed;
    /// the caller refreshes single values from the live setting after writing to it.
    /// </summary>
    public class SmuPrimarySweepChannelSetting : ISmuPrimarySweepChannelSetting
    {
        public SmuPrimarySweepChannelSetting(ISmuPrimarySweepChannelSetting source)
        {
            Start = source.Start;
            Starts = source.Starts;
            Stop = source.Stop;
            Stops = source.Stops;
            Step = source.Step;
            Compliance = source.Compliance;
            Compliances = source.Compliances;
            PowerCompliance = source.PowerCompliance;
            PowerCompliances = source.PowerCompliances;
            OutputVoltageComparison = source.OutputVoltageComparison;
            OutputVoltageComparisons = source.OutputVoltageComparisons;
        }

        public IQualifiedDouble Start { get; set; }

        public IQualifiedDouble[] Starts { get; private set; }

        public IQualifiedDouble Stop { get; set; }

        public IQualifiedDouble[] Stops { get; private set; }

        public IQualifiedDouble Step { get; set; }

        public IQualifiedDouble Compliance { get; set; }

        public IQualifiedDouble[] Compliances { get; private set; }

        public IQualifiedDouble PowerCompliance { get; set; }

        public IQualifiedDouble[] PowerCompliances { get; private set; }

        public IQualifiedDouble OutputVoltageComparison { get; set; }

        public IQualifiedDouble[] OutputVoltageComparisons { get; private set; }
    }
}
