namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuPrimarySweepSetting
    {
        /// <summary>
        /// One swept channel plus the settings the sweep shares.
        /// </summary>
        ISmuChannelSetting<ISmuPrimarySweepChannelSetting> Channel { get; }
        ISmuPrimarySweepCommonSetting Common { get; }
    }
}
