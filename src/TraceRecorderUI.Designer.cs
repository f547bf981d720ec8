namespace Agilent.B1500.Test.Operation.TracerTest {
    partial class TraceRecorderUI {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraceRecorderUI));
            this.baseArea = new System.Windows.Forms.ToolStripContainer();
            this.basePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.slider = new Agilent.B1500.GuiModels.Slider();
            this.progress = new System.Windows.Forms.Label();
            this.fastForwardButton = new Agilent.B1500.GuiModels.RepeatButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.stepForwardButton = new System.Windows.Forms.Button();
            this.fastBackButton = new Agilent.B1500.GuiModels.RepeatButton();
            this.stepBackButton = new System.Windows.Forms.Button();
            this.fieldArea = new System.Windows.Forms.FlowLayoutPanel();
            this.replayIntervalField = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.maximumRecordsField = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.recordingIntervalField = new Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField();
            this.controlArea = new System.Windows.Forms.ToolStrip();
            this.recordingButton = new System.Windows.Forms.ToolStripButton();
            this.fileArea = new System.Windows.Forms.ToolStrip();
            this.loadButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.baseArea.ContentPanel.SuspendLayout();
            this.baseArea.TopToolStripPanel.SuspendLayout();
            this.baseArea.SuspendLayout();
            this.basePanel.SuspendLayout();
            this.controlPanel.SuspendLayout();
            this.fieldArea.SuspendLayout();
            this.controlArea.SuspendLayout();
            this.fileArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseArea
            // 
            // 
            // baseArea.ContentPanel
            // 
            this.baseArea.ContentPanel.Controls.Add(this.basePanel);
            this.baseArea.ContentPanel.Size = new System.Drawing.Size(216, 175);
            this.baseArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseArea.Location = new System.Drawing.Point(0, 0);
            this.baseArea.Name = "baseArea";
            this.baseArea.Size = new System.Drawing.Size(216, 206);
            this.baseArea.TabIndex = 0;
            // 
            // baseArea.TopToolStripPanel
            // 
            this.baseArea.TopToolStripPanel.Controls.Add(this.controlArea);
            this.baseArea.TopToolStripPanel.Controls.Add(this.fileArea);
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.controlPanel);
            this.basePanel.Controls.Add(this.fieldArea);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(216, 175);
            this.basePanel.TabIndex = 9;
            // 
            // controlPanel
            // 
            this.controlPanel.Controls.Add(this.slider);
            this.controlPanel.Controls.Add(this.progress);
            this.controlPanel.Controls.Add(this.fastForwardButton);
            this.controlPanel.Controls.Add(this.stepForwardButton);
            this.controlPanel.Controls.Add(this.fastBackButton);
            this.controlPanel.Controls.Add(this.stepBackButton);
            this.controlPanel.Location = new System.Drawing.Point(0, 0);
            this.controlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(216, 65);
            this.controlPanel.TabIndex = 8;
            // 
            // slider
            // 
            this.slider.Location = new System.Drawing.Point(0, 0);
            this.slider.Maximum = 1;
            this.slider.Minimum = 0;
            this.slider.Name = "slider";
            this.slider.Size = new System.Drawing.Size(151, 32);
            this.slider.TabIndex = 1;
            this.slider.Value = 0;
            // 
            // progress
            // 
            this.progress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progress.Location = new System.Drawing.Point(151, 0);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(62, 32);
            this.progress.TabIndex = 7;
            this.progress.Text = "1000/1000";
            this.progress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fastForwardButton
            // 
            this.fastForwardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fastForwardButton.ImageKey = "FastForward";
            this.fastForwardButton.ImageList = this.imageList;
            this.fastForwardButton.Location = new System.Drawing.Point(157, 32);
            this.fastForwardButton.Name = "fastForwardButton";
            this.fastForwardButton.Size = new System.Drawing.Size(32, 32);
            this.fastForwardButton.TabIndex = 5;
            this.fastForwardButton.UseVisualStyleBackColor = false;
            this.fastForwardButton.RepeatClick += new System.EventHandler(this.SelectForward);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "FastBack");
            this.imageList.Images.SetKeyName(1, "StepBack");
            this.imageList.Images.SetKeyName(2, "StepForward");
            this.imageList.Images.SetKeyName(3, "FastForward");
            // 
            // stepForwardButton
            // 
            this.stepForwardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stepForwardButton.ImageKey = "StepForward";
            this.stepForwardButton.ImageList = this.imageList;
            this.stepForwardButton.Location = new System.Drawing.Point(113, 32);
            this.stepForwardButton.Name = "stepForwardButton";
            this.stepForwardButton.Size = new System.Drawing.Size(32, 32);
            this.stepForwardButton.TabIndex = 4;
            this.stepForwardButton.UseVisualStyleBackColor = false;
            this.stepForwardButton.Click += new System.EventHandler(this.SelectForward);
            // 
            // fastBackButton
            // 
            this.fastBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fastBackButton.ImageKey = "FastBack";
            this.fastBackButton.ImageList = this.imageList;
            this.fastBackButton.Location = new System.Drawing.Point(29, 32);
            this.fastBackButton.Margin = new System.Windows.Forms.Padding(0);
            this.fastBackButton.Name = "fastBackButton";
            this.fastBackButton.Size = new System.Drawing.Size(32, 32);
            this.fastBackButton.TabIndex = 2;
            this.fastBackButton.UseVisualStyleBackColor = false;
            this.fastBackButton.RepeatClick += new System.EventHandler(this.SelectBack);
            // 
            // stepBackButton
            // 
            this.stepBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stepBackButton.ImageKey = "StepBack";
            this.stepBackButton.ImageList = this.imageList;
            this.stepBackButton.Location = new System.Drawing.Point(71, 32);
            this.stepBackButton.Name = "stepBackButton";
            this.stepBackButton.Size = new System.Drawing.Size(32, 32);
            this.stepBackButton.TabIndex = 3;
            this.stepBackButton.UseVisualStyleBackColor = false;
            this.stepBackButton.Click += new System.EventHandler(this.SelectBack);
            // 
            // fieldArea
            // 
            this.fieldArea.Controls.Add(this.replayIntervalField);
            this.fieldArea.Controls.Add(this.maximumRecordsField);
            this.fieldArea.Controls.Add(this.recordingIntervalField);
            this.fieldArea.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.fieldArea.Location = new System.Drawing.Point(0, 65);
            this.fieldArea.Margin = new System.Windows.Forms.Padding(0);
            this.fieldArea.Name = "fieldArea";
            this.fieldArea.Size = new System.Drawing.Size(190, 110);
            this.fieldArea.TabIndex = 9;
            // 
            // replayIntervalField
            // 
            this.replayIntervalField.AutoSize = true;
            this.replayIntervalField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.replayIntervalField.FieldIndent = 60;
            this.replayIntervalField.FieldSize = new System.Drawing.Size(100, 24);
            // 
            // 
            // 
            this.replayIntervalField.FocusReactiveField.AutoSize = true;
            this.replayIntervalField.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // 
            // 
            this.replayIntervalField.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.replayIntervalField.FocusReactiveField.FocusedField.Enabled = true;
            this.replayIntervalField.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.replayIntervalField.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-100, -24);
            this.replayIntervalField.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.replayIntervalField.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.replayIntervalField.FocusReactiveField.FocusedField.ReadOnly = false;
            this.replayIntervalField.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(100, 24);
            this.replayIntervalField.FocusReactiveField.FocusedField.TabIndex = 1;
            this.replayIntervalField.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.replayIntervalField.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.replayIntervalField.FocusReactiveField.Location = new System.Drawing.Point(60, 0);
            this.replayIntervalField.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.replayIntervalField.FocusReactiveField.Name = "field";
            this.replayIntervalField.FocusReactiveField.Size = new System.Drawing.Size(100, 16);
            this.replayIntervalField.FocusReactiveField.TabIndex = 1;
            // 
            // 
            // 
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(100, 16);
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.replayIntervalField.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.replayIntervalField.Indent = 8;
            this.replayIntervalField.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.replayIntervalField.LabelSize = new System.Drawing.Size(160, 16);
            this.replayIntervalField.LabelText = "Replay Interval :";
            this.replayIntervalField.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.replayIntervalField.Location = new System.Drawing.Point(22, 0);
            this.replayIntervalField.Margin = new System.Windows.Forms.Padding(0);
            this.replayIntervalField.Name = "replayIntervalField";
            this.replayIntervalField.Size = new System.Drawing.Size(168, 32);
            this.replayIntervalField.TabIndex = 5;
            // 
            // maximumRecordsField
            // 
            this.maximumRecordsField.AutoSize = true;
            this.maximumRecordsField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.maximumRecordsField.FieldIndent = 60;
            this.maximumRecordsField.FieldSize = new System.Drawing.Size(100, 24);
            // 
            // 
            // 
            this.maximumRecordsField.FocusReactiveField.AutoSize = true;
            this.maximumRecordsField.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // 
            // 
            this.maximumRecordsField.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.maximumRecordsField.FocusReactiveField.FocusedField.Enabled = true;
            this.maximumRecordsField.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumRecordsField.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-100, -24);
            this.maximumRecordsField.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.maximumRecordsField.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.maximumRecordsField.FocusReactiveField.FocusedField.ReadOnly = false;
            this.maximumRecordsField.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(100, 24);
            this.maximumRecordsField.FocusReactiveField.FocusedField.TabIndex = 1;
            this.maximumRecordsField.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.maximumRecordsField.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumRecordsField.FocusReactiveField.Location = new System.Drawing.Point(60, 0);
            this.maximumRecordsField.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.maximumRecordsField.FocusReactiveField.Name = "field";
            this.maximumRecordsField.FocusReactiveField.Size = new System.Drawing.Size(100, 16);
            this.maximumRecordsField.FocusReactiveField.TabIndex = 1;
            // 
            // 
            // 
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(100, 16);
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.maximumRecordsField.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.maximumRecordsField.Indent = 8;
            this.maximumRecordsField.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.maximumRecordsField.LabelSize = new System.Drawing.Size(160, 16);
            this.maximumRecordsField.LabelText = "Maximum Records :";
            this.maximumRecordsField.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.maximumRecordsField.Location = new System.Drawing.Point(22, 32);
            this.maximumRecordsField.Margin = new System.Windows.Forms.Padding(0);
            this.maximumRecordsField.Name = "maximumRecordsField";
            this.maximumRecordsField.Size = new System.Drawing.Size(168, 32);
            this.maximumRecordsField.TabIndex = 6;
            // 
            // recordingIntervalField
            // 
            this.recordingIntervalField.AutoSize = true;
            this.recordingIntervalField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.recordingIntervalField.FieldIndent = 60;
            this.recordingIntervalField.FieldSize = new System.Drawing.Size(100, 24);
            // 
            // 
            // 
            this.recordingIntervalField.FocusReactiveField.AutoSize = true;
            this.recordingIntervalField.FocusReactiveField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // 
            // 
            this.recordingIntervalField.FocusReactiveField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.recordingIntervalField.FocusReactiveField.FocusedField.Enabled = true;
            this.recordingIntervalField.FocusReactiveField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordingIntervalField.FocusReactiveField.FocusedField.Location = new System.Drawing.Point(-100, -24);
            this.recordingIntervalField.FocusReactiveField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.recordingIntervalField.FocusReactiveField.FocusedField.Name = "TextBoxNumericField";
            this.recordingIntervalField.FocusReactiveField.FocusedField.ReadOnly = false;
            this.recordingIntervalField.FocusReactiveField.FocusedField.Size = new System.Drawing.Size(100, 24);
            this.recordingIntervalField.FocusReactiveField.FocusedField.TabIndex = 1;
            this.recordingIntervalField.FocusReactiveField.FocusedField.ToggledNumericKeyPadButton = false;
            this.recordingIntervalField.FocusReactiveField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordingIntervalField.FocusReactiveField.Location = new System.Drawing.Point(60, 0);
            this.recordingIntervalField.FocusReactiveField.Margin = new System.Windows.Forms.Padding(0);
            this.recordingIntervalField.FocusReactiveField.Name = "field";
            this.recordingIntervalField.FocusReactiveField.Size = new System.Drawing.Size(100, 16);
            this.recordingIntervalField.FocusReactiveField.TabIndex = 1;
            // 
            // 
            // 
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.ImageKey = "KeypadIcon";
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.Name = "unfocusedLabel";
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.Size = new System.Drawing.Size(100, 16);
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.TabIndex = 0;
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.recordingIntervalField.FocusReactiveField.UnfocusedLabel.TextIconMargin = 6;
            this.recordingIntervalField.Indent = 8;
            this.recordingIntervalField.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.recordingIntervalField.LabelSize = new System.Drawing.Size(160, 16);
            this.recordingIntervalField.LabelText = "Recording Interval :";
            this.recordingIntervalField.LabelTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recordingIntervalField.Location = new System.Drawing.Point(22, 64);
            this.recordingIntervalField.Margin = new System.Windows.Forms.Padding(0);
            this.recordingIntervalField.Name = "recordingIntervalField";
            this.recordingIntervalField.Size = new System.Drawing.Size(168, 32);
            this.recordingIntervalField.TabIndex = 7;
            // 
            // controlArea
            // 
            this.controlArea.Dock = System.Windows.Forms.DockStyle.None;
            this.controlArea.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlArea.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.controlArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordingButton});
            this.controlArea.Location = new System.Drawing.Point(3, 0);
            this.controlArea.Name = "controlArea";
            this.controlArea.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.controlArea.Size = new System.Drawing.Size(64, 31);
            this.controlArea.TabIndex = 0;
            // 
            // recordingButton
            // 
            this.recordingButton.Image = ((System.Drawing.Image)(resources.GetObject("recordingButton.Image")));
            this.recordingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.recordingButton.Name = "recordingButton";
            this.recordingButton.Size = new System.Drawing.Size(52, 28);
            this.recordingButton.Text = "ON";
            // 
            // fileArea
            // 
            this.fileArea.Dock = System.Windows.Forms.DockStyle.None;
            this.fileArea.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.fileArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadButton,
            this.saveButton});
            this.fileArea.Location = new System.Drawing.Point(82, 0);
            this.fileArea.Name = "fileArea";
            this.fileArea.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.fileArea.Size = new System.Drawing.Size(99, 31);
            this.fileArea.TabIndex = 1;
            // 
            // loadButton
            // 
            this.loadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loadButton.Image = ((System.Drawing.Image)(resources.GetObject("loadButton.Image")));
            this.loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(28, 28);
            this.loadButton.ToolTipText = "Open trace record";
            this.loadButton.Click += new System.EventHandler(this.Loading);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(28, 28);
            this.saveButton.ToolTipText = "Save trace record";
            this.saveButton.Click += new System.EventHandler(this.Saving);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "gtr";
            this.openFileDialog.Filter = "EasyEXPERT Compressed Trace Record|*.gtr";
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "Open Trace Record";
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.Loading);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "gtr";
            this.saveFileDialog.Filter = "EasyEXPERT Compressed Trace Record|*.gtr";
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.Title = "Save Trace Record";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.Saving);
            // 
            // TraceRecorderUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.baseArea);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TraceRecorderUI";
            this.Size = new System.Drawing.Size(216, 206);
            this.baseArea.ContentPanel.ResumeLayout(false);
            this.baseArea.TopToolStripPanel.ResumeLayout(false);
            this.baseArea.TopToolStripPanel.PerformLayout();
            this.baseArea.ResumeLayout(false);
            this.baseArea.PerformLayout();
            this.basePanel.ResumeLayout(false);
            this.controlPanel.ResumeLayout(false);
            this.fieldArea.ResumeLayout(false);
            this.fieldArea.PerformLayout();
            this.controlArea.ResumeLayout(false);
            this.controlArea.PerformLayout();
            this.fileArea.ResumeLayout(false);
            this.fileArea.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer baseArea;
        private System.Windows.Forms.ToolStrip controlArea;
        private System.Windows.Forms.ToolStripButton recordingButton;
        private System.Windows.Forms.ToolStrip fileArea;
        private System.Windows.Forms.ToolStripButton loadButton;
        private System.Windows.Forms.ToolStripButton saveButton;
        private Agilent.B1500.GuiModels.Slider slider;
        private System.Windows.Forms.Label progress;
        private Agilent.B1500.GuiModels.RepeatButton fastBackButton;
        private System.Windows.Forms.Button stepBackButton;
        private System.Windows.Forms.Button stepForwardButton;
        private Agilent.B1500.GuiModels.RepeatButton fastForwardButton;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField replayIntervalField;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField maximumRecordsField;
        private Agilent.B1500.GuiModels.TopLabeledFocusReactiveTextBoxNumericField recordingIntervalField;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel controlPanel;
        private System.Windows.Forms.FlowLayoutPanel basePanel;
        private System.Windows.Forms.FlowLayoutPanel fieldArea;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
