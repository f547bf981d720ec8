using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	partial class FocusReactiveIvTraceExpandedPrimarySetupUI
	{

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Releases the designer container when it holds components.
		/// </summary>
		/// <param name="disposing">true when managed resources are released.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Fields are stacked 32 pixels apart in one top-down column; the pulse fields and the
		/// output voltage comparison are hidden or shown by Pulsed and OutputVCompOperable.
		/// </summary>
		private void InitializeComponent()
		{
			this.basePanel = new IndentedControlFlowLayoutPanel();
			this.mode = new TopLabeledFocusReactiveComboBoxDescriptorField();
			this.start = new TopLabeledFocusReactiveTextBoxNumericPolarityField();
			this.stop = new TopLabeledFocusReactiveTextBoxNumericPolarityField();
			this.step = new TopLabeledTextReadonlyNumericField();
			this.noOfSteps = new TopLabeledFocusReactiveTextBoxNumericField();
			this.interlacing = new TopLabeledFocusReactiveTextBoxNumericField();
			this.compliance = new TopLabeledFocusReactiveTextBoxNumericField();
			this.pwrComp = new TopLabeledFocusReactiveTextBoxNumericField();
			this.outputVComp = new TopLabeledFocusReactiveTextBoxNumericField();
			this.pulseBase = new TopLabeledFocusReactiveTextBoxNumericField();
			this.pulseDelay = new TopLabeledFocusReactiveTextBoxNumericField();
			this.pulseWidth = new TopLabeledFocusReactiveTextBoxNumericField();
			this.polarity = new TopLabeledFocusReactiveComboBoxDescriptorField();
			this.holdTime = new TopLabeledFocusReactiveTextBoxNumericField();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.AutoSize = true;
			this.basePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.basePanel.Controls.Add(this.mode);
			this.basePanel.Controls.Add(this.start);
			this.basePanel.Controls.Add(this.stop);
			this.basePanel.Controls.Add(this.step);
			this.basePanel.Controls.Add(this.noOfSteps);
			this.basePanel.Controls.Add(this.interlacing);
			this.basePanel.Controls.Add(this.compliance);
			this.basePanel.Controls.Add(this.pwrComp);
			this.basePanel.Controls.Add(this.outputVComp);
			this.basePanel.Controls.Add(this.pulseBase);
			this.basePanel.Controls.Add(this.pulseDelay);
			this.basePanel.Controls.Add(this.pulseWidth);
			this.basePanel.Controls.Add(this.polarity);
			this.basePanel.Controls.Add(this.holdTime);
			this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.basePanel.Indents = new int[0];
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Margin = new System.Windows.Forms.Padding(0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(116, 448);
			this.basePanel.TabIndex = 50;
			this.basePanel.WrapContents = false;
			// 
			// mode
			// 
			this.mode.AutoSize = true;
			this.mode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.mode.FieldIndent = 21;
			this.mode.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// mode.FocusReactiveField
			// 
			this.mode.FocusReactiveField.AutoSize = true;
			this.mode.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.mode.FocusReactiveField.FocusedField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.mode.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mode.FocusReactiveField.FocusedField.Items = new object[0];
			this.mode.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.mode.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.mode.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.mode.FocusReactiveField.FocusedField.SelectedIndex = -1;
			this.mode.FocusReactiveField.FocusedField.SelectionLength = 0;
			this.mode.FocusReactiveField.FocusedField.SelectionOnly = false;
			this.mode.FocusReactiveField.FocusedField.SelectionStart = 0;
			this.mode.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.mode.FocusReactiveField.FocusedField.TabIndex = 1;
			this.mode.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mode.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.mode.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.mode.FocusReactiveField.Name = "field";
			this.mode.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.mode.FocusReactiveField.TabIndex = 1;
			// 
			// mode.FocusReactiveField.UnfocusedLabel
			// 
			this.mode.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.mode.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mode.FocusReactiveField.UnfocusedLabel.ImageKey = "ComboBoxButtonIcon";
			this.mode.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.mode.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.mode.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.mode.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.mode.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.mode.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mode.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.mode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mode.Indent = 3;
			this.mode.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mode.LabelSize = new System.Drawing.Size(113, 16);
			this.mode.LabelText = "Mode :";
			this.mode.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mode.Location = new System.Drawing.Point(0, 0);
			this.mode.Margin = new System.Windows.Forms.Padding(0);
			this.mode.Name = "mode";
			this.mode.Size = new System.Drawing.Size(116, 32);
			this.mode.TabIndex = 1;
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
			this.start.Location = new System.Drawing.Point(0, 32);
			this.start.Margin = new System.Windows.Forms.Padding(0);
			this.start.Name = "start";
			this.start.Size = new System.Drawing.Size(116, 32);
			this.start.TabIndex = 2;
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
			this.stop.Location = new System.Drawing.Point(0, 64);
			this.stop.Margin = new System.Windows.Forms.Padding(0);
			this.stop.Name = "stop";
			this.stop.Size = new System.Drawing.Size(116, 32);
			this.stop.TabIndex = 3;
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
			this.step.Location = new System.Drawing.Point(0, 96);
			this.step.Margin = new System.Windows.Forms.Padding(0);
			this.step.Name = "step";
			this.step.Size = new System.Drawing.Size(116, 32);
			this.step.TabIndex = 4;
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
			this.noOfSteps.Location = new System.Drawing.Point(0, 128);
			this.noOfSteps.Margin = new System.Windows.Forms.Padding(0);
			this.noOfSteps.Name = "noOfSteps";
			this.noOfSteps.Size = new System.Drawing.Size(116, 32);
			this.noOfSteps.TabIndex = 5;
			// 
			// interlacing
			// 
			this.interlacing.AutoSize = true;
			this.interlacing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.interlacing.FieldIndent = 21;
			this.interlacing.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// interlacing.FocusReactiveField
			// 
			this.interlacing.FocusReactiveField.AutoSize = true;
			this.interlacing.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.interlacing.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
			this.interlacing.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.interlacing.FocusReactiveField.FocusedField.Enabled = true;
			this.interlacing.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.interlacing.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.interlacing.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.interlacing.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.interlacing.FocusReactiveField.FocusedField.ReadOnly = false;
			this.interlacing.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.interlacing.FocusReactiveField.FocusedField.TabIndex = 1;
			this.interlacing.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
			this.interlacing.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.interlacing.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.interlacing.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.interlacing.FocusReactiveField.Name = "field";
			this.interlacing.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.interlacing.FocusReactiveField.TabIndex = 1;
			// 
			// interlacing.FocusReactiveField.UnfocusedLabel
			// 
			this.interlacing.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.interlacing.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.interlacing.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
			this.interlacing.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.interlacing.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.interlacing.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.interlacing.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.interlacing.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.interlacing.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.interlacing.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.interlacing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.interlacing.Indent = 3;
			this.interlacing.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.interlacing.LabelSize = new System.Drawing.Size(113, 16);
			this.interlacing.LabelText = "Interlacing :";
			this.interlacing.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.interlacing.Location = new System.Drawing.Point(0, 160);
			this.interlacing.Margin = new System.Windows.Forms.Padding(0);
			this.interlacing.Name = "interlacing";
			this.interlacing.Size = new System.Drawing.Size(116, 32);
			this.interlacing.TabIndex = 6;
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
			this.compliance.Location = new System.Drawing.Point(0, 192);
			this.compliance.Margin = new System.Windows.Forms.Padding(0);
			this.compliance.Name = "compliance";
			this.compliance.Size = new System.Drawing.Size(116, 32);
			this.compliance.TabIndex = 7;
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
			this.pwrComp.LabelText = "Power Comp. :";
			this.pwrComp.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pwrComp.Location = new System.Drawing.Point(0, 224);
			this.pwrComp.Margin = new System.Windows.Forms.Padding(0);
			this.pwrComp.Name = "pwrComp";
			this.pwrComp.Size = new System.Drawing.Size(116, 32);
			this.pwrComp.TabIndex = 8;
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
			this.outputVComp.LabelText = "Output V Comp. :";
			this.outputVComp.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.outputVComp.Location = new System.Drawing.Point(0, 256);
			this.outputVComp.Margin = new System.Windows.Forms.Padding(0);
			this.outputVComp.Name = "outputVComp";
			this.outputVComp.Size = new System.Drawing.Size(116, 32);
			this.outputVComp.TabIndex = 9;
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
			this.pulseBase.Location = new System.Drawing.Point(0, 288);
			this.pulseBase.Margin = new System.Windows.Forms.Padding(0);
			this.pulseBase.Name = "pulseBase";
			this.pulseBase.Size = new System.Drawing.Size(116, 32);
			this.pulseBase.TabIndex = 10;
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
			this.pulseDelay.Location = new System.Drawing.Point(0, 320);
			this.pulseDelay.Margin = new System.Windows.Forms.Padding(0);
			this.pulseDelay.Name = "pulseDelay";
			this.pulseDelay.Size = new System.Drawing.Size(116, 32);
			this.pulseDelay.TabIndex = 11;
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
			this.pulseWidth.Location = new System.Drawing.Point(0, 352);
			this.pulseWidth.Margin = new System.Windows.Forms.Padding(0);
			this.pulseWidth.Name = "pulseWidth";
			this.pulseWidth.Size = new System.Drawing.Size(116, 32);
			this.pulseWidth.TabIndex = 12;
			// 
			// polarity
			// 
			this.polarity.AutoSize = true;
			this.polarity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.polarity.FieldIndent = 21;
			this.polarity.FieldSize = new System.Drawing.Size(92, 28);
			// 
			// polarity.FocusReactiveField
			// 
			this.polarity.FocusReactiveField.AutoSize = true;
			this.polarity.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.polarity.FocusReactiveField.FocusedField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.polarity.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.polarity.FocusReactiveField.FocusedField.Items = new object[0];
			this.polarity.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
			this.polarity.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.polarity.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
			this.polarity.FocusReactiveField.FocusedField.SelectedIndex = -1;
			this.polarity.FocusReactiveField.FocusedField.SelectionLength = 0;
			this.polarity.FocusReactiveField.FocusedField.SelectionOnly = false;
			this.polarity.FocusReactiveField.FocusedField.SelectionStart = 0;
			this.polarity.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
			this.polarity.FocusReactiveField.FocusedField.TabIndex = 1;
			this.polarity.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.polarity.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
			this.polarity.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
			this.polarity.FocusReactiveField.Name = "field";
			this.polarity.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
			this.polarity.FocusReactiveField.TabIndex = 1;
			// 
			// polarity.FocusReactiveField.UnfocusedLabel
			// 
			this.polarity.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
			this.polarity.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.polarity.FocusReactiveField.UnfocusedLabel.ImageKey = "ComboBoxButtonIcon";
			this.polarity.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
			this.polarity.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.polarity.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
			this.polarity.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
			this.polarity.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
			this.polarity.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.polarity.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
			this.polarity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.polarity.Indent = 3;
			this.polarity.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.polarity.LabelSize = new System.Drawing.Size(113, 16);
			this.polarity.LabelText = "Dual Polarity :";
			this.polarity.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.polarity.Location = new System.Drawing.Point(0, 384);
			this.polarity.Margin = new System.Windows.Forms.Padding(0);
			this.polarity.Name = "polarity";
			this.polarity.Size = new System.Drawing.Size(116, 32);
			this.polarity.TabIndex = 13;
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
			this.holdTime.Location = new System.Drawing.Point(0, 416);
			this.holdTime.Margin = new System.Windows.Forms.Padding(0);
			this.holdTime.Name = "holdTime";
			this.holdTime.Size = new System.Drawing.Size(116, 32);
			this.holdTime.TabIndex = 14;
			// 
			// FocusReactiveIvTraceExpandedPrimarySetupUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.basePanel);
			this.Name = "FocusReactiveIvTraceExpandedPrimarySetupUI";
			this.Size = new System.Drawing.Size(116, 448);
			this.Enter += new System.EventHandler(this.FocusReactiveIvTraceExpandedPrimarySetupUI_Enter);
			this.Leave += new System.EventHandler(this.FocusReactiveIvTraceExpandedPrimarySetupUI_Leave);
			this.basePanel.ResumeLayout(false);
			this.basePanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Private Fields

		private IndentedControlFlowLayoutPanel basePanel;
		private TopLabeledFocusReactiveComboBoxDescriptorField mode;
		private TopLabeledFocusReactiveTextBoxNumericPolarityField start;
		private TopLabeledFocusReactiveTextBoxNumericPolarityField stop;
		private TopLabeledTextReadonlyNumericField step;
		private TopLabeledFocusReactiveTextBoxNumericField noOfSteps;
		private TopLabeledFocusReactiveTextBoxNumericField interlacing;
		private TopLabeledFocusReactiveTextBoxNumericField compliance;
		private TopLabeledFocusReactiveTextBoxNumericField pwrComp;
		private TopLabeledFocusReactiveTextBoxNumericField outputVComp;
		private TopLabeledFocusReactiveTextBoxNumericField pulseBase;
		private TopLabeledFocusReactiveTextBoxNumericField pulseDelay;
		private TopLabeledFocusReactiveTextBoxNumericField pulseWidth;
		private TopLabeledFocusReactiveComboBoxDescriptorField polarity;
		private TopLabeledFocusReactiveTextBoxNumericField holdTime;

		#endregion
	}
}
