using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuMonitorCommonSetting
    {
        /// <summary>
        /// Read-only here; ISmuPulseCommonSetting makes ApertureTime settable.
        /// </summary>
        IQualifiedDouble ApertureTime { get; }
        IQualifiedDouble ActualApertureDelay { get; }
        ISmuDirectSampling DirectSampling { get; }
    }
}
