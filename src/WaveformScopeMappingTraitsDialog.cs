/*
 * Tool window that shows one mapping-traits control inside a top-down flow panel and keeps the
 * window title equal to that control's text.
 */
using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Represents dialog of GUI to view data traits.
	/// </summary>
	public class WaveformScopeMappingTraitsDialog : AutoForm
	{
		#region fields (3) 

		// private (3) 

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.FlowLayoutPanel basePanel;

		private FocusReactiveWaveformScopeMappingTraitsUI dataTraits;

		#endregion fields 

		// public (2) 

		/// <summary>
		/// Constructor of this class.
		/// </summary>
		public WaveformScopeMappingTraitsDialog()
		{
			InitializeComponent();
			// Attached after InitializeComponent because dataTraits exists only once that method
			// has created it. From then on, UpdateText copies each text change of the control to
			// the title.
			dataTraits.TextChanged += UpdateText;			
		}

		/// <summary>
		/// Gets data traits of GUI instance.
		/// </summary>
		public IWaveformScopeMappingTraitsUI DataTraits { get { return dataTraits; } }

        // private (2) 

		#region method (2) 

		private void UpdateText(object sender, EventArgs args)
		{
			Text = dataTraits.Text;
		}

		/// <summary>
		/// Overridden.
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Nothing in this class assigns components, so the null check lets Dispose skip it and
			// go straight to the base form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.basePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.dataTraits = new Agilent.B1500.Test.Operation.TracerTest.FocusReactiveWaveformScopeMappingTraitsUI();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.Controls.Add(this.dataTraits);
			this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.basePanel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(130, 135);
			this.basePanel.TabIndex = 0;
			// 
			// dataTraits
			//
			this.dataTraits.Location = new System.Drawing.Point(3, 3);
			this.dataTraits.Name = "dataTraits";
			this.dataTraits.Size = new System.Drawing.Size(126, 132);
			this.dataTraits.TabIndex = 2;
			// 
			// WaveformScopeMappingTraitsDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(130, 135);
			this.Controls.Add(this.basePanel);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WaveformScopeMappingTraitsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Data View";
			this.basePanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion method 
	}
}
