/*
 * A panel of four labeled input fields (mode choice, stop value with polarity, number of steps,
 * compliance) stacked top to bottom. As focus moves among them, it tells listeners which edit menu
 * to show. The constructor builds the controls and then hooks Enter and Leave on every descendant,
 * routing them to gotFocus and lostFocus; the control's own Enter and Leave go to the two handlers
 * named after the class. Every path ends in changeMenu, which raises EditMenuChangeRequest with a
 * state array and the field that should own the menu. The user state stored by SetEditMenu picks
 * operator or normal states.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FocusReactiveIvTraceCollapsedPrimarySetupUI : FocusReactiveFolderContent, IIvTraceCollapsedPrimarySetupUI
    {
        private IContainer components;
        private IndentedControlFlowLayoutPanel basePanel;
        private TopLabeledFocusReactiveTextBoxNumericField compliance;
        private TopLabeledFocusReactiveComboBoxDescriptorField mode;
        private TopLabeledFocusReactiveTextBoxNumericField noOfSteps;
        private TopLabeledFocusReactiveTextBoxNumericPolarityField stop;
        /// <summary>
        /// Supplies the int arrays sent with each request (init state, box-select state and its
        /// operator variant); created once and shared by every handler.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Set only by SetEditMenu; until then it holds the enum's default value, and the Enter,
        /// gotFocus and SetEditMenu paths compare it with Operator to pick the menu state.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        /// <summary>
        /// Backing delegate for EditMenuChangeRequest; null while nobody is subscribed.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        public FocusReactiveIvTraceCollapsedPrimarySetupUI()
        {
            // Order matters: setFocusCallbacks walks the Controls collections, so the child fields
            // must already exist, which they do only after InitializeComponent.
            this.InitializeComponent();
            this.setFocusCallbacks(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Single exit for all menu changes; with no subscriber the request is dropped, and it is
        /// not queued or replayed once someone subscribes.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Runs when focus enters this control as a whole. It checks which inner Field reports
        /// Focused and requests the operator or normal box-select menu for that field. If no inner
        /// field is focused at that moment, nothing is sent.
        /// </summary>
        private void FocusReactiveIvTraceCollapsedPrimarySetupUI_Enter(object sender, EventArgs e)
        {
            if (this.userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.mode.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.mode.Field);
                }
                if (this.stop.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.stop.Field);
                }
                if (this.noOfSteps.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.noOfSteps.Field);
                }
                if (this.compliance.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.compliance.Field);
                }
            }
            else
            {
                if (this.mode.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.mode.Field);
                }
                if (this.stop.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                }
                if (this.noOfSteps.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
                }
                if (this.compliance.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
                }
            }
        }

        /// <summary>
        /// On leaving, the focused field gets the normal box-select state whatever the user account
        /// state is, unlike the Enter handler.
        /// </summary>
        private void FocusReactiveIvTraceCollapsedPrimarySetupUI_Leave(object sender, EventArgs e)
        {
            if (this.mode.Field.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.mode.Field);
            }
            if (this.stop.Field.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
            }
            if (this.noOfSteps.Field.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
            }
            if (this.compliance.Field.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
            }
        }

        /// <summary>
        /// Called for Enter on each descendant control. The sender is matched first by type and
        /// then by Name against the labeled fields, so inner parts named "field" or
        /// "unfocusedLabel" never match by name. Example: an operator focusing noOfSteps reaches
        /// the third branch; its Name "noOfSteps" equals noOfSteps.Name, so
        /// MenuEditVariousBoxSelectOperatorState is sent with noOfSteps.Field.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {
            if (sender is TopLabeledFocusReactiveComboBoxDescriptorField)
            {
                TopLabeledFocusReactiveComboBoxDescriptorField field = (TopLabeledFocusReactiveComboBoxDescriptorField) sender;
                if (this.mode.Name.Equals(field.Name))
                {
                    if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.mode.Field);
                    }
                    else
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.mode.Field);
                    }
                }
            }
            if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
            {
                TopLabeledFocusReactiveTextBoxNumericPolarityField field2 = (TopLabeledFocusReactiveTextBoxNumericPolarityField) sender;
                if (this.stop.Name.Equals(field2.Name))
                {
                    if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.stop.Field);
                    }
                    else
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                    }
                }
            }
            // This branch also compares against stop.Name, so it reacts to stop only if the stop
            // field's type passes this type test.
            if (sender is TopLabeledFocusReactiveTextBoxNumericField)
            {
                TopLabeledFocusReactiveTextBoxNumericField field3 = (TopLabeledFocusReactiveTextBoxNumericField) sender;
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (this.stop.Name.Equals(field3.Name))
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.stop.Field);
                    }
                    if (this.noOfSteps.Name.Equals(field3.Name))
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.noOfSteps.Field);
                    }
                    if (this.compliance.Name.Equals(field3.Name))
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.compliance.Field);
                    }
                }
                else
                {
                    if (this.stop.Name.Equals(field3.Name))
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                    }
                    if (this.noOfSteps.Name.Equals(field3.Name))
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
                    }
                    if (this.compliance.Name.Equals(field3.Name))
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
                    }
                }
            }
        }

        /// <summary>
        /// Lays out four fields, each 0x74 (116) wide and 0x20 (32) high, at y 0, 32, 64 and 96,
        /// filling the 0x74 by 0x80 (116 by 128) panel. Each editor starts 0x15 (21) px in and is
        /// 0x5c (92) px wide, so it ends at 113, the 0x71 label width. The focused editors sit at
        /// (-92, -28), the negative of their own size. Layout is suspended while properties are set
        /// and resumed at the end. The control's own Enter and Leave are hooked here, not by
        /// setFocusCallbacks.
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel = new IndentedControlFlowLayoutPanel();
            this.mode = new TopLabeledFocusReactiveComboBoxDescriptorField();
            this.stop = new TopLabeledFocusReactiveTextBoxNumericPolarityField();
            this.noOfSteps = new TopLabeledFocusReactiveTextBoxNumericField();
            this.compliance = new TopLabeledFocusReactiveTextBoxNumericField();
            this.basePanel.SuspendLayout();
            base.SuspendLayout();
            this.basePanel.AutoSize = true;
            this.basePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.basePanel.Controls.Add(this.mode);
            this.basePanel.Controls.Add(this.stop);
            this.basePanel.Controls.Add(this.noOfSteps);
            this.basePanel.Controls.Add(this.compliance);
            this.basePanel.FlowDirection = FlowDirection.TopDown;
            this.basePanel.Indents = new int[0];
            this.basePanel.Location = new Point(0, 0);
            this.basePanel.Margin = new Padding(0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new Size(0x74, 0x80);
            this.basePanel.TabIndex = 50;
            this.basePanel.WrapContents = false;
            this.mode.AutoSize = true;
            this.mode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mode.FieldIndent = 0x15;
            this.mode.FieldSize = new Size(0x5c, 0x1c);
            this.mode.FocusReactiveField.AutoSize = true;
            this.mode.FocusReactiveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mode.FocusReactiveField.FocusedField.DrawMode = DrawMode.Normal;
            this.mode.FocusReactiveField.FocusedField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.mode.FocusReactiveField.FocusedField.Items = new object[0];
            this.mode.FocusReactiveField.FocusedField.Location = new Point(-92, -28);
            this.mode.FocusReactiveField.FocusedField.Margin = new Padding(0, 0, 0, 0);
            this.mode.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.mode.FocusReactiveField.FocusedField.SelectedIndex = -1;
            this.mode.FocusReactiveField.FocusedField.SelectionLength = 0;
            this.mode.FocusReactiveField.FocusedField.SelectionOnly = false;
            this.mode.FocusReactiveField.FocusedField.SelectionStart = 0;
            this.mode.FocusReactiveField.FocusedField.Size = new Size(0x5c, 0x1c);
            this.mode.FocusReactiveField.FocusedField.TabIndex = 1;
            this.mode.FocusReactiveField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.mode.FocusReactiveField.Location = new Point(0x15, 0);
            this.mode.FocusReactiveField.Margin = new Padding(0);
            this.mode.FocusReactiveField.Name = "field";
            this.mode.FocusReactiveField.Size = new Size(0x5c, 0x10);
            this.mode.FocusReactiveField.TabIndex = 1;
            this.mode.FocusReactiveField.UnfocusedLabel.BackColor = SystemColors.Control;
            this.mode.FocusReactiveField.UnfocusedLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.mode.FocusReactiveField.UnfocusedLabel.ImageKey = "ComboBoxButtonIcon";
            this.mode.FocusReactiveField.UnfocusedLabel.Location = new Point(0, 0);
            this.mode.FocusReactiveField.UnfocusedLabel.Margin = new Padding(0);
            this.mode.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.mode.FocusReactiveField.UnfocusedLabel.Size = new Size(0x5c, 0x10);
            this.mode.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.mode.FocusReactiveField.UnfocusedLabel.TextAlign = ContentAlignment.MiddleRight;
            this.mode.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.mode.Indent = 3;
            this.mode.LabelFont = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.mode.LabelSize = new Size(0x71, 0x10);
            this.mode.LabelText = "Mode :";
            this.mode.LabelTextAlign = ContentAlignment.MiddleLeft;
            this.mode.Location = new Point(0, 0);
            this.mode.Margin = new Padding(0);
            this.mode.Name = "mode";
            this.mode.Size = new Size(0x74, 0x20);
            this.mode.TabIndex = 1;
            this.stop.AutoSize = true;
            this.stop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.stop.FieldIndent = 0x15;
            this.stop.FieldSize = new Size(0x5c, 0x1c);
            this.stop.FocusReactiveField.AutoSize = true;
            this.stop.FocusReactiveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.stop.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.OnEnterKeyOrLeave;
            this.stop.FocusReactiveField.FocusedField.BorderStyle = BorderStyle.Fixed3D;
            this.stop.FocusReactiveField.FocusedField.Enabled = true;
            this.stop.FocusReactiveField.FocusedField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.stop.FocusReactiveField.FocusedField.Location = new Point(-92, -28);
            this.stop.FocusReactiveField.FocusedField.Margin = new Padding(0, 0, 0, 0);
            this.stop.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.stop.FocusReactiveField.FocusedField.ReadOnly = false;
            this.stop.FocusReactiveField.FocusedField.Size = new Size(0x5c, 0x1c);
            this.stop.FocusReactiveField.FocusedField.TabIndex = 1;
            this.stop.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.stop.FocusReactiveField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.stop.FocusReactiveField.Location = new Point(0x15, 0);
            this.stop.FocusReactiveField.Margin = new Padding(0);
            this.stop.FocusReactiveField.Name = "field";
            this.stop.FocusReactiveField.Size = new Size(0x5c, 0x10);
            this.stop.FocusReactiveField.TabIndex = 1;
            this.stop.FocusReactiveField.UnfocusedLabel.BackColor = SystemColors.Control;
            this.stop.FocusReactiveField.UnfocusedLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.stop.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.stop.FocusReactiveField.UnfocusedLabel.Location = new Point(0, 0);
            this.stop.FocusReactiveField.UnfocusedLabel.Margin = new Padding(0);
            this.stop.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.stop.FocusReactiveField.UnfocusedLabel.Size = new Size(0x5c, 0x10);
            this.stop.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.stop.FocusReactiveField.UnfocusedLabel.TextAlign = ContentAlignment.MiddleRight;
            this.stop.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.stop.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.stop.Indent = 3;
            this.stop.LabelFont = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.stop.LabelSize = new Size(0x71, 0x10);
            this.stop.LabelText = "Stop :";
            this.stop.LabelTextAlign = ContentAlignment.MiddleLeft;
            this.stop.Location = new Point(0, 0x20);
            this.stop.Margin = new Padding(0);
            this.stop.Name = "stop";
            this.stop.Size = new Size(0x74, 0x20);
            this.stop.TabIndex = 2;
            this.noOfSteps.AutoSize = true;
            this.noOfSteps.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.noOfSteps.FieldIndent = 0x15;
            this.noOfSteps.FieldSize = new Size(0x5c, 0x1c);
            this.noOfSteps.FocusReactiveField.AutoSize = true;
            this.noOfSteps.FocusReactiveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.noOfSteps.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.OnEnterKeyOrLeave;
            this.noOfSteps.FocusReactiveField.FocusedField.BorderStyle = BorderStyle.Fixed3D;
            this.noOfSteps.FocusReactiveField.FocusedField.Enabled = true;
            this.noOfSteps.FocusReactiveField.FocusedField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.noOfSteps.FocusReactiveField.FocusedField.Location = new Point(-92, -28);
            this.noOfSteps.FocusReactiveField.FocusedField.Margin = new Padding(0, 0, 0, 0);
            this.noOfSteps.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.noOfSteps.FocusReactiveField.FocusedField.ReadOnly = false;
            this.noOfSteps.FocusReactiveField.FocusedField.Size = new Size(0x5c, 0x1c);
            this.noOfSteps.FocusReactiveField.FocusedField.TabIndex = 1;
            this.noOfSteps.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.noOfSteps.FocusReactiveField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.noOfSteps.FocusReactiveField.Location = new Point(0x15, 0);
            this.noOfSteps.FocusReactiveField.Margin = new Padding(0);
            this.noOfSteps.FocusReactiveField.Name = "field";
            this.noOfSteps.FocusReactiveField.Size = new Size(0x5c, 0x10);
            this.noOfSteps.FocusReactiveField.TabIndex = 1;
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.BackColor = SystemColors.Control;
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.Location = new Point(0, 0);
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.Margin = new Padding(0);
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.Size = new Size(0x5c, 0x10);
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.TextAlign = ContentAlignment.MiddleRight;
            this.noOfSteps.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.noOfSteps.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.noOfSteps.Indent = 3;
            this.noOfSteps.LabelFont = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.noOfSteps.LabelSize = new Size(0x71, 0x10);
            this.noOfSteps.LabelText = "No. of Steps :";
            this.noOfSteps.LabelTextAlign = ContentAlignment.MiddleLeft;
            this.noOfSteps.Location = new Point(0, 0x40);
            this.noOfSteps.Margin = new Padding(0);
            this.noOfSteps.Name = "noOfSteps";
            this.noOfSteps.Size = new Size(0x74, 0x20);
            this.noOfSteps.TabIndex = 3;
            this.compliance.AutoSize = true;
            this.compliance.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.compliance.FieldIndent = 0x15;
            this.compliance.FieldSize = new Size(0x5c, 0x1c);
            this.compliance.FocusReactiveField.AutoSize = true;
            this.compliance.FocusReactiveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.compliance.FocusReactiveField.FocusedField.ApplyBehavior = TextFieldApplyBehavior.OnEnterKeyOrLeave;
            this.compliance.FocusReactiveField.FocusedField.BorderStyle = BorderStyle.Fixed3D;
            this.compliance.FocusReactiveField.FocusedField.Enabled = true;
            this.compliance.FocusReactiveField.FocusedField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.compliance.FocusReactiveField.FocusedField.Location = new Point(-92, -28);
            this.compliance.FocusReactiveField.FocusedField.Margin = new Padding(0, 0, 0, 0);
            this.compliance.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.compliance.FocusReactiveField.FocusedField.ReadOnly = false;
            this.compliance.FocusReactiveField.FocusedField.Size = new Size(0x5c, 0x1c);
            this.compliance.FocusReactiveField.FocusedField.TabIndex = 1;
            this.compliance.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.compliance.FocusReactiveField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.compliance.FocusReactiveField.Location = new Point(0x15, 0);
            this.compliance.FocusReactiveField.Margin = new Padding(0);
            this.compliance.FocusReactiveField.Name = "field";
            this.compliance.FocusReactiveField.Size = new Size(0x5c, 0x10);
            this.compliance.FocusReactiveField.TabIndex = 1;
            this.compliance.FocusReactiveField.UnfocusedLabel.BackColor = SystemColors.Control;
            this.compliance.FocusReactiveField.UnfocusedLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.compliance.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.compliance.FocusReactiveField.UnfocusedLabel.Location = new Point(0, 0);
            this.compliance.FocusReactiveField.UnfocusedLabel.Margin = new Padding(0);
            this.compliance.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.compliance.FocusReactiveField.UnfocusedLabel.Size = new Size(0x5c, 0x10);
            this.compliance.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.compliance.FocusReactiveField.UnfocusedLabel.TextAlign = ContentAlignment.MiddleRight;
            this.compliance.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.compliance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.compliance.Indent = 3;
            this.compliance.LabelFont = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.compliance.LabelSize = new Size(0x71, 0x10);
            this.compliance.LabelText = "Compliance :";
            this.compliance.LabelTextAlign = ContentAlignment.MiddleLeft;
            this.compliance.Location = new Point(0, 0x60);
            this.compliance.Margin = new Padding(0);
            this.compliance.Name = "compliance";
            this.compliance.Size = new Size(0x74, 0x20);
            this.compliance.TabIndex = 4;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.Controls.Add(this.basePanel);
            base.Name = "FocusReactiveIvTraceCollapsedPrimarySetupUI";
            base.Size = new Size(0x74, 0x80);
            base.Enter += new EventHandler(this.FocusReactiveIvTraceCollapsedPrimarySetupUI_Enter);
            base.Leave += new EventHandler(this.FocusReactiveIvTraceCollapsedPrimarySetupUI_Leave);
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// On Leave of a descendant, mode goes back to MenuEditInitState, while stop, noOfSteps and
        /// compliance get MenuEditVariousBoxSelectState. The user account state is not consulted
        /// here.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {
            if (sender is TopLabeledFocusReactiveComboBoxDescriptorField)
            {
                TopLabeledFocusReactiveComboBoxDescriptorField field = (TopLabeledFocusReactiveComboBoxDescriptorField) sender;
                if (this.mode.Name.Equals(field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.mode.Field);
                }
            }
            if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
            {
                TopLabeledFocusReactiveTextBoxNumericPolarityField field2 = (TopLabeledFocusReactiveTextBoxNumericPolarityField) sender;
                if (this.stop.Name.Equals(field2.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                }
            }
            if (sender is TopLabeledFocusReactiveTextBoxNumericField)
            {
                TopLabeledFocusReactiveTextBoxNumericField field3 = (TopLabeledFocusReactiveTextBoxNumericField) sender;
                if (this.noOfSteps.Name.Equals(field3.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
                }
                if (this.compliance.Name.Equals(field3.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
                }
            }
        }

        /// <summary>
        /// The state is stored first, so later focus events use it even when nobody is subscribed
        /// yet. With a subscriber, an operator always gets the operator state paired with
        /// mode.Field, whether or not it is focused. Other users get the normal state only for a
        /// field that currently has focus; if none does, nothing is sent.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.mode.Field);
                }
                else
                {
                    if (this.mode.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.mode.Field);
                    }
                    if (this.stop.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);
                    }
                    if (this.noOfSteps.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);
                    }
                    if (this.compliance.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
                    }
                }
            }
        }

        /// <summary>
        /// Recurses into a child's own children before hooking that child, so every descendant, not
        /// just direct children, raises gotFocus and lostFocus. It runs once, from the constructor,
        /// so controls added later are not hooked.
        /// </summary>
        private void setFocusCallbacks(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Controls != null)
                {
                    this.setFocusCallbacks(control);
                }
                control.Enter += new EventHandler(this.gotFocus);
                control.Leave += new EventHandler(this.lostFocus);
            }
        }

        /// <summary>
        /// Returns the mode field's coordinator, the same object whose Proxy UpdateFields reaches.
        /// </summary>
        public IDescriptorFieldCoordinator ModeFieldCoordinator
        {
            get
            {
                return this.mode.Field.Coordinator;
            }
        }

        /// <summary>
        /// Forwards to basePanel, which starts with the empty array set in InitializeComponent.
        /// </summary>
        public int[] Indents
        {
            get
            {
                return this.basePanel.Indents;
            }
            set
            {
                this.basePanel.Indents = value;
            }
        }

        public INumericTextFieldCoordinator StopFieldCoordinator
        {
            get
            {
                return this.stop.Field.Coordinator;
            }
        }

        public INumericTextFieldCoordinator NoOfStepsFieldCoordinator
        {
            get
            {
                return this.noOfSteps.Field.Coordinator;
            }
        }

        public INumericTextFieldCoordinator ComplianceFieldCoordinator
        {
            get
            {
                return this.compliance.Field.Coordinator;
            }
        }

        /// <summary>
        /// The stop value's polarity has its own coordinator on the labeled wrapper rather than on
        /// stop.Field.
        /// </summary>
        public IPolarityFieldCoordinator StopPolarity
        {
            get
            {
                return this.stop.PolarityCoordinator;
            }
        }

        /// <summary>
        /// Explicit accessors over the private delegate, so changeMenu can test it for null and
        /// invoke it.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Makes each field's proxy announce a value change, in the order mode, stop, noOfSteps,
        /// compliance. Each cast throws InvalidCastException if a proxy does not implement the
        /// expected manipulation interface.
        /// </summary>
        public void UpdateFields()
        {
            ((IDescriptorProxyManip) this.mode.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip) this.stop.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip) this.noOfSteps.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip) this.compliance.Field.Coordinator.Proxy).AssertValueChange();
            // Polarity is notified last, through its coordinator directly, with no proxy cast.
            this.stop.PolarityCoordinator.AssertValueChange();
        }
    }
}
