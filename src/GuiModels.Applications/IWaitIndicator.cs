using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// A modal "please wait" window. ShowDialog blocks the calling (UI) thread until End is
    /// called, from any thread, also when End comes before the window has appeared.
    /// </summary>
    public interface IWaitIndicator
    {
        DialogResult ShowDialog();

        void End();
    }
}
