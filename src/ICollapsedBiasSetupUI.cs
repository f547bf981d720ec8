using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ICollapsedBiasChannelSetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool Pulsed { get; set; }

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
        IPolarityFieldCoordinator SourcePolarity { get; }

        /// <summary>
        /// 
        /// </summary>
        void UpdateFields();
    }

    /// <summary>
    /// 
    /// </summary>
    public interface ICollapsedBiasSetupUI : ICollapsedBiasChannelSetupUI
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
