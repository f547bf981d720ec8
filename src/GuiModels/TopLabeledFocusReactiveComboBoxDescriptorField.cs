using System.Drawing;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A label on top of a focus-reactive descriptor combo field.
    /// </summary>
    public class TopLabeledFocusReactiveComboBoxDescriptorField : TopLabeledControl
    {
        private FocusReactiveIconicComboBoxDescriptorField focusReactiveField;

        public TopLabeledFocusReactiveComboBoxDescriptorField()
            : this(new FocusReactiveIconicComboBoxDescriptorField())
        {
        }

        private TopLabeledFocusReactiveComboBoxDescriptorField(FocusReactiveIconicComboBoxDescriptorField focusReactiveField)
            : base(focusReactiveField)
        {
            this.focusReactiveField = focusReactiveField;
        }

        public FocusReactiveIconicComboBoxDescriptorField FocusReactiveField
        {
            get { return this.focusReactiveField; }
        }

        public ComboBoxDescriptorField Field
        {
            get { return this.focusReactiveField.FocusedField; }
        }

        /// <summary>The size of the field while it is edited; the label shown otherwise takes its width.</summary>
        public Size FieldSize
        {
            get { return this.focusReactiveField.FocusedField.Size; }
            set
            {
                this.focusReactiveField.FocusedField.Size = value;
                this.focusReactiveField.UnfocusedLabel.Width = value.Width;
            }
        }
    }
}
