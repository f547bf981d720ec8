using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 軸データ名称を設定する機能を提供します。
	/// </summary>
	public partial class AxisDataNameSetupUI : UserControl
	{
		public AxisDataNameSetupUI()
		{
			InitializeComponent();
		}

		public IDescriptorFieldCoordinator DataNameFieldCoordinator { get { return field.Coordinator; } }

		private void AxisDataNameSetupUI_Resize(object sender, EventArgs e)
		{
			// The inner field is kept the same size as the control on every resize.
			field.Size = this.Size;
		}
	}
}
