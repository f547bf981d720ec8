namespace Agilent.B1500.Test.Operation.TracerTest
{
    partial class WaveformMonitorCommonSetupDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.common = new FocusReactiveWaveformMonitorCommonSetupUI();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.common);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.basePanel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(130, 164);
            this.basePanel.TabIndex = 0;
            // 
            // common
            // 
            this.common.Location = new System.Drawing.Point(3, 3);
            this.common.Name = "common";
            this.common.Size = new System.Drawing.Size(126, 161);
            this.common.TabIndex = 1;
            // 
            // WaveformMonitorCommonSetupDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(130, 164);
            this.Controls.Add(this.basePanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaveformMonitorCommonSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sampling Setup";
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel basePanel;
		private Test.Operation.TracerTest.FocusReactiveWaveformMonitorCommonSetupUI common;
    }
}
