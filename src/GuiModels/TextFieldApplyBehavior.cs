namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Whether leaving a text field hands its typed text to its proxy; the Enter key (or the
    /// keypad's Enter) applies in every text field.
    /// </summary>
    public enum TextFieldApplyBehavior
    {
        /// <summary>The Enter key (or the keypad's Enter) applies, and so does leaving the field.</summary>
        OnEnterKeyOrLeave,
        /// <summary>Leaving the field applies, and so does the Enter key (or the keypad's Enter).</summary>
        ApplyOnLeave,
        /// <summary>Only the Enter key (or the keypad's Enter) applies; leaving the field drops the typed text.</summary>
        OnApplyButtonPressed
    }
}
