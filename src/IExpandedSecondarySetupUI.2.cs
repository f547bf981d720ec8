using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IExpandedSecondarySetupUI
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
        INumericTextFieldCoordinator StartFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator StopFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator NoOfStepsFieldCoordinator { get; }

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
        INumericTextFieldCoordinator ComplianceFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator PwrCompFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator OutputVCompFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator StepFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator HoldTimeFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        IPolarityFieldCoordinator StartPolarity { get; }

        /// <summary>
        /// 
        /// </summary>
        IPolarityFieldCoordinator StopPolarity { get; }

        /// <summary>
        /// 
        /// </summary>
        void UpdateFields();
    }
}
