namespace Agilent.B1500.Test.Operation.TracerTest
{
  partial class FocusReactiveCollapsedBiasSetupUI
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

    #region コンポーネント デザイナで生成されたコード

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.basePanel = new Agilent.B1500.GuiModels.IndentedControlFlowLayoutPanel();
      this.unit = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveComboBoxDescriptorField();
      this.source = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericPolarityField();
      this.compliance = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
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
      this.basePanel.Cursor = System.Windows.Forms.Cursors.Default;
      this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.basePanel.Indents = new int[] {
        3,
        21};
      this.basePanel.Location = new System.Drawing.Point(0, 0);
      this.basePanel.Margin = new System.Windows.Forms.Padding(0);
      this.basePanel.Name = "basePanel";
      this.basePanel.Size = new System.Drawing.Size(116, 96);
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
      this.source.FieldSize = new System.Drawing.Size(90, 28);
      this.source.FocusReactiveField.AutoSize = true;
      this.source.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.source.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
      this.source.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.source.FocusReactiveField.FocusedField.Enabled = true;
      this.source.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.source.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-90, -28);
      this.source.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.source.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
      this.source.FocusReactiveField.FocusedField.ReadOnly = false;
      this.source.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(90, 28);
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
      this.compliance.FieldSize = new System.Drawing.Size(90, 28);
      this.compliance.FocusReactiveField.AutoSize = true;
      this.compliance.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.compliance.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
      this.compliance.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.compliance.FocusReactiveField.FocusedField.Enabled = true;
      this.compliance.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.compliance.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-90, -28);
      this.compliance.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.compliance.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
      this.compliance.FocusReactiveField.FocusedField.ReadOnly = false;
      this.compliance.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(90, 28);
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
      // FocusReactiveCollapsedBiasSetupUI
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.basePanel);
      this.Name = "FocusReactiveCollapsedBiasSetupUI";
      this.Size = new System.Drawing.Size(116, 96);
      this.basePanel.ResumeLayout(false);
      this.basePanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private GuiModels.IndentedControlFlowLayoutPanel basePanel;
    private GuiModels.TopLabeledFocusReactiveComboBoxDescriptorField unit;
    private GuiModels.TopLabeledFocusReactiveTextBoxNumericPolarityField source;
    private GuiModels.TopLabeledFocusReactiveTextBoxNumericField compliance;
  }
}
