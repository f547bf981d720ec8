namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// A dialog for a trace recorder.
	/// </summary>
	public class TraceRecorderDialog : GuiModels.AutoForm
	{
		#region Private Fields

		private System.ComponentModel.IContainer components;
		private TraceRecorderUI traceRecorder;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets a trace recorder UI.
		/// </summary>
		public ITraceRecorderUI TraceRecorder
		{
			get
			{
				// Exposed only through the interface, so callers cannot reach the control's other
				// members without a cast.
				return traceRecorder;
			}
		}

		#endregion

		#region ctors

		/// <summary>
		/// Initializes a new instance of the <see cref="TraceRecorderDialog"/> class.
		/// </summary>
		public TraceRecorderDialog()
		{
			// The window is a fixed tool window with manual start position, so the caller is
			// expected to set Location before showing it.
			InitializeComponent();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Releases the resources that are used by this object.
		/// </summary>
		/// <param name="disposing"><c>true</c> if the managed resources should be disposed; otherwise, <c>false</c>. </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}


		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.traceRecorder = new Agilent.B1500.Test.Operation.TracerTest.TraceRecorderUI();
			this.SuspendLayout();
			// 
			// traceRecorder
			// 
			this.traceRecorder.AutoSize = true;
			this.traceRecorder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.traceRecorder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.traceRecorder.Location = new System.Drawing.Point(0, 0);
			this.traceRecorder.Name = "traceRecorder";
			this.traceRecorder.Size = new System.Drawing.Size(216, 206);
			this.traceRecorder.TabIndex = 0;
			// 
			// TraceRecorderDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(216, 206);
			this.Controls.Add(this.traceRecorder);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TraceRecorderDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
