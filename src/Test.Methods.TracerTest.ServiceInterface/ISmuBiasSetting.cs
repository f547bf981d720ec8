using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuBiasSetting
    {
        int Count { get; }
        /// <summary>
        /// A channel is reached either by position or by the unit assigned to it.
        /// </summary>
        ISmuChannelSetting<ISmuBiasChannelSetting> this[int index] { get; }
        ISmuChannelSetting<ISmuBiasChannelSetting> this[IDescriptor unit] { get; }
        IDescriptorSet EnumerateUnits();
    }
}
