namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A descriptor combo field shown as an iconic label while it has no focus.
    /// </summary>
    public class FocusReactiveIconicComboBoxDescriptorField : FocusReactiveControl
    {
        private ComboBoxDescriptorField focusedField;

        public FocusReactiveIconicComboBoxDescriptorField()
            : this(new ComboBoxDescriptorField())
        {
        }

        private FocusReactiveIconicComboBoxDescriptorField(ComboBoxDescriptorField focusedField)
            : base(focusedField)
        {
            this.focusedField = focusedField;
            focusedField.SelectedIndexChanged += delegate { this.UpdateLabelText(); };
        }

        public ComboBoxDescriptorField FocusedField
        {
            get { return this.focusedField; }
        }
    }
}
