using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Represents dialog of GUI for waveform scope sequences.
	/// </summary>
	public class WaveformScopeDialog : AutoForm
	{
		#region fields (2) 

		// private (2) 

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Docked to fill the dialog, so resizing the dialog resizes the canvas and remaps the
		/// scope.
		/// </summary>
		private WaveformScopeUI scope;

		#endregion fields 

		// public (2) 

		/// <summary>
		/// Constructor of this class.
		/// </summary>
		public WaveformScopeDialog()
		{
			// The designer code must run before Scope is read, since it creates the control.
			InitializeComponent();
		}

		/// <summary>
		/// Gets WaveformScope Of GUI instance.
		/// </summary>
		public IWaveformScopeUI Scope { get { return scope; } }

		// protected (1) 

		/// <summary>
		/// Overridden.
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in the designer code, so this branch is skipped unless
			// something assigns it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class disposes the child controls, including the scope.
			base.Dispose(disposing);
		}

        // private (1) 

		#region method (1) 

		private void InitializeComponent()
		{
			this.scope = new WaveformScopeUI();
			this.SuspendLayout();
			// 
			// scope
			// 
			this.scope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scope.Location = new System.Drawing.Point(0, 0);
			this.scope.Name = "scope";
			this.scope.Size = new System.Drawing.Size(640, 204);
			this.scope.TabIndex = 0;
			// 
			// WaveformScopeDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(640, 204);
			this.ControlBox = false;
			this.Controls.Add(this.scope);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(138, 150);
			this.Name = "WaveformScopeDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Oscilloscope View";
			this.ResumeLayout(false);
		}

		#endregion method 
	}
}
