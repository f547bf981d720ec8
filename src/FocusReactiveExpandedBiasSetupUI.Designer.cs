namespace Agilent.B1500.Test.Operation.TracerTest
{
    partial class FocusReactiveExpandedBiasSetupUI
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.basePanel = new Agilent.B1500.GuiModels.IndentedControlFlowLayoutPanel();
            this.unit = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveComboBoxDescriptorField();
            this.source = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericPolarityField();
            this.compliance = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.outputVComp = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.pulseBase = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.pulseDelay = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.pulseWidth = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.AutoSize = true;
            this.basePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.basePanel.Controls.Add(this.unit);
            this.basePanel.Controls.Add(this.source);
            this.basePanel.Controls.Add(this.compliance);
            this.basePanel.Controls.Add(this.outputVComp);
            this.basePanel.Controls.Add(this.pulseBase);
            this.basePanel.Controls.Add(this.pulseDelay);
            this.basePanel.Controls.Add(this.pulseWidth);
            this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.basePanel.Indents = new int[0];
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Margin = new System.Windows.Forms.Padding(0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(116, 224);
            this.basePanel.TabIndex = 50;
            this.basePanel.WrapContents = false;
            // 
            // unit
            // 
            this.unit.AutoSize = true;
            this.unit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.unit.FieldIndent = 21;
            this.unit.FieldSize = new System.Drawing.Size(92, 28);
            this.unit.FocusReactiveField.AutoSize = true;
            this.unit.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.unit.FocusReactiveField.FocusedField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.unit.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unit.FocusReactiveField.FocusedField.Items = new object[0];
            this.unit.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
            this.unit.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.unit.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.unit.FocusReactiveField.FocusedField.SelectedIndex = -1;
            this.unit.FocusReactiveField.FocusedField.SelectionLength = 0;
            this.unit.FocusReactiveField.FocusedField.SelectionOnly = false;
            this.unit.FocusReactiveField.FocusedField.SelectionStart = 0;
            this.unit.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
            this.unit.FocusReactiveField.FocusedField.TabIndex = 1;
            this.unit.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unit.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
            this.unit.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.unit.FocusReactiveField.Name = "field";
            this.unit.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
            this.unit.FocusReactiveField.TabIndex = 1;
            this.unit.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.unit.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unit.FocusReactiveField.UnfocusedLabel.ImageKey = "ComboBoxButtonIcon";
            this.unit.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.unit.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.unit.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.unit.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
            this.unit.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.unit.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.unit.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.unit.Indent = 3;
            this.unit.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.unit.LabelSize = new System.Drawing.Size(113, 16);
            this.unit.LabelText = "Unit :";
            this.unit.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.unit.Location = new System.Drawing.Point(0, 0);
            this.unit.Margin = new System.Windows.Forms.Padding(0);
            this.unit.Name = "unit";
            this.unit.Size = new System.Drawing.Size(116, 32);
            this.unit.TabIndex = 1;
            // 
            // source
            // 
            this.source.AutoSize = true;
            this.source.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.source.FieldIndent = 21;
            this.source.FieldSize = new System.Drawing.Size(92, 28);
            this.source.FocusReactiveField.AutoSize = true;
            this.source.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.source.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
            this.source.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.source.FocusReactiveField.FocusedField.Enabled = true;
            this.source.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.source.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
            this.source.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.source.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.source.FocusReactiveField.FocusedField.ReadOnly = false;
            this.source.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
            this.source.FocusReactiveField.FocusedField.TabIndex = 1;
            this.source.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.source.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.source.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
            this.source.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.source.FocusReactiveField.Name = "field";
            this.source.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
            this.source.FocusReactiveField.TabIndex = 1;
            this.source.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.source.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.source.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.source.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.source.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.source.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.source.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
            this.source.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.source.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.source.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.source.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.source.Indent = 3;
            this.source.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.source.LabelSize = new System.Drawing.Size(113, 16);
            this.source.LabelText = "Source :";
            this.source.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.source.Location = new System.Drawing.Point(0, 32);
            this.source.Margin = new System.Windows.Forms.Padding(0);
            this.source.Name = "source";
            this.source.Size = new System.Drawing.Size(116, 32);
            this.source.TabIndex = 2;
            // 
            // compliance
            // 
            this.compliance.AutoSize = true;
            this.compliance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.compliance.FieldIndent = 21;
            this.compliance.FieldSize = new System.Drawing.Size(92, 28);
            this.compliance.FocusReactiveField.AutoSize = true;
            this.compliance.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.compliance.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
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
            this.compliance.Location = new System.Drawing.Point(0, 64);
            this.compliance.Margin = new System.Windows.Forms.Padding(0);
            this.compliance.Name = "compliance";
            this.compliance.Size = new System.Drawing.Size(116, 32);
            this.compliance.TabIndex = 3;
            // 
            // outputVComp
            // 
            this.outputVComp.AutoSize = true;
            this.outputVComp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputVComp.FieldIndent = 21;
            this.outputVComp.FieldSize = new System.Drawing.Size(92, 28);
            this.outputVComp.FocusReactiveField.AutoSize = true;
            this.outputVComp.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputVComp.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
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
            this.outputVComp.Location = new System.Drawing.Point(0, 96);
            this.outputVComp.Margin = new System.Windows.Forms.Padding(0);
            this.outputVComp.Name = "outputVComp";
            this.outputVComp.Size = new System.Drawing.Size(116, 32);
            this.outputVComp.TabIndex = 4;
            // 
            // pulseBase
            // 
            this.pulseBase.AutoSize = true;
            this.pulseBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pulseBase.FieldIndent = 21;
            this.pulseBase.FieldSize = new System.Drawing.Size(92, 28);
            this.pulseBase.FocusReactiveField.AutoSize = true;
            this.pulseBase.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pulseBase.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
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
            this.pulseBase.Location = new System.Drawing.Point(0, 128);
            this.pulseBase.Margin = new System.Windows.Forms.Padding(0);
            this.pulseBase.Name = "pulseBase";
            this.pulseBase.Size = new System.Drawing.Size(116, 32);
            this.pulseBase.TabIndex = 5;
            // 
            // pulseDelay
            // 
            this.pulseDelay.AutoSize = true;
            this.pulseDelay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pulseDelay.FieldIndent = 21;
            this.pulseDelay.FieldSize = new System.Drawing.Size(92, 28);
            this.pulseDelay.FocusReactiveField.AutoSize = true;
            this.pulseDelay.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pulseDelay.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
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
            this.pulseDelay.Location = new System.Drawing.Point(0, 160);
            this.pulseDelay.Margin = new System.Windows.Forms.Padding(0);
            this.pulseDelay.Name = "pulseDelay";
            this.pulseDelay.Size = new System.Drawing.Size(116, 32);
            this.pulseDelay.TabIndex = 6;
            // 
            // pulseWidth
            // 
            this.pulseWidth.AutoSize = true;
            this.pulseWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pulseWidth.FieldIndent = 21;
            this.pulseWidth.FieldSize = new System.Drawing.Size(92, 28);
            this.pulseWidth.FocusReactiveField.AutoSize = true;
            this.pulseWidth.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pulseWidth.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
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
            this.pulseWidth.Location = new System.Drawing.Point(0, 192);
            this.pulseWidth.Margin = new System.Windows.Forms.Padding(0);
            this.pulseWidth.Name = "pulseWidth";
            this.pulseWidth.Size = new System.Drawing.Size(116, 32);
            this.pulseWidth.TabIndex = 7;
            // 
            // FocusReactiveExpandedBiasSetupUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.basePanel);
            this.Name = "FocusReactiveExpandedBiasSetupUI";
            this.Size = new System.Drawing.Size(116, 224);
            this.Enter += new System.EventHandler(this.FocusReactiveExpandedBiasSetupUI_Enter);
            this.Leave += new System.EventHandler(this.FocusReactiveExpandedBiasSetupUI_Leave);
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Agilent.B1500.GuiModels.IndentedControlFlowLayoutPanel basePanel;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveComboBoxDescriptorField unit;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericPolarityField source;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField compliance;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField pulseBase;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField pulseDelay;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField pulseWidth;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField outputVComp;
    }
}
