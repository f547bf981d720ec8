using System.Drawing;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A label on top of a focus-reactive numeric field.
    /// </summary>
    public class TopLabeledFocusReactiveTextBoxNumericField : TopLabeledControl
    {
        private FocusReactiveIconicTextBoxNumericField focusReactiveField;

        public TopLabeledFocusReactiveTextBoxNumericField()
            : this(new FocusReactiveIconicTextBoxNumericField())
        {
        }

        private TopLabeledFocusReactiveTextBoxNumericField(FocusReactiveIconicTextBoxNumericField focusReactiveField)
            : base(focusReactiveField)
        {
            this.focusReactiveField = focusReactiveField;
        }

        public FocusReactiveIconicTextBoxNumericField FocusReactiveField
        {
            get { return this.focusReactiveField; }
        }

        public TextBoxNumericField Field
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
