using Agilent.B1500.GuiModels;
namespace Agilent.B1500.Test.Operation.TracerTest
{
   partial class AxisRangeBoundaryUI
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
         this.boundary = new TopLabeledFocusReactiveTextBoxNumericField();
         this.baseArea.SuspendLayout();
         this.SuspendLayout();
         // 
         // baseArea
         // 
         this.baseArea.Controls.Add(this.boundary);
         this.baseArea.Location = new System.Drawing.Point(0, 0);
         this.baseArea.Name = "baseArea";
         this.baseArea.Size = new System.Drawing.Size(122, 46);
         this.baseArea.TabIndex = 0;
         // 
         // boundary
         // 
         this.boundary.AutoSize = true;
         this.boundary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.boundary.FieldIndent = 21;
         this.boundary.FieldSize = new System.Drawing.Size(92, 28);
         this.boundary.FocusReactiveField.AutoSize = true;
         this.boundary.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.boundary.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.OnEnterKeyOrLeave;
         this.boundary.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.boundary.FocusReactiveField.FocusedField.Enabled = true;
         this.boundary.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.boundary.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
         this.boundary.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
         this.boundary.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
         this.boundary.FocusReactiveField.FocusedField.ReadOnly = false;
         this.boundary.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
         this.boundary.FocusReactiveField.FocusedField.TabIndex = 1;
         this.boundary.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
         this.boundary.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.boundary.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
         this.boundary.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
         this.boundary.FocusReactiveField.Name = "field";
         this.boundary.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
         this.boundary.FocusReactiveField.TabIndex = 1;
         this.boundary.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
         this.boundary.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.boundary.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
         this.boundary.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
         this.boundary.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
         this.boundary.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
         this.boundary.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
         this.boundary.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
         this.boundary.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.boundary.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
         this.boundary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.boundary.Indent = 3;
         this.boundary.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.boundary.LabelSize = new System.Drawing.Size(116, 16);
         this.boundary.LabelText = "Label :";
         this.boundary.LabelTextAlign = System.Drawing.ContentAlignment.TopLeft;
         this.boundary.Location = new System.Drawing.Point(3, 3);
         this.boundary.Name = "boundary";
         this.boundary.Size = new System.Drawing.Size(116, 32);
         this.boundary.TabIndex = 0;
         // 
         // AxisRangeBoundaryUI
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.baseArea);
         this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "AxisRangeBoundaryUI";
         this.Size = new System.Drawing.Size(124, 50);
         this.baseArea.ResumeLayout(false);
         this.baseArea.PerformLayout();
         this.ResumeLayout(false);
      }

      #region Components.

      private System.Windows.Forms.FlowLayoutPanel baseArea;
      private TopLabeledFocusReactiveTextBoxNumericField boundary;

      #endregion Components.
   }
}
