using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuBiasChannelSetting
    {
        /// <summary>
        /// Each settable value has a plural companion listing the values it may take.
        /// </summary>
        IQualifiedDouble Source { get; set; }
        IQualifiedDouble[] Sources { get; }
        IQualifiedDouble Compliance { get; set; }
        IQualifiedDouble[] Compliances { get; }
        IQualifiedDouble OutputVoltageComparison { get; set; }
        IQualifiedDouble[] OutputVoltageComparisons { get; }
    }
}
