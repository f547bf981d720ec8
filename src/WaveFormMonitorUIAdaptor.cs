/*
 * Wraps a tool strip button as a tool-dialog launcher and gives the button the waveform monitor
 * image key.
 */
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class WaveformMonitorUIAdaptor : ToolDialogLauncherUIAdaptor
    {
        public WaveformMonitorUIAdaptor(ToolStripButton button)
            : base(button)
        {
            this.button.ImageKey = "WaveformMonitor";
        }
    }
}
