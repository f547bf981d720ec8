namespace Agilent.B1500.Test.Operation.TracerTest
{
	partial class ReferenceTraceUI
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceTraceUI));
			this.baseArea = new System.Windows.Forms.ToolStripContainer();
			this.keyList = new System.Windows.Forms.ListView();
			this.timeStamp = new System.Windows.Forms.ColumnHeader();
			this.traceTitle = new System.Windows.Forms.ColumnHeader();
			this.operationArea = new System.Windows.Forms.ToolStrip();
			this.exposureButton = new System.Windows.Forms.ToolStripButton();
			this.inversionButton = new System.Windows.Forms.ToolStripButton();
			this.eraseButton = new System.Windows.Forms.ToolStripButton();
			this.fileArea = new System.Windows.Forms.ToolStrip();
			this.loadButton = new System.Windows.Forms.ToolStripButton();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.operationImages = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.baseArea.ContentPanel.SuspendLayout();
			this.baseArea.TopToolStripPanel.SuspendLayout();
			this.baseArea.SuspendLayout();
			this.operationArea.SuspendLayout();
			this.fileArea.SuspendLayout();
			this.SuspendLayout();
			this.baseArea.ContentPanel.Controls.Add(this.keyList);
			this.baseArea.ContentPanel.Size = new System.Drawing.Size(216, 175);
			this.baseArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baseArea.Location = new System.Drawing.Point(0, 0);
			this.baseArea.Name = "baseArea";
			this.baseArea.Size = new System.Drawing.Size(216, 206);
			this.baseArea.TabIndex = 0;
			this.baseArea.TopToolStripPanel.Controls.Add(this.operationArea);
			this.baseArea.TopToolStripPanel.Controls.Add(this.fileArea);
			this.keyList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.keyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.timeStamp,
            this.traceTitle});
			this.keyList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.keyList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.keyList.HideSelection = false;
			this.keyList.Location = new System.Drawing.Point(0, 0);
			this.keyList.MultiSelect = false;
			this.keyList.Name = "keyList";
			this.keyList.Size = new System.Drawing.Size(216, 175);
			this.keyList.TabIndex = 0;
			this.keyList.UseCompatibleStateImageBehavior = false;
			this.keyList.View = System.Windows.Forms.View.Details;
			this.keyList.SelectedIndexChanged += new System.EventHandler(this.SyncOperability);
			this.timeStamp.Text = "Time";
			this.timeStamp.Width = 153;
			this.traceTitle.Text = "Trace";
			this.operationArea.Dock = System.Windows.Forms.DockStyle.None;
			this.operationArea.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.operationArea.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.operationArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exposureButton,
            this.inversionButton,
            this.eraseButton});
			this.operationArea.Location = new System.Drawing.Point(3, 0);
			this.operationArea.Name = "operationArea";
			this.operationArea.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.operationArea.Size = new System.Drawing.Size(96, 31);
			this.operationArea.TabIndex = 0;
			this.exposureButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.exposureButton.Image = ((System.Drawing.Image)(resources.GetObject("exposureButton.Image")));
			this.exposureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exposureButton.Name = "exposureButton";
			this.exposureButton.Size = new System.Drawing.Size(28, 28);
			this.exposureButton.ToolTipText = "Show/Hide selected trace";
			this.exposureButton.CheckedChanged += new System.EventHandler(this.SyncExposureButtonImage);
			this.exposureButton.Click += new System.EventHandler(this.ToggleExposureOfKeyed);
			this.inversionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.inversionButton.Enabled = false;
			this.inversionButton.Image = ((System.Drawing.Image)(resources.GetObject("inversionButton.Image")));
			this.inversionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inversionButton.Name = "inversionButton";
			this.inversionButton.Size = new System.Drawing.Size(28, 28);
			this.inversionButton.ToolTipText = "Inversion";
			this.inversionButton.CheckedChanged += new System.EventHandler(this.SyncInversionButtonImage);
			this.inversionButton.Click += new System.EventHandler(this.ToggleInversionOfKeyed);
			this.eraseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.eraseButton.Enabled = false;
			this.eraseButton.Image = ((System.Drawing.Image)(resources.GetObject("eraseButton.Image")));
			this.eraseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.eraseButton.Name = "eraseButton";
			this.eraseButton.Size = new System.Drawing.Size(28, 28);
			this.eraseButton.ToolTipText = "Erase selected trace";
			this.eraseButton.Click += new System.EventHandler(this.EraseKeyed);
			this.fileArea.Dock = System.Windows.Forms.DockStyle.None;
			this.fileArea.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.fileArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadButton,
            this.saveButton});
			this.fileArea.Location = new System.Drawing.Point(99, 0);
			this.fileArea.Name = "fileArea";
			this.fileArea.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.fileArea.Size = new System.Drawing.Size(68, 31);
			this.fileArea.TabIndex = 2;
			this.loadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.loadButton.Image = ((System.Drawing.Image)(resources.GetObject("loadButton.Image")));
			this.loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.loadButton.Name = "loadButton";
			this.loadButton.Size = new System.Drawing.Size(28, 28);
			this.loadButton.ToolTipText = "Open a trace";
			this.loadButton.Click += new System.EventHandler(this.Loading);
			this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveButton.Enabled = false;
			this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
			this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(28, 28);
			this.saveButton.ToolTipText = "Save selected trace";
			this.saveButton.Click += new System.EventHandler(this.Saving);
			this.operationImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("operationImages.ImageStream")));
			this.operationImages.TransparentColor = System.Drawing.Color.Transparent;
			this.operationImages.Images.SetKeyName(0, "ReferenceTraceOn");
			this.operationImages.Images.SetKeyName(1, "ReferenceTraceOff");
			this.operationImages.Images.SetKeyName(2, "NormalTrace");
			this.operationImages.Images.SetKeyName(3, "InvertedTrace");
			this.openFileDialog.Filter = "XML Spread Sheet|*.xml|Text (tab separated)|*.txt|CSV|*.csv";
			this.openFileDialog.RestoreDirectory = true;
			this.openFileDialog.Title = "Open Reference Trace";
			this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.Loading);
			this.saveFileDialog.Filter = "XML Spread Sheet|*.xml|Text (tab separated)|*.txt|CSV|*.csv";
			this.saveFileDialog.RestoreDirectory = true;
			this.saveFileDialog.Title = "Save Reference Trace";
			this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.Saving);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.Controls.Add(this.baseArea);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ReferenceTraceUI";
			this.Size = new System.Drawing.Size(216, 206);
			this.baseArea.ContentPanel.ResumeLayout(false);
			this.baseArea.TopToolStripPanel.ResumeLayout(false);
			this.baseArea.TopToolStripPanel.PerformLayout();
			this.baseArea.ResumeLayout(false);
			this.baseArea.PerformLayout();
			this.operationArea.ResumeLayout(false);
			this.operationArea.PerformLayout();
			this.fileArea.ResumeLayout(false);
			this.fileArea.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolStripContainer baseArea;
		private System.Windows.Forms.ListView keyList;
		private System.Windows.Forms.ColumnHeader timeStamp;
		private System.Windows.Forms.ColumnHeader traceTitle;
		private System.Windows.Forms.ToolStrip operationArea;
		private System.Windows.Forms.ToolStripButton eraseButton;
		private System.Windows.Forms.ToolStripButton exposureButton;
		private System.Windows.Forms.ImageList operationImages;
		private System.Windows.Forms.ToolStripButton inversionButton;
		private System.Windows.Forms.ToolStrip fileArea;
		private System.Windows.Forms.ToolStripButton loadButton;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
	}
}
