namespace Agilent.B1500.Test.Operation.TracerTest {
  partial class FocusReactiveIvTraceMeasurementCommonSetupUI {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.measurementTime = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
      this.periodTime = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
      this.basePanel = new Agilent.B1500.GuiModels.IndentedControlFlowLayoutPanel();
      this.measurementDelay = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
      this.basePanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // measurementTime
      // 
      this.measurementTime.AutoSize = true;
      this.measurementTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.measurementTime.FieldIndent = 21;
      this.measurementTime.FieldSize = new System.Drawing.Size(92, 28);
      // 
      // measurementTime.FocusReactiveField
      // 
      this.measurementTime.FocusReactiveField.AutoSize = true;
      this.measurementTime.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      // 
      // measurementTime.FocusReactiveField.FocusedField
      // 
      this.measurementTime.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnApplyButtonPressed;
      this.measurementTime.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.measurementTime.FocusReactiveField.FocusedField.Enabled = true;
      this.measurementTime.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F);
      this.measurementTime.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
      this.measurementTime.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.measurementTime.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
      this.measurementTime.FocusReactiveField.FocusedField.ReadOnly = false;
      this.measurementTime.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
      this.measurementTime.FocusReactiveField.FocusedField.TabIndex = 1;
      this.measurementTime.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
      this.measurementTime.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F);
      this.measurementTime.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
      this.measurementTime.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
      this.measurementTime.FocusReactiveField.Name = "field";
      this.measurementTime.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
      this.measurementTime.FocusReactiveField.TabIndex = 1;
      // 
      // measurementTime.FocusReactiveField.UnfocusedLabel
      // 
      this.measurementTime.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
      this.measurementTime.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.measurementTime.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
      this.measurementTime.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
      this.measurementTime.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
      this.measurementTime.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
      this.measurementTime.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
      this.measurementTime.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
      this.measurementTime.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.measurementTime.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
      this.measurementTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.measurementTime.Indent = 3;
      this.measurementTime.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.measurementTime.LabelSize = new System.Drawing.Size(108, 16);
      this.measurementTime.LabelText = "Meas. Time :";
      this.measurementTime.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.measurementTime.Location = new System.Drawing.Point(0, 32);
      this.measurementTime.Margin = new System.Windows.Forms.Padding(0);
      this.measurementTime.Name = "measurementTime";
      this.measurementTime.Size = new System.Drawing.Size(116, 32);
      this.measurementTime.TabIndex = 2;
      // 
      // periodTime
      // 
      this.periodTime.AutoSize = true;
      this.periodTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.periodTime.FieldIndent = 21;
      this.periodTime.FieldSize = new System.Drawing.Size(92, 28);
      // 
      // periodTime.FocusReactiveField
      // 
      this.periodTime.FocusReactiveField.AutoSize = true;
      this.periodTime.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      // 
      // periodTime.FocusReactiveField.FocusedField
      // 
      this.periodTime.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnApplyButtonPressed;
      this.periodTime.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.periodTime.FocusReactiveField.FocusedField.Enabled = true;
      this.periodTime.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F);
      this.periodTime.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
      this.periodTime.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.periodTime.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
      this.periodTime.FocusReactiveField.FocusedField.ReadOnly = false;
      this.periodTime.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
      this.periodTime.FocusReactiveField.FocusedField.TabIndex = 1;
      this.periodTime.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
      this.periodTime.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F);
      this.periodTime.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
      this.periodTime.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
      this.periodTime.FocusReactiveField.Name = "field";
      this.periodTime.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
      this.periodTime.FocusReactiveField.TabIndex = 1;
      // 
      // periodTime.FocusReactiveField.UnfocusedLabel
      // 
      this.periodTime.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
      this.periodTime.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.periodTime.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
      this.periodTime.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
      this.periodTime.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
      this.periodTime.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
      this.periodTime.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
      this.periodTime.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
      this.periodTime.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.periodTime.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
      this.periodTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.periodTime.Indent = 3;
      this.periodTime.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.periodTime.LabelSize = new System.Drawing.Size(108, 16);
      this.periodTime.LabelText = "Step Time :";
      this.periodTime.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.periodTime.Location = new System.Drawing.Point(0, 64);
      this.periodTime.Margin = new System.Windows.Forms.Padding(0);
      this.periodTime.Name = "periodTime";
      this.periodTime.Size = new System.Drawing.Size(116, 32);
      this.periodTime.TabIndex = 3;
      // 
      // basePanel
      // 
      this.basePanel.AutoSize = true;
      this.basePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.basePanel.Controls.Add(this.measurementDelay);
      this.basePanel.Controls.Add(this.measurementTime);
      this.basePanel.Controls.Add(this.periodTime);
      this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.basePanel.Indents = new int[0];
      this.basePanel.Location = new System.Drawing.Point(3, 3);
      this.basePanel.Name = "basePanel";
      this.basePanel.Size = new System.Drawing.Size(116, 96);
      this.basePanel.TabIndex = 21;
      // 
      // measurementDelay
      // 
      this.measurementDelay.AutoSize = true;
      this.measurementDelay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.measurementDelay.FieldIndent = 21;
      this.measurementDelay.FieldSize = new System.Drawing.Size(92, 28);
      // 
      // measurementDelay.FocusReactiveField
      // 
      this.measurementDelay.FocusReactiveField.AutoSize = true;
      this.measurementDelay.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      // 
      // measurementDelay.FocusReactiveField.FocusedField
      // 
      this.measurementDelay.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnApplyButtonPressed;
      this.measurementDelay.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.measurementDelay.FocusReactiveField.FocusedField.Enabled = true;
      this.measurementDelay.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F);
      this.measurementDelay.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
      this.measurementDelay.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.measurementDelay.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
      this.measurementDelay.FocusReactiveField.FocusedField.ReadOnly = false;
      this.measurementDelay.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
      this.measurementDelay.FocusReactiveField.FocusedField.TabIndex = 1;
      this.measurementDelay.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
      this.measurementDelay.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F);
      this.measurementDelay.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
      this.measurementDelay.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
      this.measurementDelay.FocusReactiveField.Name = "field";
      this.measurementDelay.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
      this.measurementDelay.FocusReactiveField.TabIndex = 1;
      // 
      // measurementDelay.FocusReactiveField.UnfocusedLabel
      // 
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.measurementDelay.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
      this.measurementDelay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.measurementDelay.Indent = 3;
      this.measurementDelay.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.measurementDelay.LabelSize = new System.Drawing.Size(108, 16);
      this.measurementDelay.LabelText = "Meas. Delay :";
      this.measurementDelay.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.measurementDelay.Location = new System.Drawing.Point(0, 0);
      this.measurementDelay.Margin = new System.Windows.Forms.Padding(0);
      this.measurementDelay.Name = "measurementDelay";
      this.measurementDelay.Size = new System.Drawing.Size(116, 32);
      this.measurementDelay.TabIndex = 1;
      // 
      // FocusReactiveIvTraceMeasurementCommonSetupUI
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.basePanel);
      this.Name = "FocusReactiveIvTraceMeasurementCommonSetupUI";
      this.Size = new System.Drawing.Size(126, 116);
      this.Enter += new System.EventHandler(this.FocusReactiveIvTraceMeasurementCommonSetupUI_Enter);
      this.Leave += new System.EventHandler(this.FocusReactiveIvTraceMeasurementCommonSetupUI_Leave);
      this.basePanel.ResumeLayout(false);
      this.basePanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField measurementTime;
    private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField periodTime;
    private Agilent.B1500.GuiModels.IndentedControlFlowLayoutPanel basePanel;
    private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField measurementDelay;
  }
}
