using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest {

public class FocusReactiveCollapsedSecondarySetupUI : FocusReactiveFolderContent, ICollapsedSecondarySetupUI {
    public int[] Indents {
        get { return this.basePanel.Indents; }
        set { this.basePanel.Indents = value; }
    }


    public INumericTextFieldCoordinator StartFieldCoordinator {
        get { return this.start.Field.Coordinator; }
    }

    public INumericTextFieldCoordinator StopFieldCoordinator {
        get { return this.stop.Field.Coordinator; }
    }

    public INumericTextFieldCoordinator NoOfStepsFieldCoordinator {
        get { return this.noOfSteps.Field.Coordinator; }
    }

    public INumericTextFieldCoordinator StepFieldCoordinator {
        get { return this.step.Field.Coordinator; }
    }

    public IPolarityFieldCoordinator StartPolarity {
        get { return this.start.PolarityCoordinator; }
    }

    public IPolarityFieldCoordinator StopPolarity {
        get { return this.stop.PolarityCoordinator; }
    }


    public void UpdateFields() {
        ((INumericProxyManip) this.start.Field.Coordinator.Proxy).AssertValueChange();
        ((INumericProxyManip) this.stop.Field.Coordinator.Proxy).AssertValueChange();
        ((INumericProxyManip) this.noOfSteps.Field.Coordinator.Proxy).AssertValueChange();
        ((INumericProxyManip) this.step.Field.Coordinator.Proxy).AssertValueChange();
        this.start.PolarityCoordinator.AssertValueChange();
        this.stop.PolarityCoordinator.AssertValueChange();
    }

    public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
        add { this.editMenuChangeRequest += value; }
        remove { this.editMenuChangeRequest -= value; }
    }

    public void SetEditMenu(MenuStateList.UserAccountState userState) {
        this.userAccountState = userState;

        if (this.er != null) {
            if (this.userAccountState == MenuStateList.UserAccountState.Operator) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.start.Field);
            }
            else {
                if (this.start.Field.Focused) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.start.Field);
                }
                if (this.stop.Field.Focused) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                }
                if (this.noOfSteps.Field.Focused) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
                }
            }
        }
    }


    private EditMenuChangeRequestEventHandler er;
    private event EditMenuChangeRequestEventHandler editMenuChangeRequest {
        add { this.er += value; }
        remove { this.er -= value; }
    }
    private MenuStateList stateList = new MenuStateList();
    private MenuStateList.UserAccountState userAccountState;

    public FocusReactiveCollapsedSecondarySetupUI() {
        InitializeComponent();
        setFocusCallbacks(this);
    }

    private void setFocusCallbacks(Control parent){

        foreach (Control control in parent.Controls) {

            if (control.Controls != null)
                setFocusCallbacks(control);

            control.Enter += gotFocus;
            control.Leave += lostFocus;

        }
    }

    private void gotFocus(object sender ,EventArgs e) {

        if (sender is TopLabeledFocusReactiveTextBoxNumericField) {
            TopLabeledFocusReactiveTextBoxNumericField textBox = (TopLabeledFocusReactiveTextBoxNumericField) sender;

            if (this.noOfSteps.Name.Equals(textBox.Name)) {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.noOfSteps.Field);
                }
                else {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
                }
            }
        }
        if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField) {
            TopLabeledFocusReactiveTextBoxNumericPolarityField textBoxPolarity = (TopLabeledFocusReactiveTextBoxNumericPolarityField) sender;

            if (this.userAccountState == MenuStateList.UserAccountState.Operator) {
                if (this.start.Name.Equals(textBoxPolarity.Name)) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.start.Field);
                }
                if (this.stop.Name.Equals(textBoxPolarity.Name)) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.stop.Field);
                }
            }
            else {
                if (this.start.Name.Equals(textBoxPolarity.Name)) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.start.Field);
                }
                if (this.stop.Name.Equals(textBoxPolarity.Name)) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                }
            }

        }
    }

    private void lostFocus(object sender, EventArgs e) {

        if (sender is TopLabeledFocusReactiveTextBoxNumericField) {
            TopLabeledFocusReactiveTextBoxNumericField textBox = (TopLabeledFocusReactiveTextBoxNumericField) sender;

            if (this.start.Name.Equals(textBox.Name)) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.start.Field);
            }
            if (this.stop.Name.Equals(textBox.Name)) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
            }
            if (this.noOfSteps.Name.Equals(textBox.Name)) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
            }
        }

        if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField) {
            TopLabeledFocusReactiveTextBoxNumericPolarityField textBoxPolarity = (TopLabeledFocusReactiveTextBoxNumericPolarityField) sender;

            if (this.stop.Name.Equals(textBoxPolarity.Name)) {
                if (this.stop.Name.Equals(textBoxPolarity.Name)) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                }
                if (this.noOfSteps.Name.Equals(textBoxPolarity.Name)) {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
                }
            }

        }
    }

    private void FocusReactiveCollapsedSecondarySetupUI_Enter(object sender, EventArgs e) {
        if (this.userAccountState == MenuStateList.UserAccountState.Operator) {
            if (this.start.Field.Focused) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.start.Field);
            }
            if (this.stop.Field.Focused) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.stop.Field);
            }
            if (this.noOfSteps.Field.Focused) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.noOfSteps.Field);
            }
        }
        else {
            if (this.start.Field.Focused) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.start.Field);
            }
            if (this.stop.Field.Focused) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
            }
            if (this.noOfSteps.Field.Focused) {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
            }
        }
    }

    private void FocusReactiveCollapsedSecondarySetupUI_Leave(object sender, EventArgs e) {
        if (this.start.Focused) {
            changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.start.Field);
        }
        if (this.stop.Focused) {
            changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
        }
        if (this.noOfSteps.Focused) {
            changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
        }
    }

    private void changeMenu(int[] list, IEditMenu menu) {
        if (this.er != null) {
            this.er.Invoke(list, menu);
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.basePanel = new IndentedControlFlowLayoutPanel();
        this.start = new TopLabeledFocusReactiveTextBoxNumericPolarityField();
        this.stop = new TopLabeledFocusReactiveTextBoxNumericPolarityField();
        this.step = new TopLabeledTextReadonlyNumericField();
        this.noOfSteps = new TopLabeledFocusReactiveTextBoxNumericField();
        this.basePanel.SuspendLayout();
        this.SuspendLayout();
        //
        // basePanel
        //
        this.basePanel.AutoSize = true;
        this.basePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.basePanel.Controls.Add(this.start);
        this.basePanel.Controls.Add(this.stop);
        this.basePanel.Controls.Add(this.step);
        this.basePanel.Controls.Add(this.noOfSteps);
        this.basePanel.FlowDirection = FlowDirection.TopDown;
        this.basePanel.Indents = new int[0];
        this.basePanel.Location = new Point(0, 0);
        this.basePanel.Margin = new Padding(0);
        this.basePanel.Name = "basePanel";
        this.basePanel.Size = new Size(116, 128);
        this.basePanel.TabIndex = 50;
        this.basePanel.WrapContents = false;
        //
        // start
        //
        this.start.AutoSize = true;
        this.start.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.start.FieldIndent = 21;
        this.start.FieldSize = new Size(92, 28);
        this.start.FocusReactiveField.AutoSize = true;
        this.start.FocusReactiveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.start.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.ApplyOnLeave;
        this.start.FocusReactiveField.FocusedField.BorderStyle = BorderStyle.Fixed3D;
        this.start.FocusReactiveField.FocusedField.Enabled = true;
        this.start.FocusReactiveField.FocusedField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.start.FocusReactiveField.FocusedField.Location = new Point(-92, -28);
        this.start.FocusReactiveField.FocusedField.Margin = new Padding(0, 0, 0, 0);
        this.start.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
        this.start.FocusReactiveField.FocusedField.ReadOnly = false;
        this.start.FocusReactiveField.FocusedField.Size = new Size(92, 28);
        this.start.FocusReactiveField.FocusedField.TabIndex = 1;
        this.start.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
        this.start.FocusReactiveField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.start.FocusReactiveField.Location = new Point(21, 0);
        this.start.FocusReactiveField.Margin = new Padding(0);
        this.start.FocusReactiveField.Name = "field";
        this.start.FocusReactiveField.Size = new Size(92, 16);
        this.start.FocusReactiveField.TabIndex = 1;
        this.start.FocusReactiveField.UnfocusedLabel.BackColor = SystemColors.Control;
        this.start.FocusReactiveField.UnfocusedLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.start.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
        this.start.FocusReactiveField.UnfocusedLabel.Location = new Point(0, 0);
        this.start.FocusReactiveField.UnfocusedLabel.Margin = new Padding(0);
        this.start.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
        this.start.FocusReactiveField.UnfocusedLabel.Size = new Size(92, 16);
        this.start.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
        this.start.FocusReactiveField.UnfocusedLabel.TextAlign = ContentAlignment.MiddleRight;
        this.start.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
        this.start.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.start.Indent = 3;
        this.start.LabelFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
        this.start.LabelSize = new Size(113, 16);
        this.start.LabelText = "Start :";
        this.start.LabelTextAlign = ContentAlignment.MiddleLeft;
        this.start.Location = new Point(0, 0);
        this.start.Margin = new Padding(0);
        this.start.Name = "start";
        this.start.Size = new Size(116, 32);
        this.start.TabIndex = 1;
        //
        // stop
        //
        this.stop.AutoSize = true;
        this.stop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.stop.FieldIndent = 21;
        this.stop.FieldSize = new Size(92, 28);
        this.stop.FocusReactiveField.AutoSize = true;
        this.stop.FocusReactiveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.stop.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.ApplyOnLeave;
        this.stop.FocusReactiveField.FocusedField.BorderStyle = BorderStyle.Fixed3D;
        this.stop.FocusReactiveField.FocusedField.Enabled = true;
        this.stop.FocusReactiveField.FocusedField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.stop.FocusReactiveField.FocusedField.Location = new Point(-92, -28);
        this.stop.FocusReactiveField.FocusedField.Margin = new Padding(0, 0, 0, 0);
        this.stop.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
        this.stop.FocusReactiveField.FocusedField.ReadOnly = false;
        this.stop.FocusReactiveField.FocusedField.Size = new Size(92, 28);
        this.stop.FocusReactiveField.FocusedField.TabIndex = 1;
        this.stop.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
        this.stop.FocusReactiveField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.stop.FocusReactiveField.Location = new Point(21, 0);
        this.stop.FocusReactiveField.Margin = new Padding(0);
        this.stop.FocusReactiveField.Name = "field";
        this.stop.FocusReactiveField.Size = new Size(92, 16);
        this.stop.FocusReactiveField.TabIndex = 1;
        this.stop.FocusReactiveField.UnfocusedLabel.BackColor = SystemColors.Control;
        this.stop.FocusReactiveField.UnfocusedLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.stop.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
        this.stop.FocusReactiveField.UnfocusedLabel.Location = new Point(0, 0);
        this.stop.FocusReactiveField.UnfocusedLabel.Margin = new Padding(0);
        this.stop.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
        this.stop.FocusReactiveField.UnfocusedLabel.Size = new Size(92, 16);
        this.stop.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
        this.stop.FocusReactiveField.UnfocusedLabel.TextAlign = ContentAlignment.MiddleRight;
        this.stop.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
        this.stop.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.stop.Indent = 3;
        this.stop.LabelFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
        this.stop.LabelSize = new Size(113, 16);
        this.stop.LabelText = "Stop :";
        this.stop.LabelTextAlign = ContentAlignment.MiddleLeft;
        this.stop.Location = new Point(0, 32);
        this.stop.Margin = new Padding(0);
        this.stop.Name = "stop";
        this.stop.Size = new Size(116, 32);
        this.stop.TabIndex = 2;
        //
        // step
        //
        this.step.FieldBreak = 18;
        this.step.FieldFont = new Font("Tahoma", 8.25F);
        this.step.FieldIndent = 21;
        this.step.FieldSize = new Size(113, 16);
        this.step.FieldTextAlign = ContentAlignment.MiddleRight;
        this.step.Indent = 3;
        this.step.LabelFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
        this.step.LabelSize = new Size(113, 16);
        this.step.LabelText = "Step :";
        this.step.LabelTextAlign = ContentAlignment.MiddleLeft;
        this.step.Location = new Point(0, 64);
        this.step.Margin = new Padding(0);
        this.step.Name = "step";
        this.step.Size = new Size(116, 32);
        this.step.TabIndex = 3;
        this.step.TabStop = false;
        //
        // noOfSteps
        //
        this.noOfSteps.AutoSize = true;
        this.noOfSteps.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.noOfSteps.FieldIndent = 21;
        this.noOfSteps.FieldSize = new Size(92, 28);
        this.noOfSteps.FocusReactiveField.AutoSize = true;
        this.noOfSteps.FocusReactiveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.noOfSteps.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.ApplyOnLeave;
        this.noOfSteps.FocusReactiveField.FocusedField.BorderStyle = BorderStyle.Fixed3D;
        this.noOfSteps.FocusReactiveField.FocusedField.Enabled = true;
        this.noOfSteps.FocusReactiveField.FocusedField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.noOfSteps.FocusReactiveField.FocusedField.Location = new Point(-92, -28);
        this.noOfSteps.FocusReactiveField.FocusedField.Margin = new Padding(0, 0, 0, 0);
        this.noOfSteps.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
        this.noOfSteps.FocusReactiveField.FocusedField.ReadOnly = false;
        this.noOfSteps.FocusReactiveField.FocusedField.Size = new Size(92, 28);
        this.noOfSteps.FocusReactiveField.FocusedField.TabIndex = 1;
        this.noOfSteps.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
        this.noOfSteps.FocusReactiveField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.noOfSteps.FocusReactiveField.Location = new Point(21, 0);
        this.noOfSteps.FocusReactiveField.Margin = new Padding(0);
        this.noOfSteps.FocusReactiveField.Name = "field";
        this.noOfSteps.FocusReactiveField.Size = new Size(92, 16);
        this.noOfSteps.FocusReactiveField.TabIndex = 1;
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.BackColor = SystemColors.Control;
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.Location = new Point(0, 0);
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.Margin = new Padding(0);
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.Size = new Size(92, 16);
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.TextAlign = ContentAlignment.MiddleRight;
        this.noOfSteps.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
        this.noOfSteps.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.noOfSteps.Indent = 3;
        this.noOfSteps.LabelFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
        this.noOfSteps.LabelSize = new Size(113, 16);
        this.noOfSteps.LabelText = "No. of Steps :";
        this.noOfSteps.LabelTextAlign = ContentAlignment.MiddleLeft;
        this.noOfSteps.Location = new Point(0, 96);
        this.noOfSteps.Margin = new Padding(0);
        this.noOfSteps.Name = "noOfSteps";
        this.noOfSteps.Size = new Size(116, 32);
        this.noOfSteps.TabIndex = 4;
        //
        // FocusReactiveCollapsedSecondarySetupUI
        //
        this.AutoScaleMode = AutoScaleMode.Inherit;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.basePanel);
        this.Name = "FocusReactiveCollapsedSecondarySetupUI";
        this.Size = new Size(116, 128);
        this.Enter += new EventHandler(this.FocusReactiveCollapsedSecondarySetupUI_Enter);
        this.Leave += new EventHandler(this.FocusReactiveCollapsedSecondarySetupUI_Leave);
        this.basePanel.ResumeLayout(false);
        this.basePanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private IContainer components;
    private IndentedControlFlowLayoutPanel basePanel;
    private TopLabeledFocusReactiveTextBoxNumericPolarityField stop;
    private TopLabeledFocusReactiveTextBoxNumericField noOfSteps;
    private TopLabeledTextReadonlyNumericField step;
    private TopLabeledFocusReactiveTextBoxNumericPolarityField start;
}
}
