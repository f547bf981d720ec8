using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuPulseCommonSetting : ISmuMonitorCommonSetting
    {
        IQualifiedDouble PulsePeriod { get; set; }
        IQualifiedDouble[] PulsePeriods { get; }
        /// <summary>
        /// Hides the read-only base ApertureTime so it can be set here.
        /// </summary>
        new IQualifiedDouble ApertureTime { get; set; }
        IQualifiedDouble[] ApertureTimes { get; }
        IQualifiedDouble ApertureDelay { get; set; }
        IQualifiedDouble[] ApertureDelays { get; }
    }
}
