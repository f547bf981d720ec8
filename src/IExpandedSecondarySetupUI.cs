/*
 * Declares the contract the expanded setup control is used through: the pulsed switch, V
 * compliance visibility, one coordinator per field, and calls that assert value changes on all
 * fields and set the edit menu for an account state.
 */
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IExpandedSetupUI
    {
        bool Pulsed { get; set; }
        bool OutputVCompOperable { get; set; }
        INumericTextFieldCoordinator StartFieldCoordinator { get; }
        INumericTextFieldCoordinator StopFieldCoordinator { get; }
        INumericTextFieldCoordinator NoOfStepsFieldCoordinator { get; }
        INumericTextFieldCoordinator StepFieldCoordinator { get; }
        INumericTextFieldCoordinator PulseBaseFieldCoordinator { get; }
        INumericTextFieldCoordinator PulseWidthFieldCoordinator { get; }
        INumericTextFieldCoordinator PulseDelayFieldCoordinator { get; }
        INumericTextFieldCoordinator ComplianceFieldCoordinator { get; }
        INumericTextFieldCoordinator PwrCompFieldCoordinator { get; }
        INumericTextFieldCoordinator OutputVCompFieldCoordinator { get; }
        INumericTextFieldCoordinator HoldTimeFieldCoordinator { get; }
        IPolarityFieldCoordinator StartPolarity { get; }
        IPolarityFieldCoordinator StopPolarity { get; }
        void UpdateFields();
        void SetEditMenu(MenuStateList.UserAccountState userState);

    }
    /// <summary>
    /// Adds ISecondarySetupUI to that contract and declares no members of its own.
    /// FocusReactiveExpandedSecondarySetupUI implements it.
    /// </summary>
    public interface IExpandedSecondarySetupUI : IExpandedSetupUI, ISecondarySetupUI
    {
    }
}
