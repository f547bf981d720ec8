/*
 * Reuses the base launcher behaviour for a toolbar button and only gives that button the
 * "ReferenceTrace" image key.
 */
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class ReferenceTraceUIAdaptor : ToolDialogLauncherUIAdaptor {
    public ReferenceTraceUIAdaptor(ToolStripButton button) : base(button) {
      this.button.ImageKey = "ReferenceTrace";
    }
  }
}
