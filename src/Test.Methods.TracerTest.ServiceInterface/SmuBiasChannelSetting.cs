using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A copy of the values and candidate lists of a setting, taken when it is constructed;
    /// the caller refreshes single values from the live setting after writing to it.
    /// </summary>
    public class SmuBiasChannelSetting : ISmuBiasChannelSetting
    {
        public SmuBiasChannelSetting(ISmuBiasChannelSetting source)
        {
            Source = source.Source;
            Sources = source.Sources;
            Compliance = source.Compliance;
            Compliances = source.Compliances;
            OutputVoltageComparison = source.OutputVoltageComparison;
            OutputVoltageComparisons = source.OutputVoltageComparisons;
        }

        public IQualifiedDouble Source { get; set; }

        public IQualifiedDouble[] Sources { get; private set; }

        public IQualifiedDouble Compliance { get; set; }

        public IQualifiedDouble[] Compliances { get; private set; }

        public IQualifiedDouble OutputVoltageComparison { get; set; }

        public IQualifiedDouble[] OutputVoltageComparisons { get; private set; }
    }
}
