namespace Agilent.B1500.Test.Operation.TracerTest
{
	partial class FocusReactiveWaveformScopeMappingTraitsUI
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.basePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.checkBoxAutoScale = new System.Windows.Forms.CheckBox();
			this.norm = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
			this.offset = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
			this.waveformPen = new PenOptionUI();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.AutoSize = true;
			this.basePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basePanel.Controls.Add(this.checkBoxAutoScale);
			this.basePanel.Controls.Add(this.norm);
			this.basePanel.Controls.Add(this.offset);
			this.basePanel.Controls.Add(this.waveformPen);
			this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Margin = new System.Windows.Forms.Padding(0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(125, 116);
			this.basePanel.TabIndex = 0;
			// 
			// checkBoxAutoScale
			// 
			this.checkBoxAutoScale.AutoSize = true;
			this.checkBoxAutoScale.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.checkBoxAutoScale.Location = new System.Drawing.Point(3, 3);
			this.checkBoxAutoScale.Name = "checkBoxAutoScale";
			this.checkBoxAutoScale.Size = new System.Drawing.Size(86, 17);
			this.checkBoxAutoScale.TabIndex = 4;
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
			this.norm.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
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
			this.norm.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.norm.LabelSize = new System.Drawing.Size(108, 16);
			this.norm.LabelText = "/div. :";
			this.norm.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.norm.Location = new System.Drawing.Point(0, 0);
			this.norm.Margin = new System.Windows.Forms.Padding(0);
			this.norm.Name = "norm";
			this.norm.Size = new System.Drawing.Size(116, 32);
			this.norm.TabIndex = 1;
			// 
			// offset
			// 
			this.offset.AutoSize = true;
			this.offset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.offset.FieldIndent = 21;
			this.offset.FieldSize = new System.Drawing.Size(92, 28);
			this.offset.FocusReactiveField.AutoSize = true;
			this.offset.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.offset.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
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
			this.offset.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.offset.LabelSize = new System.Drawing.Size(108, 16);
			this.offset.LabelText = "Offset :";
			this.offset.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.offset.Location = new System.Drawing.Point(0, 32);
			this.offset.Margin = new System.Windows.Forms.Padding(0);
			this.offset.Name = "offset";
			this.offset.Size = new System.Drawing.Size(116, 32);
			this.offset.TabIndex = 2;
			// 
			// waveformPen
			// 
			this.waveformPen.Color = System.Drawing.SystemColors.ControlDark;
			this.waveformPen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.waveformPen.Location = new System.Drawing.Point(3, 67);
			this.waveformPen.Name = "waveformPen";
			this.waveformPen.Size = new System.Drawing.Size(117, 26);
			this.waveformPen.TabIndex = 3;
			this.waveformPen.Thickness = 1F;
			this.waveformPen.Title = "";
			this.waveformPen.TitleSize = new System.Drawing.Size(0, 20);
			// 
			// FocusReactiveWaveformScopeMappingTraitsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.basePanel);
			this.Name = "FocusReactiveWaveformScopeMappingTraitsUI";
			this.Size = new System.Drawing.Size(126, 116);
			this.basePanel.ResumeLayout(false);
			this.basePanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel basePanel;
		private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField norm;
		private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField offset;
		private PenOptionUI waveformPen;
		private System.Windows.Forms.CheckBox checkBoxAutoScale;
	}
}
