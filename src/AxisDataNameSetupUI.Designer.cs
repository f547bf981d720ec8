namespace Agilent.B1500.Test.Operation.TracerTest
{
	partial class AxisDataNameSetupUI
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.field = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.SuspendLayout();
			// 
			// field
			// 
			this.field.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.field.Items = new object[0];
			this.field.Location = new System.Drawing.Point(0, 0);
			this.field.Name = "field";
			this.field.SelectedIndex = -1;
			this.field.SelectionLength = 0;
			this.field.SelectionOnly = false;
			this.field.SelectionStart = 0;
			this.field.Size = new System.Drawing.Size(64, 26);
			this.field.TabIndex = 1;
			// 
			// AxisDataNameSetupUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.field);
			this.Name = "AxisDataNameSetupUI";
			this.Size = new System.Drawing.Size(67, 29);
			this.Resize += new System.EventHandler(this.AxisDataNameSetupUI_Resize);
			this.ResumeLayout(false);

        }

		#endregion

		private Agilent.B1500.GuiModels.ComboBoxDescriptorField field;
	}
}
