using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Base of the tool windows shown modeless beside, and owned by, the window they work for. The
    /// derived windows set their tool-window look (border, no taskbar button, manual start
    /// position) in their designer code; the owner is given when they are shown, directly or
    /// through <see cref="AutoFormAggregation{TBase,TForm}"/>.
    /// </summary>
    public class AutoForm : Form
    {
    }
}
