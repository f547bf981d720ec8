/*
 * Adapts a toolbar button to ITraceCaptureUI. It sets the button's image key and forwards the
 * explicitly implemented Capturing event straight to the button's Click event.
 */
using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class TraceCaptureUIAdaptor : ITraceCaptureUI {
    private readonly ToolStripButton button;

    public TraceCaptureUIAdaptor(ToolStripButton button) {
      this.button = Typesafe.ThrowForNull(button);
      this.button.ImageKey = "TraceCapture";
    }

    /// <summary>
    /// Handlers are attached to Click itself, so they receive the button as sender.
    /// </summary>
    event EventHandler ITraceCaptureUI.Capturing {
      add { this.button.Click += value; }
      remove { this.button.Click -= value; }
    }
  }
}
