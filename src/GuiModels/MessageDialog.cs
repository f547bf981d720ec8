using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Reports an exception in a modal error dialog titled with the exception's type name. It
    /// keeps no window of its own, so it may be called from any thread; the dialog then runs its
    /// own message loop on that thread.
    /// </summary>
    public class MessageDialog : IMessenger
    {
        public void Notify(Exception exception)
        {
            MessageBox.Show(exception.Message, exception.GetType().Name,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
