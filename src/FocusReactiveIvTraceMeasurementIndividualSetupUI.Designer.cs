using Agilent.B1500.GuiModels.Composition;
namespace Agilent.B1500.Test.Operation.TracerTest
{
    partial class FocusReactiveIvTraceMeasurementIndividualSetupUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.folderPane = new FocusReactiveFolderPane();
            this.var1Folder = new FocusReactiveFolder();
            this.ivTraceCollapsedPrimarySetupUI = new FocusReactiveIvTraceCollapsedPrimarySetupUI();
            this.ivTraceExpandedPrimarySetupUI = new FocusReactiveIvTraceExpandedPrimarySetupUI();
            this.var2Folder = new FocusReactiveFolder();
            this.collapsedSecondarySetupUI = new FocusReactiveCollapsedSecondarySetupUI();
            this.expandedSecondarySetupUI = new FocusReactiveExpandedSecondarySetupUI();
            this.constFolder = new FocusReactiveFolder();
            this.collapsedBiasSetupUI = new FocusReactiveCollapsedBiasSetupUI();
            this.expandedBiasSetupUI = new FocusReactiveExpandedBiasSetupUI();
            this.var1Folder.SuspendLayout();
            this.var2Folder.SuspendLayout();
            this.constFolder.SuspendLayout();
            this.SuspendLayout();
            this.folderPane.AutoScrollMode = Agilent.B1500.GuiModels.Composition.FolderPaneAutoScrollMode.Vertical;
            this.folderPane.Cursor = System.Windows.Forms.Cursors.Default;
            this.folderPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderPane.ExpandDirection = Agilent.B1500.GuiModels.Composition.FolderExpandDirection.Down;
            this.folderPane.ExpandWidth = false;
            this.folderPane.FoldersIO = new Agilent.B1500.GuiModels.Composition.Folder[] {
        this.var1Folder,
        this.var2Folder,
        this.constFolder};
            this.folderPane.Location = new System.Drawing.Point(0, 0);
            this.folderPane.Name = "folderPane";
            this.folderPane.Size = new System.Drawing.Size(126, 432);
            this.folderPane.TabIndex = 9;
            this.folderPane.Text = "folderPane1";
            // 
            // var1Folder
            // 
            this.var1Folder.CollapsedContent = this.ivTraceCollapsedPrimarySetupUI;
            this.var1Folder.ExpandDirection = Agilent.B1500.GuiModels.Composition.FolderExpandDirection.Down;
            this.var1Folder.ExpandedContent = this.ivTraceExpandedPrimarySetupUI;
            this.var1Folder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1Folder.HeaderBackColor = System.Drawing.SystemColors.Control;
            this.var1Folder.HeaderFlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.var1Folder.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.var1Folder.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.var1Folder.HeaderSize = new System.Drawing.Size(118, 24);
            this.var1Folder.HeaderTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.var1Folder.IsExpanded = false;
            this.var1Folder.Name = "var1Folder";
            this.var1Folder.TabIndex = 1;
            this.var1Folder.Title = "VAR1";
            // 
            // ivTraceCollapsedPrimarySetupUI
            // 
            this.ivTraceCollapsedPrimarySetupUI.AutoSize = true;
            this.ivTraceCollapsedPrimarySetupUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ivTraceCollapsedPrimarySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ivTraceCollapsedPrimarySetupUI.Indents = new int[] {
        3,
        21};
            this.ivTraceCollapsedPrimarySetupUI.Location = new System.Drawing.Point(0, 24);
            this.ivTraceCollapsedPrimarySetupUI.Margin = new System.Windows.Forms.Padding(0);
            this.ivTraceCollapsedPrimarySetupUI.Name = "ivTraceCollapsedPrimarySetupUI";
            this.ivTraceCollapsedPrimarySetupUI.Size = new System.Drawing.Size(118, 130);
            this.ivTraceCollapsedPrimarySetupUI.TabIndex = 2;
            // 
            // ivTraceExpandedPrimarySetupUI
            // 
            this.ivTraceExpandedPrimarySetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ivTraceExpandedPrimarySetupUI.AutoSize = true;
            this.ivTraceExpandedPrimarySetupUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ivTraceExpandedPrimarySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ivTraceExpandedPrimarySetupUI.Indents = new int[] {
        3,
        21};
            this.ivTraceExpandedPrimarySetupUI.Location = new System.Drawing.Point(0, 24);
            this.ivTraceExpandedPrimarySetupUI.Margin = new System.Windows.Forms.Padding(0);
            this.ivTraceExpandedPrimarySetupUI.Name = "ivTraceExpandedPrimarySetupUI";
            this.ivTraceExpandedPrimarySetupUI.Pulsed = false;
            this.ivTraceExpandedPrimarySetupUI.Size = new System.Drawing.Size(118, 398);
            this.ivTraceExpandedPrimarySetupUI.TabIndex = 2;
            // 
            // var2Folder
            // 
            this.var2Folder.CollapsedContent = this.collapsedSecondarySetupUI;
            this.var2Folder.ExpandDirection = Agilent.B1500.GuiModels.Composition.FolderExpandDirection.Down;
            this.var2Folder.ExpandedContent = this.expandedSecondarySetupUI;
            this.var2Folder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var2Folder.HeaderBackColor = System.Drawing.SystemColors.Control;
            this.var2Folder.HeaderFlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.var2Folder.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.var2Folder.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.var2Folder.HeaderSize = new System.Drawing.Size(118, 24);
            this.var2Folder.HeaderTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.var2Folder.IsExpanded = false;
            this.var2Folder.Name = "var2Folder";
            this.var2Folder.TabIndex = 3;
            this.var2Folder.Title = "VAR2";
            // 
            // collapsedSecondarySetupUI
            // 
            this.collapsedSecondarySetupUI.AutoSize = true;
            this.collapsedSecondarySetupUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.collapsedSecondarySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsedSecondarySetupUI.Indents = new int[] {
        3,
        21};
            this.collapsedSecondarySetupUI.Location = new System.Drawing.Point(0, 24);
            this.collapsedSecondarySetupUI.Margin = new System.Windows.Forms.Padding(0);
            this.collapsedSecondarySetupUI.Name = "collapsedSecondarySetupUI";
            this.collapsedSecondarySetupUI.Size = new System.Drawing.Size(118, 130);
            this.collapsedSecondarySetupUI.TabIndex = 4;
            // 
            // expandedSecondarySetupUI
            // 
            this.expandedSecondarySetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.expandedSecondarySetupUI.AutoSize = true;
            this.expandedSecondarySetupUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandedSecondarySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expandedSecondarySetupUI.Indents = new int[] {
        3,
        21};
            this.expandedSecondarySetupUI.Location = new System.Drawing.Point(0, 24);
            this.expandedSecondarySetupUI.Margin = new System.Windows.Forms.Padding(0);
            this.expandedSecondarySetupUI.Name = "expandedSecondarySetupUI";
            this.expandedSecondarySetupUI.Pulsed = false;
            this.expandedSecondarySetupUI.Size = new System.Drawing.Size(118, 266);
            this.expandedSecondarySetupUI.TabIndex = 5;
            // 
            // constFolder
            // 
            this.constFolder.CollapsedContent = this.collapsedBiasSetupUI;
            this.constFolder.ExpandDirection = Agilent.B1500.GuiModels.Composition.FolderExpandDirection.Down;
            this.constFolder.ExpandedContent = this.expandedBiasSetupUI;
            this.constFolder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.constFolder.HeaderBackColor = System.Drawing.SystemColors.Control;
            this.constFolder.HeaderFlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.constFolder.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.constFolder.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.constFolder.HeaderSize = new System.Drawing.Size(118, 24);
            this.constFolder.HeaderTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.constFolder.IsExpanded = false;
            this.constFolder.Name = "constFolder";
            this.constFolder.TabIndex = 6;
            this.constFolder.Title = "CONST";
            // 
            // collapsedBiasSetupUI
            // 
            this.collapsedBiasSetupUI.AutoSize = true;
            this.collapsedBiasSetupUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.collapsedBiasSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsedBiasSetupUI.Indents = new int[] {
        3,
        21};
            this.collapsedBiasSetupUI.Location = new System.Drawing.Point(0, 24);
            this.collapsedBiasSetupUI.Margin = new System.Windows.Forms.Padding(0);
            this.collapsedBiasSetupUI.Name = "collapsedBiasSetupUI";
            this.collapsedBiasSetupUI.Pulsed = false;
            this.collapsedBiasSetupUI.Size = new System.Drawing.Size(118, 98);
            this.collapsedBiasSetupUI.TabIndex = 7;
            // 
            // expandedBiasSetupUI
            // 
            this.expandedBiasSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.expandedBiasSetupUI.AutoSize = true;
            this.expandedBiasSetupUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandedBiasSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expandedBiasSetupUI.Cursor = System.Windows.Forms.Cursors.Default;
            this.expandedBiasSetupUI.Indents = new int[] {
        3,
        21};
            this.expandedBiasSetupUI.Location = new System.Drawing.Point(0, 24);
            this.expandedBiasSetupUI.Margin = new System.Windows.Forms.Padding(0);
            this.expandedBiasSetupUI.Name = "expandedBiasSetupUI";
            this.expandedBiasSetupUI.Pulsed = false;
            this.expandedBiasSetupUI.Size = new System.Drawing.Size(118, 220);
            this.expandedBiasSetupUI.TabIndex = 8;
            // 
            // FocusReactiveIvTraceMeasurementIndividualSetupUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.folderPane);
            this.Name = "FocusReactiveIvTraceMeasurementIndividualSetupUI";
            this.Size = new System.Drawing.Size(126, 432);
            this.var1Folder.ResumeLayout(false);
            this.var1Folder.PerformLayout();
            this.var2Folder.ResumeLayout(false);
            this.var2Folder.PerformLayout();
            this.constFolder.ResumeLayout(false);
            this.constFolder.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private FocusReactiveFolderPane folderPane;
        private FocusReactiveFolder var1Folder;
        private FocusReactiveIvTraceExpandedPrimarySetupUI ivTraceExpandedPrimarySetupUI;
        private FocusReactiveFolder var2Folder;
        private FocusReactiveExpandedSecondarySetupUI expandedSecondarySetupUI;
        private FocusReactiveFolder constFolder;
        private FocusReactiveExpandedBiasSetupUI expandedBiasSetupUI;
        private FocusReactiveCollapsedSecondarySetupUI collapsedSecondarySetupUI;
        private FocusReactiveIvTraceCollapsedPrimarySetupUI ivTraceCollapsedPrimarySetupUI;
        private FocusReactiveCollapsedBiasSetupUI collapsedBiasSetupUI;

    }
}
