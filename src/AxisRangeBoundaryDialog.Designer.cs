using Agilent.B1500.GuiModels;
namespace Agilent.B1500.Test.Operation.TracerTest
{
   partial class AxisRangeBoundaryDialog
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
         this.boundary = new AxisRangeBoundaryUI();
         this.SuspendLayout();
         // 
         // boundary
         // 
         this.boundary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.boundary.Location = new System.Drawing.Point(0, 0);
         this.boundary.Name = "boundary";
         this.boundary.Size = new System.Drawing.Size(124, 50);
         this.boundary.TabIndex = 0;
         // 
         // AxisRangeBoundaryDialog
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.ClientSize = new System.Drawing.Size(124, 50);
         this.Controls.Add(this.boundary);
         this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AxisRangeBoundaryDialog";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.ResumeLayout(false);
      }

      #region Components.

      private AxisRangeBoundaryUI boundary;

      #endregion Components.
   }
}
