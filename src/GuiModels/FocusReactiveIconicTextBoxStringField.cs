namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A string text field shown as an iconic label while it has no focus.
    /// </summary>
    public class FocusReactiveIconicTextBoxStringField : FocusReactiveControl
    {
        private TextBoxStringField focusedField;

        public FocusReactiveIconicTextBoxStringField()
            : this(new TextBoxStringField())
        {
        }

        private FocusReactiveIconicTextBoxStringField(TextBoxStringField focusedField)
            : base(focusedField)
        {
            this.focusedField = focusedField;
        }

        public TextBoxStringField FocusedField
        {
            get { return this.focusedField; }
        }
    }
}
