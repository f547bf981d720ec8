using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	partial class FocusReactiveExpandedSecondarySetupUI
	{

		/// <summary> 
		/// 必要なデザイナ変数です。 
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。 
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナによって生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を  
		/// コード エディタで変更しないでください。 
		/// </summary>
		private void InitializeComponent()
		{
			this.basePanel = new IndentedControlFlowLayoutPanel();
            this.start = new TopLabeledFocusReactiveTextBoxNumericPolarityField();
            this.stop = new TopLabeledFocusReactiveTextBoxNumericPolarityField();
            this.step = new TopLabeledTextReadonlyNumericField();
            this.noOfSteps = new TopLabeledFocusReactiveTextBoxNumericField();
            this.compliance = new TopLabeledFocusReactiveTextBoxNumericField();
            this.pwrComp = new TopLabeledFocusReactiveTextBoxNumericField();
            this.outputVComp = new TopLabeledFocusReactiveTextBoxNumericField();
            this.pulseBase = new TopLabeledFocusReactiveTextBoxNumericField();
            this.pulseDelay = new TopLabeledFocusReactiveTextBoxNumericField();
            this.pulseWidth = new TopLabeledFocusReactiveTextBoxNumericField();

            this.holdTime = new TopLabeledFocusReactiveTextBoxNumericField();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.AutoSize = true;
			this.basePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.basePanel.Controls.Add(start);
			this.basePanel.Controls.Add(stop);
			this.basePanel.Controls.Add(step);
			this.basePanel.Controls.Add(noOfSteps);
			this.basePanel.Controls.Add(compliance);
			this.basePanel.Controls.Add(pwrComp);
			this.basePanel.Controls.Add(outputVComp);
			this.basePanel.Controls.Add(pulseBase);
			this.basePanel.Controls.Add(pulseDelay);
			this.basePanel.Controls.Add(pulseWidth);

			this.basePanel.Controls.Add(holdTime);
			this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.basePanel.Indents = new int[0];
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Margin = new System.Windows.Forms.Padding(0);
			this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(116, 352);
			this.basePanel.TabIndex = 50;
			this.basePanel.WrapContents = false;
			// 
			// start
			// 
			this.start.AutoSize = true;
			this.start.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.start.FieldIndent = 21;
			this.start.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// start.FocusReactiveField
			// 
			this.start.FocusReactiveField.AutoSize = true;
			this.start.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.start.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.start.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.start.FocusReactiveField.FocusedField.Enabled = true;
			this.start.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.start.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.start.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.start.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.start.FocusReactiveField.FocusedField.ReadOnly = false;
			this.start.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.start.FocusReactiveField.FocusedField.TabIndex = 1;
			this.start.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.start.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.start.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.start.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.start.FocusReactiveField.Name = "field";
			this.start.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.start.FocusReactiveField.TabIndex = 1;
			// 
			// start.FocusReactiveField.UnfocusedLabel
			// 
			this.start.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.start.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.start.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.start.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.start.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.start.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.start.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.start.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.start.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.start.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.start.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.start.Indent = 3;
            this.start.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.start.LabelSize = new System.Drawing.Size(113, 16);
			this.start.LabelText = "Start :";
			this.start.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.start.Location = new System.Drawing.Point(0, 0);
			this.start.Margin = new System.Windows.Forms.Padding(0);
			this.start.Name = "start";
			this.start.Size = new System.Drawing.Size(116, 32);
			this.start.TabIndex = 1;
			// 
			// stop
			// 
			this.stop.AutoSize = true;
			this.stop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.stop.FieldIndent = 21;
			this.stop.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// stop.FocusReactiveField
			// 
			this.stop.FocusReactiveField.AutoSize = true;
			this.stop.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.stop.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.stop.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.stop.FocusReactiveField.FocusedField.Enabled = true;
			this.stop.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stop.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.stop.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.stop.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.stop.FocusReactiveField.FocusedField.ReadOnly = false;
			this.stop.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.stop.FocusReactiveField.FocusedField.TabIndex = 1;
			this.stop.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.stop.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stop.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.stop.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.stop.FocusReactiveField.Name = "field";
			this.stop.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.stop.FocusReactiveField.TabIndex = 1;
			// 
			// stop.FocusReactiveField.UnfocusedLabel
			// 
			this.stop.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.stop.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stop.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.stop.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.stop.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.stop.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.stop.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.stop.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.stop.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.stop.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.stop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stop.Indent = 3;
            this.stop.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.stop.LabelSize = new System.Drawing.Size(113, 16);
			this.stop.LabelText = "Stop :";
			this.stop.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.stop.Location = new System.Drawing.Point(0, 32);
			this.stop.Margin = new System.Windows.Forms.Padding(0);
			this.stop.Name = "stop";
			this.stop.Size = new System.Drawing.Size(116, 32);
			this.stop.TabIndex = 2;
			// 
			// step
			// 
			this.step.FieldBreak = 18;
			this.step.FieldFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.step.FieldIndent = 21;
			this.step.FieldSize = new System.Drawing.Size(113, 16);
			this.step.FieldTextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.step.Indent = 3;
            this.step.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.step.LabelSize = new System.Drawing.Size(113, 16);
			this.step.LabelText = "Step :";
			this.step.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.step.Location = new System.Drawing.Point(0, 64);
			this.step.Margin = new System.Windows.Forms.Padding(0);
			this.step.Name = "step";
			this.step.Size = new System.Drawing.Size(116, 32);
			this.step.TabIndex = 3;
			this.step.TabStop = false;

			// 
			// noOfSteps
			// 
			this.noOfSteps.AutoSize = true;
			this.noOfSteps.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.noOfSteps.FieldIndent = 21;
			this.noOfSteps.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// noOfSteps.FocusReactiveField
			// 
			this.noOfSteps.FocusReactiveField.AutoSize = true;
			this.noOfSteps.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.noOfSteps.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.noOfSteps.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.noOfSteps.FocusReactiveField.FocusedField.Enabled = true;
			this.noOfSteps.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.noOfSteps.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.noOfSteps.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.noOfSteps.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.noOfSteps.FocusReactiveField.FocusedField.ReadOnly = false;
			this.noOfSteps.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.noOfSteps.FocusReactiveField.FocusedField.TabIndex = 1;
			this.noOfSteps.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.noOfSteps.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.noOfSteps.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.noOfSteps.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.noOfSteps.FocusReactiveField.Name = "field";
			this.noOfSteps.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.noOfSteps.FocusReactiveField.TabIndex = 1;
			// 
			// noOfSteps.FocusReactiveField.UnfocusedLabel
			// 
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.noOfSteps.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.noOfSteps.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.noOfSteps.Indent = 3;
            this.noOfSteps.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.noOfSteps.LabelSize = new System.Drawing.Size(113, 16);
			this.noOfSteps.LabelText = "No. of Steps :";
			this.noOfSteps.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.noOfSteps.Location = new System.Drawing.Point(0, 96);
			this.noOfSteps.Margin = new System.Windows.Forms.Padding(0);
			this.noOfSteps.Name = "noOfSteps";
			this.noOfSteps.Size = new System.Drawing.Size(116, 32);
			this.noOfSteps.TabIndex = 4;
			// 
			// compliance
			// 
			this.compliance.AutoSize = true;
			this.compliance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.compliance.FieldIndent = 21;
			this.compliance.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// compliance.FocusReactiveField
			// 
			this.compliance.FocusReactiveField.AutoSize = true;
			this.compliance.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.compliance.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.compliance.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.compliance.FocusReactiveField.FocusedField.Enabled = true;
			this.compliance.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.compliance.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.compliance.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.compliance.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.compliance.FocusReactiveField.FocusedField.ReadOnly = false;
			this.compliance.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.compliance.FocusReactiveField.FocusedField.TabIndex = 1;
			this.compliance.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.compliance.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.compliance.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.compliance.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.compliance.FocusReactiveField.Name = "field";
			this.compliance.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.compliance.FocusReactiveField.TabIndex = 1;
			// 
			// compliance.FocusReactiveField.UnfocusedLabel
			// 
			this.compliance.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.compliance.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.compliance.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.compliance.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.compliance.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.compliance.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.compliance.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.compliance.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.compliance.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.compliance.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.compliance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.compliance.Indent = 3;
            this.compliance.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.compliance.LabelSize = new System.Drawing.Size(113, 16);
			this.compliance.LabelText = "Compliance :";
			this.compliance.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.compliance.Location = new System.Drawing.Point(0, 128);
			this.compliance.Margin = new System.Windows.Forms.Padding(0);
			this.compliance.Name = "compliance";
			this.compliance.Size = new System.Drawing.Size(116, 32);
			this.compliance.TabIndex = 5;
			// 
			// pwrComp
			// 
			this.pwrComp.AutoSize = true;
			this.pwrComp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pwrComp.FieldIndent = 21;
			this.pwrComp.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// pwrComp.FocusReactiveField
			// 
			this.pwrComp.FocusReactiveField.AutoSize = true;
			this.pwrComp.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pwrComp.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.pwrComp.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pwrComp.FocusReactiveField.FocusedField.Enabled = true;
			this.pwrComp.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pwrComp.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.pwrComp.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pwrComp.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.pwrComp.FocusReactiveField.FocusedField.ReadOnly = false;
			this.pwrComp.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.pwrComp.FocusReactiveField.FocusedField.TabIndex = 1;
			this.pwrComp.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.pwrComp.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pwrComp.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.pwrComp.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.pwrComp.FocusReactiveField.Name = "field";
			this.pwrComp.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.pwrComp.FocusReactiveField.TabIndex = 1;
			// 
			// pwrComp.FocusReactiveField.UnfocusedLabel
			// 
			this.pwrComp.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.pwrComp.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pwrComp.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.pwrComp.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.pwrComp.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.pwrComp.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.pwrComp.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.pwrComp.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.pwrComp.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pwrComp.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.pwrComp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pwrComp.Indent = 3;
            this.pwrComp.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pwrComp.LabelSize = new System.Drawing.Size(113, 16);
			this.pwrComp.LabelText = "Pwr Comp. :";
			this.pwrComp.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pwrComp.Location = new System.Drawing.Point(0, 160);
			this.pwrComp.Margin = new System.Windows.Forms.Padding(0);
			this.pwrComp.Name = "pwrComp";
			this.pwrComp.Size = new System.Drawing.Size(116, 32);
			this.pwrComp.TabIndex = 6;
			// 
			// outputVComp
			// 
			this.outputVComp.AutoSize = true;
			this.outputVComp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.outputVComp.FieldIndent = 21;
			this.outputVComp.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// outputVComp.FocusReactiveField
			// 
			this.outputVComp.FocusReactiveField.AutoSize = true;
			this.outputVComp.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.outputVComp.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.outputVComp.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.outputVComp.FocusReactiveField.FocusedField.Enabled = true;
			this.outputVComp.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.outputVComp.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.outputVComp.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.outputVComp.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.outputVComp.FocusReactiveField.FocusedField.ReadOnly = false;
			this.outputVComp.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.outputVComp.FocusReactiveField.FocusedField.TabIndex = 1;
			this.outputVComp.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.outputVComp.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.outputVComp.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.outputVComp.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.outputVComp.FocusReactiveField.Name = "field";
			this.outputVComp.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.outputVComp.FocusReactiveField.TabIndex = 1;
			// 
			// outputVComp.FocusReactiveField.UnfocusedLabel
			// 
			this.outputVComp.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.outputVComp.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.outputVComp.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.outputVComp.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.outputVComp.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.outputVComp.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.outputVComp.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.outputVComp.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.outputVComp.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.outputVComp.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.outputVComp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.outputVComp.Indent = 3;
            this.outputVComp.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.outputVComp.LabelSize = new System.Drawing.Size(113, 16);
			this.outputVComp.LabelText = "V Compliance :";
			this.outputVComp.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.outputVComp.Location = new System.Drawing.Point(0, 192);
			this.outputVComp.Margin = new System.Windows.Forms.Padding(0);
			this.outputVComp.Name = "outputVComp";
			this.outputVComp.Size = new System.Drawing.Size(116, 32);
			this.outputVComp.TabIndex = 7;
			// 
			// pulseBase
			// 
			this.pulseBase.AutoSize = true;
			this.pulseBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pulseBase.FieldIndent = 21;
			this.pulseBase.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// pulseBase.FocusReactiveField
			// 
			this.pulseBase.FocusReactiveField.AutoSize = true;
			this.pulseBase.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pulseBase.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.pulseBase.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pulseBase.FocusReactiveField.FocusedField.Enabled = true;
			this.pulseBase.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseBase.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.pulseBase.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pulseBase.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.pulseBase.FocusReactiveField.FocusedField.ReadOnly = false;
			this.pulseBase.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.pulseBase.FocusReactiveField.FocusedField.TabIndex = 1;
			this.pulseBase.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.pulseBase.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseBase.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.pulseBase.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.pulseBase.FocusReactiveField.Name = "field";
			this.pulseBase.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.pulseBase.FocusReactiveField.TabIndex = 1;
			// 
			// pulseBase.FocusReactiveField.UnfocusedLabel
			// 
			this.pulseBase.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.pulseBase.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseBase.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.pulseBase.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.pulseBase.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.pulseBase.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.pulseBase.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.pulseBase.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.pulseBase.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pulseBase.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.pulseBase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseBase.Indent = 3;
            this.pulseBase.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pulseBase.LabelSize = new System.Drawing.Size(113, 16);
			this.pulseBase.LabelText = "Pulse Base :";
			this.pulseBase.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pulseBase.Location = new System.Drawing.Point(0, 224);
			this.pulseBase.Margin = new System.Windows.Forms.Padding(0);
			this.pulseBase.Name = "pulseBase";
			this.pulseBase.Size = new System.Drawing.Size(116, 32);
			this.pulseBase.TabIndex = 8;
			// 
			// pulseDelay
			// 
			this.pulseDelay.AutoSize = true;
			this.pulseDelay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pulseDelay.FieldIndent = 21;
			this.pulseDelay.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// pulseDelay.FocusReactiveField
			// 
			this.pulseDelay.FocusReactiveField.AutoSize = true;
			this.pulseDelay.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pulseDelay.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.pulseDelay.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pulseDelay.FocusReactiveField.FocusedField.Enabled = true;
			this.pulseDelay.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseDelay.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.pulseDelay.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pulseDelay.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.pulseDelay.FocusReactiveField.FocusedField.ReadOnly = false;
			this.pulseDelay.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.pulseDelay.FocusReactiveField.FocusedField.TabIndex = 1;
			this.pulseDelay.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.pulseDelay.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseDelay.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.pulseDelay.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.pulseDelay.FocusReactiveField.Name = "field";
			this.pulseDelay.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.pulseDelay.FocusReactiveField.TabIndex = 1;
			// 
			// pulseDelay.FocusReactiveField.UnfocusedLabel
			// 
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pulseDelay.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.pulseDelay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseDelay.Indent = 3;
            this.pulseDelay.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pulseDelay.LabelSize = new System.Drawing.Size(113, 16);
			this.pulseDelay.LabelText = "Pulse Delay :";
			this.pulseDelay.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pulseDelay.Location = new System.Drawing.Point(0, 256);
			this.pulseDelay.Margin = new System.Windows.Forms.Padding(0);
			this.pulseDelay.Name = "pulseDelay";
			this.pulseDelay.Size = new System.Drawing.Size(116, 32);
			this.pulseDelay.TabIndex = 9;
			// 
			// pulseWidth
			// 
			this.pulseWidth.AutoSize = true;
			this.pulseWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pulseWidth.FieldIndent = 21;
			this.pulseWidth.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// pulseWidth.FocusReactiveField
			// 
			this.pulseWidth.FocusReactiveField.AutoSize = true;
			this.pulseWidth.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pulseWidth.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.pulseWidth.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pulseWidth.FocusReactiveField.FocusedField.Enabled = true;
			this.pulseWidth.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseWidth.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.pulseWidth.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pulseWidth.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.pulseWidth.FocusReactiveField.FocusedField.ReadOnly = false;
			this.pulseWidth.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.pulseWidth.FocusReactiveField.FocusedField.TabIndex = 1;
			this.pulseWidth.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.pulseWidth.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseWidth.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.pulseWidth.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.pulseWidth.FocusReactiveField.Name = "field";
			this.pulseWidth.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.pulseWidth.FocusReactiveField.TabIndex = 1;
			// 
			// pulseWidth.FocusReactiveField.UnfocusedLabel
			// 
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pulseWidth.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.pulseWidth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulseWidth.Indent = 3;
            this.pulseWidth.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pulseWidth.LabelSize = new System.Drawing.Size(113, 16);
			this.pulseWidth.LabelText = "Pulse Width :";
			this.pulseWidth.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pulseWidth.Location = new System.Drawing.Point(0, 288);
			this.pulseWidth.Margin = new System.Windows.Forms.Padding(0);
			this.pulseWidth.Name = "pulseWidth";
			this.pulseWidth.Size = new System.Drawing.Size(116, 32);
			this.pulseWidth.TabIndex = 10;
			// 
			// holdTime
			// 
			this.holdTime.AutoSize = true;
			this.holdTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.holdTime.FieldIndent = 21;
			this.holdTime.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// holdTime.FocusReactiveField
			// 
			this.holdTime.FocusReactiveField.AutoSize = true;
			this.holdTime.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.holdTime.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.holdTime.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.holdTime.FocusReactiveField.FocusedField.Enabled = true;
			this.holdTime.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.holdTime.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.holdTime.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.holdTime.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.holdTime.FocusReactiveField.FocusedField.ReadOnly = false;
			this.holdTime.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.holdTime.FocusReactiveField.FocusedField.TabIndex = 1;
			this.holdTime.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.holdTime.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.holdTime.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.holdTime.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.holdTime.FocusReactiveField.Name = "field";
			this.holdTime.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.holdTime.FocusReactiveField.TabIndex = 1;
			// 
			// holdTime.FocusReactiveField.UnfocusedLabel
			// 
			this.holdTime.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.holdTime.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.holdTime.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.holdTime.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.holdTime.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.holdTime.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.holdTime.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.holdTime.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.holdTime.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.holdTime.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.holdTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.holdTime.Indent = 3;
            this.holdTime.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.holdTime.LabelSize = new System.Drawing.Size(113, 16);
			this.holdTime.LabelText = "Hold Time :";
			this.holdTime.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.holdTime.Location = new System.Drawing.Point(0, 320);
			this.holdTime.Margin = new System.Windows.Forms.Padding(0);
			this.holdTime.Name = "holdTime";
			this.holdTime.Size = new System.Drawing.Size(116, 32);
			this.holdTime.TabIndex = 11;
			// 
			// FocusReactiveExpandedSecondarySetupUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.basePanel);
			this.Name = "FocusReactiveExpandedSecondarySetupUI";
            this.Size = new System.Drawing.Size(116, 352);
			this.Enter += new System.EventHandler(this.FocusReactiveExpandedSecondarySetupUI_Enter);
			this.Leave += new System.EventHandler(this.FocusReactiveExpandedSecondarySetupUI_Leave);
			this.basePanel.ResumeLayout(false);
			this.basePanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

        #region Private Fields

		private IndentedControlFlowLayoutPanel basePanel;
        private TopLabeledFocusReactiveTextBoxNumericPolarityField start;
        private TopLabeledFocusReactiveTextBoxNumericPolarityField stop;
        private TopLabeledFocusReactiveTextBoxNumericField noOfSteps;
        private TopLabeledFocusReactiveTextBoxNumericField compliance;
        private TopLabeledFocusReactiveTextBoxNumericField pwrComp;
        private TopLabeledFocusReactiveTextBoxNumericField pulseBase;
        private TopLabeledFocusReactiveTextBoxNumericField pulseDelay;
        private TopLabeledFocusReactiveTextBoxNumericField pulseWidth;
        private TopLabeledTextReadonlyNumericField step;
        private TopLabeledFocusReactiveTextBoxNumericField holdTime;
        private TopLabeledFocusReactiveTextBoxNumericField outputVComp;



		#endregion

	}
}
