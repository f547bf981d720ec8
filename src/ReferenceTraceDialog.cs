/*
 * A fixed tool-window form that hosts one ReferenceTraceUI filling its client area, and hands it
 * to callers only through the IReferenceTraceUI interface.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class ReferenceTraceDialog : AutoForm {
    private IContainer components;
    private ReferenceTraceUI referenceTrace;

    public ReferenceTraceDialog() {
      this.InitializeComponent();
    }

    public IReferenceTraceUI ReferenceTrace {
      get { return this.referenceTrace; }
    }

    /// <summary>
    /// The designer container is disposed only on an explicit Dispose, not from the finalizer; the
    /// base form then disposes the hosted control.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.referenceTrace = new ReferenceTraceUI();
      base.SuspendLayout();
      this.referenceTrace.AutoSize = true;
      this.referenceTrace.Dock = DockStyle.Fill;
      this.referenceTrace.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.referenceTrace.Location = new Point(0, 0);
      this.referenceTrace.Name = "referenceTrace";
      this.referenceTrace.Size = new Size(0xd8, 0xce);
      this.referenceTrace.TabIndex = 0;
      base.AutoScaleMode = AutoScaleMode.Inherit;
      base.ClientSize = new Size(0xd8, 0xce);
      base.Controls.Add(this.referenceTrace);
      this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      base.MaximizeBox = false;
      base.MinimizeBox = false;
      base.Name = "ReferenceTraceDialog";
      base.ShowIcon = false;
      base.ShowInTaskbar = false;
      base.StartPosition = FormStartPosition.Manual;
      base.ResumeLayout(false);
      base.PerformLayout();
    }
  }
}
