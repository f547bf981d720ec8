using System;
using System.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 演算設定編集機能を提供します。
	/// </summary>
	public class ArithmeticSetupEditor : SingleAutoRefHolder, IArithmeticOperation
	{
		private IArithmeticOperationSetting setting;
		private IArithmeticSetupUI[] guis;
		public event EventHandler IdChanged = (sender, args) => { };

		public ArithmeticSetupEditor(IArithmeticOperationSetting setting, IArithmeticSetupUI[] guis) : base(setting)
		{
			this.setting = Typesafe.ThrowForNull(setting);
			this.guis = Typesafe.ThrowForNull(guis);
			// Only the first min(setting.Count, guis.Length) UIs are bound; any extra UIs stay
			// unassigned and raise nothing.
			for (int i = 0; (i < setting.Count) && (i < guis.Length); i++) {
				var gui = guis[i];
				gui.Assign(setting[i]);
				gui.Changed += (IArithmeticSetupUI sender, GenericEventArgs<ArithmeticBinomialOperation> args) => {
					// The sender is found by its reference in the UI array, so each UI must appear
					// in the array only once.
					int j = Array.IndexOf(this.guis, sender);
					// The upper bound lets j equal setting.Count, but the constructor binds only
					// UIs below setting.Count, so that index is never reached.
					if ((j < 0) || (j > this.setting.Count)) { return; }
					string beforeId = this.setting[j].ID;
					this.setting[j] = args.Value;
					// IdChanged fires only when the ID text changes; edits to the unit, operands
					// or operator update the setting without raising it.
					if (beforeId != args.Value.ID) { this.IdChanged(this, EventArgs.Empty); }
				};
			}
		}

		/// <summary>
		/// 内部GUI状態情報を基に、演算可否状態集合を取得します。
		/// </summary>
		/// <returns>演算可否状態集合</returns>
		public bool[] GetOperabilities()
		{
			var operabilities = new bool[this.guis.Length];
			for (int i = 0; i < operabilities.Length; i++) {
				operabilities[i] = this.guis[i].Visible;
			}
			return operabilities;
		}

		/// <summary>
		/// 指定した位置の軸データ可否状態を変更します。
		/// </summary>
		/// <param name="index">伝達軸データ対象インデックス</param>
		/// <param name="value">軸データ可否状態</param>
		public void SetOperability(int index, bool value)
		{
			// An out-of-range index is ignored silently. The bound is the smaller of the UI count
			// and the setting count.
			if ((index < 0) || (index >= Math.Min(guis.Length, setting.Count))) { return; }
			var abo = this.setting[index];
			abo.Enabled = value;
			// The item is read, changed and written back whole, so the setter gets called and the
			// stored entry is updated.
			this.setting[index] = abo;
			// Assign also shows or hides the container from Enabled, so the value later read by
			// GetOperabilities follows this call.
			this.guis[index].Assign(abo);
			this.IdChanged(this, EventArgs.Empty);
		}
	}
}
