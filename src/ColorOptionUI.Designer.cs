using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   partial class ColorOptionUI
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
         this.baseArea = new System.Windows.Forms.FlowLayoutPanel();
         this.title = new System.Windows.Forms.Label();
         this.colorOption = new System.Windows.Forms.PictureBox();
         this.baseArea.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.colorOption)).BeginInit();
         this.SuspendLayout();
         // 
         // baseArea
         // 
         this.baseArea.Controls.Add(this.title);
         this.baseArea.Controls.Add(this.colorOption);
         this.baseArea.Dock = System.Windows.Forms.DockStyle.Fill;
         this.baseArea.Location = new System.Drawing.Point(0, 0);
         this.baseArea.Name = "baseArea";
         this.baseArea.Size = new System.Drawing.Size(144, 28);
         this.baseArea.TabIndex = 0;
         // 
         // title
         // 
         this.title.Location = new System.Drawing.Point(3, 3);
         this.title.Margin = new System.Windows.Forms.Padding(3);
         this.title.Name = "title";
         this.title.Size = new System.Drawing.Size(100, 22);
         this.title.TabIndex = 0;
         this.title.Text = "***************";
         this.title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // colorOption
         // 
         this.colorOption.BackColor = System.Drawing.SystemColors.ControlDark;
         this.colorOption.Location = new System.Drawing.Point(109, 3);
         this.colorOption.Name = "colorOption";
         this.colorOption.Size = new System.Drawing.Size(32, 22);
         this.colorOption.TabIndex = 1;
         this.colorOption.TabStop = false;
         this.colorOption.Click += new System.EventHandler(this.SelectColor);
         // 
         // ColorOptionUI
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.baseArea);
         this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "ColorOptionUI";
         this.Size = new System.Drawing.Size(144, 28);
         this.baseArea.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.colorOption)).EndInit();
         this.ResumeLayout(false);
      }

      #region Components.

      private System.Windows.Forms.FlowLayoutPanel baseArea;
      private System.Windows.Forms.Label title;
      private System.Windows.Forms.PictureBox colorOption;

      #endregion Components.
   }
}
