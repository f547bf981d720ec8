using System;
using System.Linq;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 軸目盛りを扱います。
	/// </summary>
	public class AxisDivision
	{
		/// <summary>
		/// 最大値定義
		/// </summary>
		public static double MaxValue { get { return 1e27; } }

		/// <summary>
		/// 相対的な最小幅定義
		/// </summary>
		public static double MinimumResolution { get { return 1e-12; } }

		/// <summary>
		/// 程度情報と補正情報に基づいて軸目盛り範囲情報を取得します。
		/// </summary>
		/// <param name="scaling">程度情報</param>
		/// <param name="value">補正情報</param>
		/// <returns>軸目盛り範囲情報</returns>
		public static RangeD GetScaleRange(RangeD scaling, IQualifiedDouble value)
		{
			var center = (scaling.Min + scaling.Max) / 2;
			// The half-width per division is |value| or |center|×1e-12, whichever is larger, capped
			// at 1e27. The floor applies equally to positive and negative centers.
			var tolerance = Math.Min(AxisDivision.MaxValue, Math.Max(Math.Abs(center) * AxisDivision.MinimumResolution, Math.Abs(value.Value)));
			// The result spans ten divisions around the center. For example, a center of 5 with
			// value 0.5 gives the range 2.5..7.5.
			return new RangeD(center - (tolerance * 5), center + (tolerance * 5));
		}

		/// <summary>
		/// 管理情報に基づいて軸目盛り情報を取得します。
		/// </summary>
		/// <param name="scaling">管理情報</param>
		/// <returns>軸目盛り情報</returns>
		public static IQualifiedDouble GetDivision(RangeD scaling)
		{
			// Converting to decimal avoids binary rounding in the tenth. A |value| beyond about
			// 7.9e28 throws OverflowException.
			var max = (decimal)scaling.Max;
			var min = (decimal)scaling.Min;
			// One division is a tenth of the span. For example, 0..1 gives 0.1.
			var step = (max - min) * 0.1m;
			return new FullScaleQualifiedDouble((double)step);
		}
	}
}
