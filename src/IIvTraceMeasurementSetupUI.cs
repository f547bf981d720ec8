using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IIvTraceCollapsedPrimarySetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        IDescriptorFieldCoordinator ModeFieldCoordinator { get; }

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
        INumericTextFieldCoordinator ComplianceFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        IPolarityFieldCoordinator StopPolarity { get; }

        /// <summary>
        /// 
        /// </summary>
        void UpdateFields();
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IIvTraceExpandedPrimarySetupUI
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
        IDescriptorFieldCoordinator ModeFieldCoordinator { get; }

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
        INumericTextFieldCoordinator StepFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator InterlacingFieldCoordinator { get; }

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
        IDescriptorFieldCoordinator PolarityFieldCoordinator { get; }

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

    /// <summary>
    /// 
    /// </summary>
    public interface IIvTraceMeasurementCommonSetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool Pulsed { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool MeasLabelFactor { set; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator PeriodTimeFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator MeasurementTimeFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator MeasurementDelayFieldCoordinator { get; }
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IIvTraceMeasurementIndividualSetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        IIvTraceCollapsedPrimarySetupUI IvTraceCollapsedPrimarySetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        IIvTraceExpandedPrimarySetupUI IvTraceExpandedPrimarySetupUI { get; }
        
        /// <summary>
        /// 
        /// </summary>
        ICollapsedSecondarySetupUI CollapsedSecondarySetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        IExpandedSecondarySetupUI ExpandedSecondarySetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        ICollapsedBiasSetupUI CollapsedBiasSetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        IExpandedBiasSetupUI ExpandedBiasSetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        bool PrimaryEnabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool SecondaryEnabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool BiasEnabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        void SuspendLayout();

        /// <summary>
        /// 
        /// </summary>
        void ResumeLayout();
    }
}
