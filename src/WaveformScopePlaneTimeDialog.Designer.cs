using Agilent.B1500.GuiModels;
namespace Agilent.B1500.Test.Operation.TracerTest
{
   partial class WaveformScopePlaneTimeDialog
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.boundary = new WaveformScopePlaneTimeUI();
         this.SuspendLayout();
         // 
         // boundary
         // 
         this.boundary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.boundary.Location = new System.Drawing.Point(0, 0);
         this.boundary.Name = "boundary";
         this.boundary.Size = new System.Drawing.Size(124, 108);
         this.boundary.TabIndex = 0;
         // 
         // WaveformScopePlaneTimeDialog
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.ClientSize = new System.Drawing.Size(124, 111);
         this.Controls.Add(this.boundary);
         this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "WaveformScopePlaneTimeDialog";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.ResumeLayout(false);
      }

      #region Components.

      private WaveformScopePlaneTimeUI boundary;

      #endregion Components.
   }
}
