/*
 * Groups the data-option, mapping-traits and common setup panels into one sampling view that
 * supports itemizing and messaging.
 */
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformSamplingUI : IItemizing, IMessaging
    {
        IWaveformSamplingDataOptionUI DataOption { get; }
        IWaveformScopeMappingTraitsUI DataTraits { get; }
        IWaveformMonitorCommonSetupUI Common { get; }
    }
}
