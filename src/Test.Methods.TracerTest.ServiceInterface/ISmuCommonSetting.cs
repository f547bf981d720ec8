namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuCommonSetting
    {
        /// <summary>
        /// Chooses whether the timing comes from Pulse or from Step.
        /// </summary>
        bool Pulsed { get; }
        ISmuPulseCommonSetting Pulse { get; }
        ISmuStepCommonSetting Step { get; }
        bool? AcquireAllData { get; set; }
    }
}
