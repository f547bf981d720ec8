using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 軸データ定義項目情報を扱います。
	/// </summary>
	public class AxisDatumDefinition
	{
		private IDescriptor data;
		private PhysicalUnit unit;

		/// <summary>
		/// 軸データ定義項目情報を初期化します。
		/// </summary>
		public AxisDatumDefinition()
			: this(new Descriptor(), PhysicalUnit.None)
		{
		}

		/// <summary>
		/// 軸データ情報および物理単位情報を指定して、軸データ定義項目情報を初期化します。
		/// </summary>
		/// <param name="data">軸データ情報</param>
		/// <param name="unit">物理単位情報</param>
		public AxisDatumDefinition(IDescriptor data, PhysicalUnit unit)
		{
			this.data = Typesafe.ThrowForNull(data);
			// If the unit is a reference type, null is rejected here. GetHashCode and IsEquals
			// rely on both fields being non-null.
			this.unit = Typesafe.ThrowForNull(unit);
		}

		/// <summary>
		/// 軸データ情報を取得します。
		/// </summary>
		public IDescriptor Datum { get { return this.data; } }

		/// <summary>
		/// 物理単位情報を取得します。
		/// </summary>
		public PhysicalUnit Unit { get { return this.unit; } }

		public override bool Equals(object obj)
		{
			var instance = obj as AxisDatumDefinition;
			if (instance == null) { return false; }
			return IsEquals(this, instance);
		}

		public override int GetHashCode()
		{
			// The hash uses the unit's string form and equality uses unit.Equals, so two units
			// that are equal must also print the same text, or the hashes will disagree.
			return this.data.GetHashCode() ^ this.unit.ToString().GetHashCode();
		}

		public bool Equals(AxisDatumDefinition x)
		{
			if (x == null) { return false; }
			return IsEquals(this, x);
		}

		private static bool IsEquals(AxisDatumDefinition lhs, AxisDatumDefinition rhs)
		{
			// Two definitions are equal only when both the datum and the unit are equal.
			return lhs.data.Equals(rhs.data) && lhs.unit.Equals(rhs.unit);
		}
	}
}
