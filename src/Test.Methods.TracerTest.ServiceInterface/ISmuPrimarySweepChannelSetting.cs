using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuPrimarySweepChannelSetting
    {
        /// <summary>
        /// Each settable value has a plural companion listing its choices; Step has none, being
        /// read-only.
        /// </summary>
        IQualifiedDouble Start { get; set; }
        IQualifiedDouble[] Starts { get; }
        IQualifiedDouble Stop { get; set; }
        IQualifiedDouble[] Stops { get; }
        /// <summary>
        /// Derived from start, stop and the step count.
        /// </summary>
        IQualifiedDouble Step { get; }
        IQualifiedDouble Compliance { get; set; }
        IQualifiedDouble[] Compliances { get; }
        IQualifiedDouble PowerCompliance { get; set; }
        IQualifiedDouble[] PowerCompliances { get; }
        IQualifiedDouble OutputVoltageComparison { get; set; }
        IQualifiedDouble[] OutputVoltageComparisons { get; }
    }
}
