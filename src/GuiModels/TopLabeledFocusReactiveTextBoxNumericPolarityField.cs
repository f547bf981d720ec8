using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A label on top of a focus-reactive numeric field with a sign toggle in the indent left of
    /// the field; the toggle's coordinator joins it to a polarity proxy.
    /// </summary>
    public class TopLabeledFocusReactiveTextBoxNumericPolarityField : TopLabeledControl
    {
        private FocusReactiveIconicTextBoxNumericField focusReactiveField;
        private Button polarityButton;
        private PolarityFieldCoordinator polarityCoordinator;

        public TopLabeledFocusReactiveTextBoxNumericPolarityField()
            : this(new FocusReactiveIconicTextBoxNumericField())
        {
        }

        private TopLabeledFocusReactiveTextBoxNumericPolarityField(FocusReactiveIconicTextBoxNumericField focusReactiveField)
            : base(focusReactiveField)
        {
            this.focusReactiveField = focusReactiveField;
            this.polarityButton = new Button();
            this.polarityButton.Name = "polarity";
            this.polarityButton.FlatStyle = FlatStyle.Flat;
            this.polarityButton.FlatAppearance.BorderSize = 0;
            this.polarityButton.Margin = new Padding(0);
            this.polarityButton.Padding = new Padding(0);
            this.polarityButton.TabStop = false;
            this.Controls.Add(this.polarityButton);
            this.polarityCoordinator = new PolarityFieldCoordinator(this.polarityButton);
            this.Arrange();
        }

        public FocusReactiveIconicTextBoxNumericField FocusReactiveField
        {
            get { return this.focusReactiveField; }
        }

        public TextBoxNumericField Field
        {
            get { return this.focusReactiveField.FocusedField; }
        }

        public IPolarityFieldCoordinator PolarityCoordinator
        {
            get { return this.polarityCoordinator; }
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

        /// <summary>
        /// The toggle fills the room between Indent and FieldIndent beside the field's label.
        /// </summary>
        protected override void Arrange()
        {
            base.Arrange();
            if (this.polarityButton == null) return;
            this.polarityButton.Bounds = new Rectangle(this.Indent, this.LabelSize.Height, this.FieldIndent - this.Indent, this.focusReactiveField.UnfocusedLabel.Height);
        }
    }
}
