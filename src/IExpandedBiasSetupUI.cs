using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IExpandedBiasChannelSetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool Pulsed { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool OutputVCompOperable { get; set; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator PulseBaseFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator PulseWidthFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator PulseDelayFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator SourceFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator ComplianceFieldCoordinator { get; }


        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator OutputVCompFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        IPolarityFieldCoordinator SourcePolarity { get; }

        /// <summary>
        /// 
        /// </summary>
        void UpdateFields();
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IExpandedBiasSetupUI : IExpandedBiasChannelSetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        IDescriptorFieldCoordinator UnitFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        void UpdateFields();
    }
}
