using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuStepCommonSetting
    {
        /// <summary>
        /// This timing applies when ISmuCommonSetting.Pulsed is false.
        /// </summary>
        IQualifiedDouble StepTime { get; set; }
        IQualifiedDouble[] StepTimes { get; }
        IQualifiedDouble ApertureTime { get; set; }
        IQualifiedDouble[] ApertureTimes { get; }
        IQualifiedDouble ApertureDelay { get; set; }
        IQualifiedDouble[] ApertureDelays { get; }
    }
}
