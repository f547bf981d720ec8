using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A text box for a string. Its coordinator shows the proxy's text and hands the typed text
    /// to the proxy on the Enter key or on leaving the field.
    /// </summary>
    public class TextBoxStringField : TextBox, IEditMenu
    {
        private StringTextFieldCoordinator coordinator;

        public TextBoxStringField()
        {
            this.AutoSize = false;
            this.coordinator = new StringTextFieldCoordinator(this);
        }

        public IStringTextFieldCoordinator Coordinator
        {
            get { return this.coordinator; }
        }
    }
}
