using System;
using System.Linq;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 座標軸スケール設定クラス
	/// </summary>
	public abstract class AxisScaleSetting : IAxisScaleSetting
	{
		/// <summary>
		/// リニアスケール
		/// </summary>
		private class AxisLinearScaleSetting : AxisScaleSetting
		{
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			public AxisLinearScaleSetting()
				: base(AxisPolarity.Plus, new RangeD())
			{
			}

			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="scale">座標軸スケール設定</param>
			/// <param name="range">範囲</param>
			public AxisLinearScaleSetting(IAxisScaleSetting scale, RangeD range)
				: base(scale.Polarity, AxisPolarityMapper.CreateLinear(scale.Polarity).Map(range))
			{
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// スケールを取得
			/// </summary>
			/// <returns>スケール</returns>
			protected override AxisScale GetScale()
			{
				return AxisScale.Linear;
			}

			/// <summary>
			/// 極性を設定
			/// </summary>
			/// <param name="polarity">極性</param>
			protected override void SetPolarity(AxisPolarity polarity)
			{
				// This returns early so the range is not remapped when the polarity is unchanged.
				if (this.polarity == polarity) {
					return;
				}

				this.polarity = polarity;
				IAxisPolarityMapper mapper = AxisPolarityMapper.CreateLinear(this.polarity);
				range = mapper.Map(range);
			}

			/// <summary>
			/// 範囲を設定
			/// </summary>
			/// <param name="range">範囲</param>
			protected override void SetRange(RangeD range)
			{
				// Every range passes through the polarity mapper, so the stored range always
				// agrees with the current polarity.
				IAxisPolarityMapper mapper = AxisPolarityMapper.CreateLinear(polarity);
				this.range = mapper.Map(range);
			}
			#endregion
		}

		/// <summary>
		/// 対数スケール
		/// </summary>
		private class AxisLogScaleSetting : AxisScaleSetting
		{
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			public AxisLogScaleSetting()
				: base(AxisPolarity.Plus, new RangeD())
			{
			}

			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="scale">座標軸スケール設定</param>
			/// <param name="range">範囲</param>
			public AxisLogScaleSetting(IAxisScaleSetting scale, RangeD range)
				: base((scale.Polarity == AxisPolarity.PlusMinus ? AxisPolarity.Plus : scale.Polarity), AxisPolarityMapper.CreateLog((scale.Polarity == AxisPolarity.PlusMinus ? AxisPolarity.Plus : scale.Polarity)).Map(range))
			{
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// スケールを取得
			/// </summary>
			/// <returns>スケール</returns>
			protected override AxisScale GetScale()
			{
				return AxisScale.Log;
			}

			/// <summary>
			/// 極性を設定
			/// </summary>
			/// <param name="polarity">極性</param>
			protected override void SetPolarity(AxisPolarity polarity)
			{
				// A log axis cannot show both signs, so PlusMinus falls back to Plus. The early
				// return compares against the value after this fallback.
				AxisPolarity validPolarity = (polarity == AxisPolarity.PlusMinus) ? AxisPolarity.Plus : polarity;
				if (this.polarity == validPolarity) {
					return;
				}

				this.polarity = validPolarity;
				IAxisPolarityMapper mapper = AxisPolarityMapper.CreateLog(this.polarity);
				// The existing range is remapped for the new polarity, so it stays consistent with
				// the side it is now on.
				range = mapper.Map(range);
			}

			/// <summary>
			/// 範囲を設定
			/// </summary>
			/// <param name="range">範囲</param>
			protected override void SetRange(RangeD range)
			{
				IAxisPolarityMapper mapper = AxisPolarityMapper.CreateLog(polarity);
				this.range = mapper.Map(range);
			}
			#endregion
		}

		#region メンバ変数
		/// <summary>
		/// 極性
		/// </summary>
		protected AxisPolarity polarity;

		/// <summary>
		/// 範囲
		/// </summary>
		protected RangeD range;
		#endregion
		#region インスタンス作成
		/// <summary>
		/// インスタンスを作成
		/// </summary>
		/// <param name="polarity">極性</param>
		/// <param name="range">範囲</param>
		protected AxisScaleSetting(AxisPolarity polarity, RangeD range)
		{
			this.polarity = polarity;
			this.range = range;
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// スケールを取得
		/// </summary>
		public AxisScale Scale {
			get { return GetScale(); }
		}

		/// <summary>
		/// 極性を取得/設定
		/// </summary>
		public AxisPolarity Polarity {
			get { return polarity; }
			set { SetPolarity(value); }
		}

		/// <summary>
		/// 範囲を取得/設定
		/// </summary>
		public RangeD Range {
			get { return range; }
			set { SetRange(value); }
		}

		/// <summary>
		/// 座標軸スケール設定を作成
		/// </summary>
		/// <param name="scale">座標軸スケール</param>
		/// <returns>座標軸スケール設定</returns>
		public static AxisScaleSetting Create(AxisScale scale)
		{
			switch (scale) {
				case AxisScale.Linear:
					return new AxisLinearScaleSetting();
				case AxisScale.Log:
					return new AxisLogScaleSetting();
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// 座標軸スケール設定を作成
		/// </summary>
		/// <param name="scale">座標軸スケール</param>
		/// <param name="setting">座標軸スケール設定</param>
		/// <param name="range">範囲</param>
		/// <returns>座標軸スケール設定</returns>
		public static AxisScaleSetting Create(AxisScale scale, IAxisScaleSetting setting, RangeD range)
		{
			switch (scale) {
				case AxisScale.Linear:
					return new AxisLinearScaleSetting(setting, range);
				case AxisScale.Log:
					return new AxisLogScaleSetting(setting, range);
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// 座標軸スケール設定を作成
		/// </summary>
		/// <param name="setting">座標軸スケール設定</param>
		/// <param name="range">範囲</param>
		/// <returns>座標軸スケール設定</returns>
		public static AxisScaleSetting Create(IAxisScaleSetting setting, RangeD range)
		{
			switch (setting.Scale) {
				case AxisScale.Linear:
					return new AxisLinearScaleSetting(setting, range);
				case AxisScale.Log:
					return new AxisLogScaleSetting(setting, range);
				default:
					throw new InvalidOperationException();
			}
		}
		#endregion
		#region メソッド
		/// <summary>
		/// スケールを取得
		/// </summary>
		/// <returns>スケール</returns>
		protected abstract AxisScale GetScale();

		/// <summary>
		/// 極性を設定
		/// </summary>
		/// <param name="polarity">極性</param>
		protected abstract void SetPolarity(AxisPolarity polarity);

		/// <summary>
		/// 範囲を設定
		/// </summary>
		/// <param name="range">範囲</param>
		protected abstract void SetRange(RangeD range);
		#endregion
	}

	/// <summary>
	/// 座標軸設定クラス
	/// </summary>
	public class AxisSetting
	{
		/// <summary>
		/// 座標軸スケール設定付加クラス
		/// </summary>
		private class AxisScaleSettingAdaptor : IAxisScaleSetting
		{
			private AxisSetting setting;

			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="setting">座標軸設定</param>
			/// <exception cref="System.ArgumentNullException">無効な引数の場合</exception>
			public AxisScaleSettingAdaptor(AxisSetting setting)
			{
				this.setting = Typesafe.ThrowForNull(setting);
			}

			/// <summary>
			/// スケールを取得
			/// </summary>
			public AxisScale Scale {
				get { return setting.Scale; }
			}

			/// <summary>
			/// 極性を取得
			/// </summary>
			public AxisPolarity Polarity {
				get { return setting.Polarity; }
			}

			/// <summary>
			/// 範囲を取得
			/// </summary>
			public RangeD Range {
				// This exposes the display range, which may be the zoom, not the base range. An
				// AxisScaleMapper built from it therefore maps the visible area.
				get { return setting.ScaleRange; }
			}
		}

		#region メンバ変数
		private AxisScaleSetting scaling;
		private AxisDirection direction;
		private RangeD baseRange;
		private RangeD scaleRange;
		private AxisScaleSettingAdaptor adaptor;
		#endregion
		#region インスタンス作成
		/// <summary>
		/// インスタンスを作成
		/// </summary>
		public AxisSetting()
		{
			scaling = AxisScaleSetting.Create(AxisScale.Linear);
			direction = AxisDirection.Forward;
			baseRange = new RangeD();
			scaleRange = new RangeD();
			// The adaptor reads this object's live state, so callers holding ScaleSetting see
			// later changes without needing to fetch it again.
			adaptor = new AxisScaleSettingAdaptor(this);
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// 座標軸スケール設定を取得
		/// </summary>
		public IAxisScaleSetting ScaleSetting {
			get { return adaptor; }
		}

		/// <summary>
		/// 座標軸スケールを取得/設定
		/// </summary>
		public AxisScale Scale {
			get { return scaling.Scale; }
			set { SetScale(value); }
		}

		/// <summary>
		/// 座標軸極性を取得/設定
		/// </summary>
		public AxisPolarity Polarity {
			get { return scaling.Polarity; }
			set { SetPolarity(value); }
		}

		/// <summary>
		/// 座標軸方向を取得/設定
		/// </summary>
		public AxisDirection Direction {
			get { return direction; }
			set { direction = value; }
		}

		/// <summary>
		/// 基準座標軸原界を取得/設定
		/// </summary>
		public RangeD BaseRange {
			get { return baseRange; }
			set { SetRange(value); }
		}

		/// <summary>
		/// 座標軸表示原界を取得/設定
		/// </summary>
		public RangeD ScaleRange {
			get { return GetScaleRange(); }
			set { scaleRange = value; }
		}

		/// <summary>
		/// ズームの有無を取得
		/// </summary>
		public bool Zoomed {
			get { return !RangeD.IsEmpty(scaleRange); }
		}
		#endregion
		#region メソッド
		/// <summary>
		/// 原界の比較
		/// </summary>
		/// <param name="range">判定用原界</param>
		/// <returns>判定結果</returns>
		public bool RangingEquals(RangeD range)
		{
			RangeD target = Abs(range);
			RangeD self = Abs(baseRange);

			if (Scale == AxisScale.Log) {
				// A range that touches or crosses zero has no usable lower log bound, so only the
				// upper magnitudes are compared.
				if (!(range.Min * range.Max > 0)) {
					return (InDecadeOf(self.Max, target.Max));
				}
				return (InDecadeOf(self.Min, target.Min) && InDecadeOf(self.Max, target.Max));
			}

			// On a linear scale only the largest magnitude decides equality, so (-10, 10) and (0,
			// 10) count as equal.
			return self.Max == target.Max;
		}
		#endregion
		#region プライベートメソッド
		/// <summary>
		/// 座標軸スケールを設定
		/// </summary>
		/// <param name="scale">座標軸スケール</param>
		private void SetScale(AxisScale scale)
		{
			if (scaling.Scale != scale) {
				// A new setting of the other scale type is built from the current polarity and the
				// base range. The zoom is cleared because its bounds meant something only on the
				// old scale.
				scaling = AxisScaleSetting.Create(scale, scaling, baseRange);
				scaleRange = new RangeD();
			}
		}

		/// <summary>
		/// 座標軸極性を設定
		/// </summary>
		/// <param name="polarity">座標軸極性</param>
		private void SetPolarity(AxisPolarity polarity)
		{
			if (scaling.Polarity != polarity) {
				scaling.Polarity = polarity;
			}

			// This runs even when the polarity is unchanged, so the zoom is always rechecked
			// against the current range.
			UpdateScaleRange();
		}

		/// <summary>
		/// 基準座標軸原界を設定
		/// </summary>
		/// <param name="range">基準座標軸原界</param>
		private void SetRange(RangeD range)
		{
			// This has to run before the intersection below, because the intersection reads the
			// polarity-mapped result.
			scaling.Range = range;

			// The parameter is reused here to hold magnitudes. scaling.Range above has already
			// received the signed value.
			range = Abs(range);
			// The stored setting maps the range first, and the base range is then clipped to the
			// symmetric span built from the largest input magnitude. For example, input (2, 5)
			// gives the span (-5, 5).
			baseRange = RangeD.Intersect(scaling.Range, new RangeD(-range.Max, range.Max));

			UpdateScaleRange();
		}

		/// <summary>
		/// 座標軸表示原界をを取得
		/// </summary>
		/// <returns>座標軸表示原界</returns>
		private RangeD GetScaleRange()
		{
			// An empty scaleRange means not zoomed, so the full setting range is shown.
			if (!RangeD.IsEmpty(scaleRange)) {
				return scaleRange;
			}

			return scaling.Range;
		}

		/// <summary>
		/// 座標軸表示原界を更新
		/// </summary>
		private void UpdateScaleRange()
		{
			if (!RangeD.IsEmpty(scaleRange)) {
				// The zoom is kept only while it lies wholly inside the current range. Any part
				// outside means the zoom is discarded rather than clipped.
				RangeD range = RangeD.Intersect(scaling.Range, scaleRange);
				if (!range.Equals(scaleRange)) {
					scaleRange = new RangeD();
					return;
				}
			}
		}

		/// <summary>
		/// 絶対値からなる原界を取得
		/// </summary>
		/// <param name="range">原界</param>
		/// <returns>絶対値からなる原界</returns>
		private static RangeD Abs(RangeD range)
		{
			double min = Math.Abs(range.Min);
			double max = Math.Abs(range.Max);
			// Orders the magnitudes so Min <= Max. For example, (-5, 2) becomes (2, 5), which lets
			// a minus-side range be compared like a plus-side one.
			return (min < max) ? new RangeD(min, max) : new RangeD(max, min);
		}

		/// <summary>
		/// 値は単位値の10乗先かを判定
		/// </summary>
		/// <param name="decade">単位値</param>
		/// <param name="value">値</param>
		/// <returns>判定結果</returns>
		private static bool InDecadeOf(double decade, double value)
		{
			// True when value lies in the same decade as decade, counted upward from it. With
			// decade = 2, value = 15 gives a ratio of 7.5 and returns true, while value = 20 gives
			// exactly 10 and returns false.
			double delta = value / decade;
			return (delta >= 1) && (delta < 10);
		}
		#endregion
	}
}
