using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Shows each notification in a message box. While Enabled is false the notifications are
    /// dropped; it starts true.
    /// </summary>
    public class DefaultMessenger : IMessenger
    {
        private bool enabled = true;

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Shows the exception's message.
        /// </summary>
        public void Notify(Exception exception)
        {
            this.Notify(exception.Message);
        }

        public void Notify(string message)
        {
            if (this.enabled)
            {
                MessageBox.Show(message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
