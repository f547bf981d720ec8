using Agilent.B1500.GuiModels;
namespace Agilent.B1500.Test.Operation.TracerTest
{
   partial class WaveformScopePlaneTimeUI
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
         this.components = new System.ComponentModel.Container();
         this.baseArea = new System.Windows.Forms.FlowLayoutPanel();
         this.checkBoxAutoScale = new System.Windows.Forms.CheckBox();
         this.norm = new TopLabeledFocusReactiveTextBoxNumericField();
         this.offset = new TopLabeledFocusReactiveTextBoxNumericField();
         this.baseArea.SuspendLayout();
         this.SuspendLayout();
         // 
         // baseArea
         // 
         this.baseArea.Controls.Add(this.checkBoxAutoScale);
         this.baseArea.Controls.Add(this.norm);
         this.baseArea.Controls.Add(this.offset);
         this.baseArea.Location = new System.Drawing.Point(0, 0);
         this.baseArea.Name = "baseArea";
         this.baseArea.Size = new System.Drawing.Size(122, 108);
         this.baseArea.TabIndex = 0;
         // 
         // checkBoxAutoScale
         // 
         this.checkBoxAutoScale.AutoSize = true;
         this.checkBoxAutoScale.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.checkBoxAutoScale.Location = new System.Drawing.Point(3, 3);
         this.checkBoxAutoScale.Name = "checkBoxAutoScale";
         this.checkBoxAutoScale.Size = new System.Drawing.Size(86, 17);
         this.checkBoxAutoScale.TabIndex = 2;
         this.checkBoxAutoScale.Text = "Auto Scale";
         this.checkBoxAutoScale.UseVisualStyleBackColor = true;
         this.checkBoxAutoScale.CheckedChanged += new System.EventHandler(this.checkBoxAutoScale_CheckedChanged);
         // 
         // norm
         // 
         this.norm.AutoSize = true;
         this.norm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.norm.FieldIndent = 21;
         this.norm.FieldSize = new System.Drawing.Size(92, 28);
         this.norm.FocusReactiveField.AutoSize = true;
         this.norm.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.norm.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.OnEnterKeyOrLeave;
         this.norm.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.norm.FocusReactiveField.FocusedField.Enabled = true;
         this.norm.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.norm.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
         this.norm.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
         this.norm.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
         this.norm.FocusReactiveField.FocusedField.ReadOnly = false;
         this.norm.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
         this.norm.FocusReactiveField.FocusedField.TabIndex = 1;
         this.norm.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
         this.norm.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.norm.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
         this.norm.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
         this.norm.FocusReactiveField.Name = "field";
         this.norm.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
         this.norm.FocusReactiveField.TabIndex = 1;
         this.norm.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
         this.norm.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.norm.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
         this.norm.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
         this.norm.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
         this.norm.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
         this.norm.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
         this.norm.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
         this.norm.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.norm.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
         this.norm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.norm.Indent = 3;
         this.norm.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.norm.LabelSize = new System.Drawing.Size(116, 16);
         this.norm.LabelText = "s/div.";
         this.norm.LabelTextAlign = System.Drawing.ContentAlignment.TopLeft;
         this.norm.Location = new System.Drawing.Point(3, 26);
         this.norm.Name = "norm";
         this.norm.Size = new System.Drawing.Size(119, 32);
         this.norm.TabIndex = 0;
         // 
         // offset
         // 
         this.offset.AutoSize = true;
         this.offset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.offset.FieldIndent = 21;
         this.offset.FieldSize = new System.Drawing.Size(92, 28);
         this.offset.FocusReactiveField.AutoSize = true;
         this.offset.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.offset.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.OnEnterKeyOrLeave;
         this.offset.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.offset.FocusReactiveField.FocusedField.Enabled = true;
         this.offset.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.offset.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
         this.offset.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
         this.offset.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
         this.offset.FocusReactiveField.FocusedField.ReadOnly = false;
         this.offset.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
         this.offset.FocusReactiveField.FocusedField.TabIndex = 1;
         this.offset.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
         this.offset.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.offset.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
         this.offset.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
         this.offset.FocusReactiveField.Name = "field";
         this.offset.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
         this.offset.FocusReactiveField.TabIndex = 1;
         this.offset.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
         this.offset.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.offset.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
         this.offset.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
         this.offset.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
         this.offset.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
         this.offset.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
         this.offset.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
         this.offset.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.offset.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
         this.offset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.offset.Indent = 3;
         this.offset.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.offset.LabelSize = new System.Drawing.Size(116, 16);
         this.offset.LabelText = "Time Origin [s]";
         this.offset.LabelTextAlign = System.Drawing.ContentAlignment.TopLeft;
         this.offset.Location = new System.Drawing.Point(3, 64);
         this.offset.Name = "offset";
         this.offset.Size = new System.Drawing.Size(119, 32);
         this.offset.TabIndex = 1;
         // 
         // WaveformScopePlaneTimeUI
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.baseArea);
         this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "WaveformScopePlaneTimeUI";
         this.Size = new System.Drawing.Size(122, 108);
         this.baseArea.ResumeLayout(false);
         this.baseArea.PerformLayout();
         this.ResumeLayout(false);
      }

      #region Components.

      private System.Windows.Forms.FlowLayoutPanel baseArea;
      private TopLabeledFocusReactiveTextBoxNumericField norm;
      private TopLabeledFocusReactiveTextBoxNumericField offset;
      private System.Windows.Forms.CheckBox checkBoxAutoScale;

      #endregion Components.
   }
}
