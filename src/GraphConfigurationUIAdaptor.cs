/*
 * Toolbar button adaptor that shows the "GraphConfiguration" image and launches a dialog through
 * its base class.
 */
using System.Windows.Forms;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphConfigurationUIAdaptor : ToolDialogLauncherUIAdaptor
    {
        public GraphConfigurationUIAdaptor(ToolStripButton button) : base(button)
        {
            this.button.ImageKey = "GraphConfiguration";
        }
    }
}
