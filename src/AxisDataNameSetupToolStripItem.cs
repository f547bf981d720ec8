using System.ComponentModel;
using System.Windows.Forms.Design;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Hosts an AxisDataNameSetupUI in a ToolStrip and lets the designer offer it there.
	/// </summary>
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
	public class AxisDataNameSetupToolStripItem : System.Windows.Forms.ToolStripControlHost
	{
		public AxisDataNameSetupToolStripItem()
			: base(new AxisDataNameSetupUI())
		{
			InitializeComponent();
		}

		/// <summary>
		/// The coordinator of the hosted data name field. The cast holds because the base
		/// constructor always hosts an AxisDataNameSetupUI.
		/// </summary>
		public IDescriptorFieldCoordinator DataNameFieldCoordinator
		{
			get { return ((AxisDataNameSetupUI)Control).DataNameFieldCoordinator; }
		}

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
