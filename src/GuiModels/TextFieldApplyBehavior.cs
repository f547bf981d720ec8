namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// When a text field hands its typed text to its proxy.
    /// </summary>
    public enum TextFieldApplyBehavior
    {
        /// <summary>The Enter key (or the keypad's Enter) applies, and so does leaving the field.</summary>
        OnEnterKeyOrLeave,
        /// <summary>Only leaving the field applies; the Enter key does not.</summary>
        ApplyOnLeave,
        /// <summary>Only the Enter key (or the keypad's Enter) applies; leaving the field drops the typed text.</summary>
        OnApplyButtonPressed
    }
}
