/*
 * A WinForms user control that stacks an Auto Timing check box and four numeric fields (duration,
 * delay, VAR1 step, VAR2 step) top-down in a bordered flow panel. Callers work through
 * IWaveformMonitorCommonSetupUI, which hands out each field's coordinator rather than the field
 * itself, plus a bool and a change event for the check box. Checking the box disables duration and
 * delay, while the two step fields stay enabled. SetItemizer and SetMessenger push one shared
 * object into all four coordinators, and Key raises Keyed with the given index.
 */
using System;
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using Agilent.B1500.GuiModels;

    using System.Windows.Forms;

    public class FocusReactiveWaveformMonitorCommonSetupUI : System.Windows.Forms.UserControl, IWaveformMonitorCommonSetupUI, Agilent.B1500.GuiModels.IItemizing, Agilent.B1500.GuiModels.IMessaging
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel basePanel;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField monitoringVar2Step;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField monitoringVar1Step;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField delay;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField duration;
        private System.Windows.Forms.CheckBox checkBoxAutoTiming;

        public event Agilent.B1500.GuiModels.GenericEventHandler<object, Agilent.B1500.GuiModels.GenericEventArgs<int>> Keyed;

        public FocusReactiveWaveformMonitorCommonSetupUI()
        {
            // Keyed starts with an empty handler so Key can invoke it without a null check. This
            // anonymous handler can never be unsubscribed, so Keyed is never null.
            this.Keyed = (object sender, Agilent.B1500.GuiModels.GenericEventArgs<int> args) =>
            {
            };
            this.InitializeComponent();
        }

        /// <summary>
        /// Subscribers attach straight to the check box's CheckedChanged, so they fire on user
        /// clicks and on the AutoTiming setter alike. They run after the internal handler attached
        /// in InitializeComponent.
        /// </summary>
        event System.EventHandler Agilent.B1500.Test.Operation.TracerTest.IWaveformMonitorCommonSetupUI.AutoTimingChanged
        {
            add
            {
                this.checkBoxAutoTiming.CheckedChanged += value;
            }
            remove
            {
                this.checkBoxAutoTiming.CheckedChanged -= value;
            }
        }

        /// <summary>
        /// Values typed into the field reach this coordinator when focus leaves the field, because
        /// ApplyBehavior is ApplyOnLeave.
        /// </summary>
        Agilent.B1500.GuiModels.INumericTextFieldCoordinator Agilent.B1500.Test.Operation.TracerTest.IWaveformMonitorCommonSetupUI.Delay
        {
            get
            {
                return this.delay.Field.Coordinator;
            }
        }

        Agilent.B1500.GuiModels.INumericTextFieldCoordinator Agilent.B1500.Test.Operation.TracerTest.IWaveformMonitorCommonSetupUI.Duration
        {
            get
            {
                return this.duration.Field.Coordinator;
            }
        }

        Agilent.B1500.GuiModels.INumericTextFieldCoordinator Agilent.B1500.Test.Operation.TracerTest.IWaveformMonitorCommonSetupUI.MonitoringVar1Step
        {
            get
            {
                return this.monitoringVar1Step.Field.Coordinator;
            }
        }

        Agilent.B1500.GuiModels.INumericTextFieldCoordinator Agilent.B1500.Test.Operation.TracerTest.IWaveformMonitorCommonSetupUI.MonitoringVar2Step
        {
            get
            {
                return this.monitoringVar2Step.Field.Coordinator;
            }
        }

        bool Agilent.B1500.Test.Operation.TracerTest.IWaveformMonitorCommonSetupUI.AutoTiming
        {
            get
            {
                return this.checkBoxAutoTiming.Checked;
            }
            set
            {
                this.checkBoxAutoTiming.Checked = value;
                // Setting Checked to its current value raises no CheckedChanged, so the handler is
                // called directly to resync the enabled state. On a real change it runs twice,
                // which does no harm because it only assigns Enabled.
                this.checkBoxAutoTiming_CheckedChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Must run after construction because the fields exist only once InitializeComponent has
        /// run.
        /// </summary>
        public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer)
        {
            this.delay.Field.Coordinator.Itemizer = itemizer;
            this.duration.Field.Coordinator.Itemizer = itemizer;
            this.monitoringVar1Step.Field.Coordinator.Itemizer = itemizer;
            this.monitoringVar2Step.Field.Coordinator.Itemizer = itemizer;
        }

        public void SetMessenger(Agilent.B1500.GuiModels.IMessenger messenger)
        {
            this.delay.Field.Coordinator.Messenger = messenger;
            this.duration.Field.Coordinator.Messenger = messenger;
            this.monitoringVar1Step.Field.Coordinator.Messenger = messenger;
            this.monitoringVar2Step.Field.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// The index is passed through unchecked and handlers run synchronously on the caller's
        /// thread.
        /// </summary>
        public void Key(int index)
        {
            this.Keyed(this, new Agilent.B1500.GuiModels.GenericEventArgs<int>(index));
        }

        /// <summary>
        /// For example, Checked = true gives duration.Enabled = false and delay.Enabled = false,
        /// while the VAR1 and VAR2 step fields are left untouched.
        /// </summary>
        private void checkBoxAutoTiming_CheckedChanged(object sender, System.EventArgs e)
        {
            this.duration.Enabled = !this.checkBoxAutoTiming.Checked;
            this.delay.Enabled = !this.checkBoxAutoTiming.Checked;
        }

        /// <summary>
        /// When disposing is false only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.basePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.duration = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.delay = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.monitoringVar1Step = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.monitoringVar2Step = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.checkBoxAutoTiming = new System.Windows.Forms.CheckBox();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.AutoSize = true;
            this.basePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.basePanel.Controls.Add(this.checkBoxAutoTiming);
            this.basePanel.Controls.Add(this.duration);
            this.basePanel.Controls.Add(this.delay);
            this.basePanel.Controls.Add(this.monitoringVar1Step);
            this.basePanel.Controls.Add(this.monitoringVar2Step);
            this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Margin = new System.Windows.Forms.Padding(0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(125, 168);
            this.basePanel.TabIndex = 0;
            // 
            // duration
            // 
            this.duration.AutoSize = true;
            this.duration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.duration.FieldIndent = 21;
            this.duration.FieldSize = new System.Drawing.Size(92, 28);
            this.duration.FocusReactiveField.AutoSize = true;
            this.duration.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.duration.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
            this.duration.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.duration.FocusReactiveField.FocusedField.Enabled = true;
            this.duration.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.duration.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
            this.duration.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.duration.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.duration.FocusReactiveField.FocusedField.ReadOnly = false;
            this.duration.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
            this.duration.FocusReactiveField.FocusedField.TabIndex = 1;
            this.duration.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.duration.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.duration.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
            this.duration.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.duration.FocusReactiveField.Name = "field";
            this.duration.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
            this.duration.FocusReactiveField.TabIndex = 1;
            this.duration.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.duration.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.duration.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.duration.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.duration.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.duration.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.duration.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
            this.duration.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.duration.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.duration.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.duration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.duration.Indent = 3;
            this.duration.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.duration.LabelSize = new System.Drawing.Size(108, 16);
            this.duration.LabelText = "Duration :";
            this.duration.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.duration.Location = new System.Drawing.Point(0, 0);
            this.duration.Margin = new System.Windows.Forms.Padding(0);
            this.duration.Name = "duration";
            this.duration.Size = new System.Drawing.Size(116, 32);
            this.duration.TabIndex = 1;
            // 
            // delay
            // 
            this.delay.AutoSize = true;
            this.delay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.delay.FieldIndent = 21;
            this.delay.FieldSize = new System.Drawing.Size(92, 28);
            this.delay.FocusReactiveField.AutoSize = true;
            this.delay.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.delay.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
            this.delay.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.delay.FocusReactiveField.FocusedField.Enabled = true;
            this.delay.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delay.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
            this.delay.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.delay.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.delay.FocusReactiveField.FocusedField.ReadOnly = false;
            this.delay.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
            this.delay.FocusReactiveField.FocusedField.TabIndex = 1;
            this.delay.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.delay.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delay.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
            this.delay.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.delay.FocusReactiveField.Name = "field";
            this.delay.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
            this.delay.FocusReactiveField.TabIndex = 1;
            this.delay.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.delay.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delay.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.delay.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.delay.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.delay.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.delay.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
            this.delay.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.delay.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delay.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.delay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delay.Indent = 3;
            this.delay.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.delay.LabelSize = new System.Drawing.Size(108, 16);
            this.delay.LabelText = "Delay :";
            this.delay.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.delay.Location = new System.Drawing.Point(0, 32);
            this.delay.Margin = new System.Windows.Forms.Padding(0);
            this.delay.Name = "delay";
            this.delay.Size = new System.Drawing.Size(116, 32);
            this.delay.TabIndex = 2;
            // 
            // monitoringVar1Step
            // 
            this.monitoringVar1Step.AutoSize = true;
            this.monitoringVar1Step.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.monitoringVar1Step.FieldIndent = 21;
            this.monitoringVar1Step.FieldSize = new System.Drawing.Size(92, 28);
            this.monitoringVar1Step.FocusReactiveField.AutoSize = true;
            this.monitoringVar1Step.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.monitoringVar1Step.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
            this.monitoringVar1Step.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.monitoringVar1Step.FocusReactiveField.FocusedField.Enabled = true;
            this.monitoringVar1Step.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar1Step.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
            this.monitoringVar1Step.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.monitoringVar1Step.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.monitoringVar1Step.FocusReactiveField.FocusedField.ReadOnly = false;
            this.monitoringVar1Step.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
            this.monitoringVar1Step.FocusReactiveField.FocusedField.TabIndex = 1;
            this.monitoringVar1Step.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.monitoringVar1Step.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar1Step.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
            this.monitoringVar1Step.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.monitoringVar1Step.FocusReactiveField.Name = "field";
            this.monitoringVar1Step.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
            this.monitoringVar1Step.FocusReactiveField.TabIndex = 1;
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.monitoringVar1Step.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.monitoringVar1Step.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar1Step.Indent = 3;
            this.monitoringVar1Step.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.monitoringVar1Step.LabelSize = new System.Drawing.Size(108, 16);
            this.monitoringVar1Step.LabelText = "VAR1 Step :";
            this.monitoringVar1Step.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitoringVar1Step.Location = new System.Drawing.Point(0, 87);
            this.monitoringVar1Step.Margin = new System.Windows.Forms.Padding(0);
            this.monitoringVar1Step.Name = "monitoringVar1Step";
            this.monitoringVar1Step.Size = new System.Drawing.Size(116, 32);
            this.monitoringVar1Step.TabIndex = 3;
            // 
            // monitoringVar2Step
            // 
            this.monitoringVar2Step.AutoSize = true;
            this.monitoringVar2Step.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.monitoringVar2Step.FieldIndent = 21;
            this.monitoringVar2Step.FieldSize = new System.Drawing.Size(92, 28);
            this.monitoringVar2Step.FocusReactiveField.AutoSize = true;
            this.monitoringVar2Step.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.monitoringVar2Step.FocusReactiveField.FocusedField.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.ApplyOnLeave;
            this.monitoringVar2Step.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.monitoringVar2Step.FocusReactiveField.FocusedField.Enabled = true;
            this.monitoringVar2Step.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar2Step.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-92, -28);
            this.monitoringVar2Step.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.monitoringVar2Step.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.monitoringVar2Step.FocusReactiveField.FocusedField.ReadOnly = false;
            this.monitoringVar2Step.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(92, 28);
            this.monitoringVar2Step.FocusReactiveField.FocusedField.TabIndex = 1;
            this.monitoringVar2Step.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.monitoringVar2Step.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar2Step.FocusReactiveField.Location = new System.Drawing.Point(21, 0);
            this.monitoringVar2Step.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.monitoringVar2Step.FocusReactiveField.Name = "field";
            this.monitoringVar2Step.FocusReactiveField.Size = new System.Drawing.Size(92, 16);
            this.monitoringVar2Step.FocusReactiveField.TabIndex = 1;
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(92, 16);
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.monitoringVar2Step.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.monitoringVar2Step.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitoringVar2Step.Indent = 3;
            this.monitoringVar2Step.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.monitoringVar2Step.LabelSize = new System.Drawing.Size(108, 16);
            this.monitoringVar2Step.LabelText = "VAR2 Step :";
            this.monitoringVar2Step.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitoringVar2Step.Location = new System.Drawing.Point(0, 119);
            this.monitoringVar2Step.Margin = new System.Windows.Forms.Padding(0);
            this.monitoringVar2Step.Name = "monitoringVar2Step";
            this.monitoringVar2Step.Size = new System.Drawing.Size(116, 32);
            this.monitoringVar2Step.TabIndex = 4;
            // 
            // checkBoxAutoTiming
            // 
            this.checkBoxAutoTiming.AutoSize = true;
            this.checkBoxAutoTiming.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkBoxAutoTiming.Location = new System.Drawing.Point(3, 3);
            this.checkBoxAutoTiming.Name = "checkBoxAutoTiming";
            this.checkBoxAutoTiming.Size = new System.Drawing.Size(94, 17);
            this.checkBoxAutoTiming.TabIndex = 5;
            this.checkBoxAutoTiming.Text = "Auto Timing";
            this.checkBoxAutoTiming.UseVisualStyleBackColor = true;
            this.checkBoxAutoTiming.CheckedChanged += new System.EventHandler(this.checkBoxAutoTiming_CheckedChanged);
            // 
            // FocusReactiveWaveformMonitorCommonSetupUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.basePanel);
            this.Name = "FocusReactiveWaveformMonitorCommonSetupUI";
            this.Size = new System.Drawing.Size(126, 168);
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Writing false here disables the whole control and all its children, whatever the auto
        /// timing state; writing true restores each field's own Enabled value.
        /// </summary>
        bool Agilent.B1500.Test.Operation.TracerTest.IWaveformMonitorCommonSetupUI.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
    }

}
