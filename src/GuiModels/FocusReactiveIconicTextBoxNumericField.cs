namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A numeric text field shown as an iconic label while it has no focus.
    /// </summary>
    public class FocusReactiveIconicTextBoxNumericField : FocusReactiveControl
    {
        private TextBoxNumericField focusedField;

        public FocusReactiveIconicTextBoxNumericField()
            : this(new TextBoxNumericField())
        {
        }

        private FocusReactiveIconicTextBoxNumericField(TextBoxNumericField focusedField)
            : base(focusedField)
        {
            this.focusedField = focusedField;
        }

        public TextBoxNumericField FocusedField
        {
            get { return this.focusedField; }
        }
    }
}
