namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuSecondarySweepSetting
    {
        /// <summary>
        /// One swept channel plus the settings the sweep shares.
        /// </summary>
        ISmuChannelSetting<ISmuSecondarySweepChannelSetting> Channel { get; }
        ISmuSecondarySweepCommonSetting Common { get; }
    }
}
