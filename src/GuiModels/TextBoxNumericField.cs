using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A text box for a number with unit. Its coordinator shows the proxy's value, hands typed
    /// text to the proxy as ApplyBehavior says, and steps the value with the mouse wheel.
    /// </summary>
    public class TextBoxNumericField : TextBox, IEditMenu, ITextField
    {
        private NumericTextFieldCoordinator coordinator;
        private TextFieldApplyBehavior applyBehavior;
        private bool toggledNumericKeyPadButton;

        public TextBoxNumericField()
        {
            this.AutoSize = false;
            this.coordinator = new NumericTextFieldCoordinator(this);
        }

        public INumericTextFieldCoordinator Coordinator
        {
            get { return this.coordinator; }
        }

        public TextFieldApplyBehavior ApplyBehavior
        {
            get { return this.applyBehavior; }
            set { this.applyBehavior = value; }
        }

        /// <summary>
        /// When true, the keypad given to the coordinator is shown whenever this field gets focus.
        /// </summary>
        public bool ToggledNumericKeyPadButton
        {
            get { return this.toggledNumericKeyPadButton; }
            set { this.toggledNumericKeyPadButton = value; }
        }
    }
}
