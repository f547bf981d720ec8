using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ICollapsedSecondarySetupUI
    {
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
