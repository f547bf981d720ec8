using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 追加項目選択完了イベント情報を提供します。
	/// </summary>
	public class AdditionalItemSelectedEventArgs : EventArgs
	{
		private string selectedItemName;

		public AdditionalItemSelectedEventArgs(string selectedItemName)
		{
			// Both null and an empty name are rejected, and both throw ArgumentNullException.
			if (string.IsNullOrEmpty(selectedItemName)) { throw new ArgumentNullException(); }
			this.selectedItemName = selectedItemName;
		}

		/// <summary>
		/// 選択されたアイテム名を取得します。
		/// </summary>
		public string SelectedItemName { get { return this.selectedItemName; } }
	}
}
