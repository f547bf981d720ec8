using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 座標軸スケール変換
	/// </summary>
	public class AxisScaleMapper : IAxisScaleMapper
	{
		/// <summary>
		/// スケールマッパインターフェース
		/// </summary>
		private interface IScaleMapper
		{
			#region プロパティ
			/// <summary>
			/// 軸範囲を取得
			/// </summary>
			RangeD Range { get; }
			#endregion
			#region メソッド
			/// <summary>
			/// 正規化
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>正規化値</returns>
			double Normalize(double value);

			/// <summary>
			/// 非正規化
			/// </summary>
			/// <param name="value">正規化値</param>
			/// <returns>値</returns>
			double Denormalize(double value);

			/// <summary>
			/// デルタ値を取得
			/// </summary>
			/// <param name="a">値A</param>
			/// <param name="b">値B</param>
			/// <returns>デルタ値</returns>
			double Delta(double a, double b);

			/// <summary>
			/// 軸範囲を変更
			/// </summary>
			/// <param name="range">範囲</param>
			void Update(RangeD range);

			/// <summary>
			/// ティック発生器を生成
			/// </summary>
			/// <returns>ティック発生器</returns>
			IAxisTickGenerator GetTickGenerator();
			#endregion
		}

		/// <summary>
		/// 標準スケールマッパクラス
		/// </summary>
		private class LinearScaleMapper : IScaleMapper
		{
			#region メンバ変数
			private RangeD range;
			private INormalizer normalizer;
			private ITickGeneratorProvider tickProvider;
			#endregion
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			public LinearScaleMapper(RangeD range)
			{
				this.range = range;
				normalizer = Normalizer.CreateLinear(this.range);
				tickProvider = TickGeneratorProvider.CreateLinear();
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// 軸範囲を取得
			/// </summary>
			public RangeD Range {
				get { return range; }
			}
			#endregion
			#region メソッド
			/// <summary>
			/// 正規化
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>正規化値</returns>
			public double Normalize(double value)
			{
				return normalizer.Normalize(value);
			}

			/// <summary>
			/// 非正規化
			/// </summary>
			/// <param name="value">正規化値</param>
			/// <returns>値</returns>
			public double Denormalize(double value)
			{
				return normalizer.Denormalize(value);
			}

			/// <summary>
			/// デルタ値を取得
			/// </summary>
			/// <param name="a">値A</param>
			/// <param name="b">値B</param>
			/// <returns>デルタ値</returns>
			public double Delta(double a, double b)
			{
				return normalizer.Delta(a, b);
			}

			/// <summary>
			/// 軸範囲を変更
			/// </summary>
			/// <param name="range">範囲</param>
			public void Update(RangeD range)
			{
				this.range = range;
				normalizer.Update(this.range);
			}

			/// <summary>
			/// ティック発生器を生成
			/// </summary>
			/// <returns>ティック発生器</returns>
			public IAxisTickGenerator GetTickGenerator()
			{
				return tickProvider.Create(range);
			}
			#endregion
		}

		/// <summary>
		/// ログスケールマッパクラス
		/// </summary>
		private class LogScaleMapper : IScaleMapper
		{
			#region メンバ変数
			private RangeD range;
			private INormalizer normalizer;
			private ITickGeneratorProvider tickProvider;
			#endregion
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="setting">座標軸設定</param>
			public LogScaleMapper(IAxisScaleSetting setting)
			{
				if (setting == null) {
					throw new ArgumentNullException();
				}

				if (setting.Scale != AxisScale.Log) {
					throw new InvalidOperationException();
				}

				range = setting.Range;
				normalizer = Normalizer.CreateLog(setting.Polarity, range);
				tickProvider = TickGeneratorProvider.CreateLog(setting.Polarity);
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// 軸範囲を取得
			/// </summary>
			public RangeD Range {
				get { return range; }
			}
			#endregion
			#region メソッド
			/// <summary>
			/// 正規化
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>正規化値</returns>
			public double Normalize(double value)
			{
				return normalizer.Normalize(value);
			}

			/// <summary>
			/// 非正規化
			/// </summary>
			/// <param name="value">正規化値</param>
			/// <returns>値</returns>
			public double Denormalize(double value)
			{
				return normalizer.Denormalize(value);
			}

			/// <summary>
			/// デルタ値を取得
			/// </summary>
			/// <param name="a">値A</param>
			/// <param name="b">値B</param>
			/// <returns>デルタ値</returns>
			public double Delta(double a, double b)
			{
				return normalizer.Delta(a, b);
			}

			/// <summary>
			/// 軸範囲を変更
			/// </summary>
			/// <param name="range">範囲</param>
			public void Update(RangeD range)
			{
				this.range = range;
				normalizer.Update(this.range);
			}
			public IAxisTickGenerator GetTickGenerator()
			{
				return tickProvider.Create(range);
			}
			#endregion
		}

		/// <summary>
		/// 正規化インターフェース
		/// </summary>
		private interface INormalizer
		{
			#region メソッド
			/// <summary>
			/// 正規化
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>正規化値</returns>
			double Normalize(double value);

			/// <summary>
			/// 非正規化
			/// </summary>
			/// <param name="value">正規化値</param>
			/// <returns>値</returns>
			double Denormalize(double value);

			/// <summary>
			/// デルタ値を取得
			/// </summary>
			/// <param name="a">値A</param>
			/// <param name="b">値B</param>
			/// <returns>デルタ値</returns>
			double Delta(double a, double b);

			/// <summary>
			/// 軸範囲を変更
			/// </summary>
			/// <param name="range">範囲</param>
			void Update(RangeD range);
			#endregion
		}

		/// <summary>
		/// 正規化クラス
		/// </summary>
		private class Normalizer
		{
			#region プロパティ
			/// <summary>
			/// リニア正規化クラスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			/// <returns>リニア正規化クラス</returns>
			public static INormalizer CreateLinear(RangeD range)
			{
				return new LinearNormalizer(range);
			}

			/// <summary>
			/// ログ正規化クラスを作成
			/// </summary>
			/// <param name="polarity">極性</param>
			/// <param name="range">範囲</param>
			/// <returns>ログ正規化クラス</returns>
			public static INormalizer CreateLog(AxisPolarity polarity, RangeD range)
			{
				switch (polarity) {
					case AxisPolarity.Plus:
						return new LogPlusSideNormalizer(range);
					case AxisPolarity.Minus:
						return new LogMinusSideNormalizer(range);
					default:
						throw new InvalidOperationException();
				}
			}
			#endregion
		}

		/// <summary>
		/// 標準正規化クラス
		/// </summary>
		private class LinearNormalizer : INormalizer
		{
			#region メンバ変数
			private double min;
			private double length;
			#endregion
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			public LinearNormalizer(RangeD range)
			{
				min = range.Min;
				length = range.Length;
			}
			#endregion
			#region メソッド
			/// <summary>
			/// 正規化
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>正規化値</returns>
			public double Normalize(double value)
			{
				double result = (value - min) / length;
				// A zero-length range would give infinity or NaN, and infinity is turned into NaN
				// so callers only have to test for NaN.
				return double.IsInfinity(result) ? double.NaN : result;
			}

			/// <summary>
			/// 非正規化
			/// </summary>
			/// <param name="value">正規化値</param>
			/// <returns>値</returns>
			public double Denormalize(double value)
			{
				double result = value * length + min;
				return double.IsInfinity(result) ? double.NaN : result;
			}

			/// <summary>
			/// デルタ値を取得
			/// </summary>
			/// <param name="a">値A</param>
			/// <param name="b">値B</param>
			/// <returns>デルタ値</returns>
			public double Delta(double a, double b)
			{
				return b - a;
			}

			/// <summary>
			/// 軸範囲を変更
			/// </summary>
			/// <param name="range">範囲</param>
			public void Update(RangeD range)
			{
				min = range.Min;
				length = range.Length;
			}
			#endregion
		}

		/// <summary>
		/// ログ正規化クラス
		/// </summary>
		private abstract class LogNormalizer : INormalizer
		{
			#region メンバ変数
			private double min;
			private double length;
			#endregion
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			public LogNormalizer(RangeD range)
			{
				// Works on magnitudes, so one formula serves both polarities. For a minus range,
				// Min is the end with the larger magnitude, so length comes out negative, and
				// Normalize then still goes from 0 at Min to 1 at Max. A bound of zero gives an
				// infinite log.
				min = Math.Log10(Math.Abs(range.Min));
				length = Math.Log10(Math.Abs(range.Max)) - min;
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// 符号を取得
			/// </summary>
			public int Sign {
				get { return GetSign(); }
			}
			#endregion
			#region メソッド
			/// <summary>
			/// 極性を判定
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>判定結果</returns>
			protected abstract bool TestPolarity(double value);

			/// <summary>
			/// 符号を取得
			/// </summary>
			/// <returns>符号</returns>
			protected abstract int GetSign();

			/// <summary>
			/// 正規化
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>正規化値</returns>
			public double Normalize(double value)
			{
				// A value on the wrong side, or zero, has no log on this axis and returns NaN
				// instead of a mirrored position.
				if (!TestPolarity(value)) {
					return double.NaN;
				}

				// Example on a plus range (1e-3, 1): min = -3 and length = 3, so a value of 1e-2
				// normalizes to (-2 + 3) / 3, about 0.333.
				double result = (Math.Log10(Math.Abs(value)) - min) / length;
				return double.IsInfinity(result) ? double.NaN : result;
			}

			/// <summary>
			/// 非正規化
			/// </summary>
			/// <param name="value">正規化値</param>
			/// <returns>値</returns>
			public double Denormalize(double value)
			{
				double log = value * length + min;
				double result = Math.Pow(10, log);
				// Pow gives a magnitude, which Sign turns back into the axis side. Overflow is
				// reported as NaN.
				return double.IsInfinity(result) ? double.NaN : result * Sign;
			}

			/// <summary>
			/// デルタ値を取得
			/// </summary>
			/// <param name="a">値A</param>
			/// <param name="b">値B</param>
			/// <returns>デルタ値</returns>
			public double Delta(double a, double b)
			{
				if (!TestPolarity(a) || !TestPolarity(b)) {
					return double.NaN;
				}

				// On the minus side, the log difference is negated so the delta follows the axis
				// direction.
				return GetSign() * (Math.Log10(Math.Abs(b)) - Math.Log10(Math.Abs(a)));
			}

			/// <summary>
			/// 軸範囲を変更
			/// </summary>
			/// <param name="range">範囲</param>
			public void Update(RangeD range)
			{
				min = Math.Log10(Math.Abs(range.Min));
				length = Math.Log10(Math.Abs(range.Max)) - min;
			}
			#endregion
		}

		/// <summary>
		/// ログ正規化クラス(プラス側)
		/// </summary>
		private class LogPlusSideNormalizer : LogNormalizer
		{
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			public LogPlusSideNormalizer(RangeD range)
				: base(range)
			{
			}
			#endregion
			#region メソッド
			/// <summary>
			/// 極性を判定
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>判定結果</returns>
			protected override bool TestPolarity(double value)
			{
				return value > 0;
			}

			/// <summary>
			/// 符号を取得
			/// </summary>
			/// <returns>符号</returns>
			protected override int GetSign()
			{
				return 1;
			}
			#endregion
		}

		/// <summary>
		/// ログ正規化クラス(マイナス側)
		/// </summary>
		private class LogMinusSideNormalizer : LogNormalizer
		{
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			public LogMinusSideNormalizer(RangeD range)
				: base(range)
			{
			}
			#endregion
			#region メソッド
			/// <summary>
			/// 極性を判定
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>判定結果</returns>
			protected override bool TestPolarity(double value)
			{
				return value < 0;
			}

			/// <summary>
			/// 符号を取得
			/// </summary>
			/// <returns>符号</returns>
			protected override int GetSign()
			{
				return -1;
			}
			#endregion
		}

		/// <summary>
		/// ティック発生器プロバイダインターフェース
		/// </summary>
		private interface ITickGeneratorProvider
		{
			#region メソッド
			/// <summary>
			/// ティック発生器を生成
			/// </summary>
			/// <param name="range">軸範囲</param>
			/// <returns>ティック発生器</returns>
			IAxisTickGenerator Create(RangeD range);
			#endregion
		}

		/// <summary>
		/// ティック発生器プロバイダクラス
		/// </summary>
		private class TickGeneratorProvider
		{
			#region プロパティ
			/// <summary>
			/// リニアティック発生器プロバイダを作成
			/// </summary>
			/// <returns>リニアティック発生器プロバイダ</returns>
			public static ITickGeneratorProvider CreateLinear()
			{
				return new LinearTickGeneratorProvider();
			}

			/// <summary>
			/// ログティック発生器プロバイダを作成
			/// </summary>
			/// <param name="polarity">極性</param>
			/// <returns>ログティック発生器プロバイダ</returns>
			public static ITickGeneratorProvider CreateLog(AxisPolarity polarity)
			{
				switch (polarity) {
					case AxisPolarity.Plus:
						return new LogTickPlusSideGeneratorProvider();
					case AxisPolarity.Minus:
						return new LogTickMinusSideGeneratorProvider();
					default:
						throw new InvalidOperationException();
				}
			}
			#endregion
		}

		/// <summary>
		/// リニアティック発生器プロバイダクラス
		/// </summary>
		private class LinearTickGeneratorProvider : ITickGeneratorProvider
		{
			#region メソッド
			/// <summary>
			/// ティック発生器を作成
			/// </summary>
			/// <param name="range">範囲</param>
			/// <returns>ティック発生器</returns>
			public IAxisTickGenerator Create(RangeD range)
			{
				return new LinearTickGenerator(range);
			}
			#endregion
		}

		/// <summary>
		/// ログティック発生器プロバイダクラス(プラス側)
		/// </summary>
		private class LogTickPlusSideGeneratorProvider : ITickGeneratorProvider
		{
			#region メソッド
			/// <summary>
			/// ティック発生器を作成
			/// </summary>
			/// <param name="range">範囲</param>
			/// <returns>ティック発生器</returns>
			public IAxisTickGenerator Create(RangeD range)
			{
				return new LogTickPlusSideGenerator(range);
			}
			#endregion
		}

		/// <summary>
		/// ログティック発生器プロバイダクラス(マイナス側)
		/// </summary>
		private class LogTickMinusSideGeneratorProvider : ITickGeneratorProvider
		{
			#region メソッド
			/// <summary>
			/// ティック発生器を作成
			/// </summary>
			/// <param name="range">範囲</param>
			/// <returns>ティック発生器</returns>
			public IAxisTickGenerator Create(RangeD range)
			{
				return new LogTickMinusSideGenerator(range);
			}
			#endregion
		}

		/// <summary>
		/// リニアティック発生器
		/// </summary>
		private class LinearTickGenerator : IAxisTickGenerator, ISnapper
		{
			#region メンバ変数
			private static readonly double[] normalizedTicks;
			private int index;
			private double min;
			private double length;
			private bool hasTick;
			private string division;
			#endregion
			#region インスタンス作成
			/// <summary>
			/// staticコンストラクタ
			/// </summary>
			static LinearTickGenerator()
			{
				normalizedTicks = new double[] {
					0,
					0.10,
					0.20,
					0.30,
					0.40,
					0.50,
					0.60,
					0.70,
					0.80,
					0.90,
					1,
				};
			}
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">原界</param>
			public LinearTickGenerator(RangeD range)
			{
				index = 0;
				min = range.Min;
				length = range.Length;
				// Ticks are turned off for empty, reversed, or very narrow ranges. Below 1e-11 the
				// tenth-of-range division cannot be shown meaningfully.
				hasTick = length > 0 && range.Length >= 1e-11;
				// decimal arithmetic is used so the tenth of the span is formatted without binary
				// rounding noise. For example, a span of 0.3 gives 0.03 exactly.
				// decimal(1,0,0,false,1) is 0.1.
				division = hasTick ? UnitPrefixConverter.ConvertToString(new FullScaleQualifiedDouble((double)((new decimal(range.Max) - new decimal(min)) * new decimal(1, 0, 0, false, 1)))) : "0";
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// ティック有効/無効を取得
			/// </summary>
			public bool HasTick {
				get { return hasTick; }
			}

			/// <summary>
			/// 間引きの有/無を取得/設定
			/// </summary>
			public bool ThinningOut
			{
				get { return false; }
				set { }
			}
			#endregion
			#region メソッド
			/// <summary>
			/// スナッピング
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>スナップ値</returns>
			public double Snap(double value)
			{
				if (!hasTick) {
					return double.NaN;
				}

				decimal v = new decimal(value);
				decimal a = new decimal(min);
				decimal l = new decimal(length);
				decimal delta = l * new decimal(1, 0, 0, false, 1);

				int num = normalizedTicks.Length - 1;
				// Index of the tick interval below the value, clamped to 0..10. The decimal to int
				// cast truncates toward zero.
				int pos = (int)Math.Min(Math.Max((v - a) / delta, new decimal(0)), num);
				if (pos == num) {
					return (double)(new decimal(normalizedTicks[num]) * l + a);
				}

				decimal pre = new decimal(normalizedTicks[pos]) * l + a;
				decimal next = new decimal(normalizedTicks[pos + 1]) * l + a;

				// Ties go to the upper tick. Values beyond either end end up on the end ticks
				// through the clamp.
				return (v - pre < next - v) ? (double)pre : (double)next;
			}

			/// <summary>
			/// 目盛ごとの値の表示文字列を作成
			/// </summary>
			/// <param name="unit">文字単位</param>
			/// <returns>文字列</returns>
			public string CreateDivisionText(string unit)
			{
				return division + unit;
			}

			/// <summary>
			/// ティック間のしきい値を取得
			/// </summary>
			/// <param name="lhs">下限</param>
			/// <param name="rhs">上限</param>
			public void GetMinimumRangeValue(out double lhs, out double rhs)
			{
				// On a linear axis the threshold is one tick step, which is a tenth of the length.
				lhs = length * 0.1;
				rhs = 0;
			}

			/// <summary>
			/// 次のティックへ進む
			/// </summary>
			/// <param name="level">レベル</param>
			/// <returns>ティック位置</returns>
			public double GetNextTick(out int level)
			{
				level = 1;

				if (!hasTick || index >= normalizedTicks.Length) {
					return double.NaN;
				}

				// Produces 11 evenly spaced ticks from Min to Max, and NaN once they are used up.
				// The generator is single-use because index never resets.
				return (double)(new decimal(normalizedTicks[index++]) * new decimal(length) + new decimal(min));
			}
			#endregion
		}

		/// <summary>
		/// ログティック発生器(プラス側)
		/// </summary>
		private class LogTickPlusSideGenerator : IAxisTickGenerator, ISnapper
		{
			#region メンバ変数
			private int mantissa;
			private int power;
			private int maxPower;
			private bool hasTick;
			private int increment;
			#endregion
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			public LogTickPlusSideGenerator(RangeD range)
			{
				mantissa = 1;
				// Decades are taken outward: (2e-3, 5e-1) gives power -3 and maxPower 0, so ticks
				// run from 1e-3 to 1e0. Bounds must be positive, or Log10 gives NaN.
				power = (int)Math.Floor(Math.Log10(range.Min));
				maxPower = (int)Math.Ceiling(Math.Log10(range.Max));
				// A range inside a single exact decade, such as (10, 10), has no span, so no ticks
				// are made.
				hasTick = maxPower > power;
				increment = 1;
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// ティック有効/無効を取得
			/// </summary>
			public bool HasTick {
				get { return hasTick; }
			}

			/// <summary>
			/// 間引きの有/無を取得/設定
			/// </summary>
			public bool ThinningOut
			{
				get { return increment == 9; }
				// Thinning steps the mantissa by 9, so only 1 of each decade is emitted. Without
				// thinning it runs 1..9.
				set { increment = value ? 9 : 1; }
			}
			#endregion
			#region メソッド
			/// <summary>
			/// スナッピング
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>スナップ値</returns>
			public double Snap(double value)
			{
				if (!hasTick) {
					return double.NaN;
				}

				double pointVal = Math.Abs(value);
				double maxVal = Math.Pow(10, maxPower);
				// Values above the top decade snap to that decade. Snapping works on magnitudes
				// and goes only to powers of ten, never to minor ticks.
				if (maxVal < pointVal) {
					return maxVal;
				}

				double powerVal = Math.Log10(Math.Abs(value));
				double floor = Math.Floor(powerVal);
				// Raises the lower candidate to the first decade when the value is below it. The
				// upper candidate is not clamped, so a value below the first decade can still snap
				// to a lower power.
				floor = (power <= floor) ? floor : power;
				double preVal = Math.Pow(10, floor);
				// At an exact power of ten, Floor and Ceiling match and that value is returned.
				double postVal = Math.Pow(10, Math.Ceiling(powerVal));
				return (pointVal - preVal < postVal - pointVal) ? preVal : postVal;
			}

			/// <summary>
			/// 目盛ごとの値の表示文字列を作成
			/// </summary>
			/// <param name="unit">文字単位</param>
			/// <returns>文字列</returns>
			public string CreateDivisionText(string unit)
			{
				return "decade";
			}

			/// <summary>
			/// ティック間のしきい値を取得
			/// </summary>
			/// <param name="lhs">下限</param>
			/// <param name="rhs">上限</param>
			public void GetMinimumRangeValue(out double lhs, out double rhs)
			{
				// Example with power -3: lhs = 1e-2 and rhs = 9e-3, which are taken from the first
				// decade.
				lhs = Math.Pow(10, power + 1);
				rhs = Math.Pow(10, power) * 9;
			}

			/// <summary>
			/// 次のティックへ進む
			/// </summary>
			/// <param name="level">レベル</param>
			/// <returns>ティック位置</returns>
			public double GetNextTick(out int level)
			{
				level = 1;

				if (!hasTick) {
					return double.NaN;
				}

				// Stops after the tick at 10^maxPower with mantissa 1, so the top decade mark is
				// the last one.
				if (power > maxPower || (power >= maxPower && mantissa > 1)) {
					return double.NaN;
				}

				// Level 1 marks the decade lines and level 2 the minor lines inside a decade.
				level = (mantissa == 1) ? 1 : 2;
				double value = Math.Pow(10, power) * mantissa;
				mantissa += increment;
				if (mantissa > 9) {
					mantissa = 1;
					power++;
				}

				return value;
			}
			#endregion
		}

		/// <summary>
		/// ティック発生器クラス(マイナス側)
		/// </summary>
		private class LogTickMinusSideGenerator : IAxisTickGenerator, ISnapper
		{
			#region メンバ変数
			private int mantissa;
			private int power;
			private int maxPower;
			private bool hasTick;
			private int increment;
			#endregion
			#region インスタンス作成
			/// <summary>
			/// インスタンスを作成
			/// </summary>
			/// <param name="range">範囲</param>
			public LogTickMinusSideGenerator(RangeD range)
			{
				mantissa = 1;
				// The mirror of the plus side. Max is the end nearest zero, so its magnitude sets
				// the starting decade, and every value produced is negated.
				power = (int)Math.Floor(Math.Log10(Math.Abs(range.Max)));
				maxPower = (int)Math.Ceiling(Math.Log10(Math.Abs(range.Min)));
				hasTick = maxPower > power;
				increment = 1;
			}
			#endregion
			#region プロパティ
			/// <summary>
			/// ティック有効/無効を取得
			/// </summary>
			public bool HasTick {
				get { return hasTick; }
			}

			/// <summary>
			/// 間引きの有/無を取得/設定
			/// </summary>
			public bool ThinningOut
			{
				get { return increment == 9; }
				set { increment = value ? 9 : 1; }
			}
			#endregion
			#region メソッド
			/// <summary>
			/// スナッピング
			/// </summary>
			/// <param name="value">値</param>
			/// <returns>スナップ値</returns>
			public double Snap(double value)
			{
				if (!hasTick) {
					return double.NaN;
				}

				double pointVal = Math.Abs(value);
				double maxVal = Math.Pow(10, maxPower);
				if (maxVal < pointVal) {
					return maxVal * -1;
				}

				double powerVal = Math.Log10(Math.Abs(value));
				double floor = Math.Floor(powerVal);
				floor = (power <= floor) ? floor : power;
				double preVal = Math.Pow(10, floor);
				double postVal = Math.Pow(10, Math.Ceiling(powerVal));
				// Snapping is done on the magnitude, and the sign is put back at the end.
				return ((pointVal - preVal < postVal - pointVal) ? preVal : postVal) * -1;
			}

			/// <summary>
			/// 目盛ごとの値の表示文字列を作成
			/// </summary>
			/// <param name="unit">文字単位</param>
			/// <returns>文字列</returns>
			public string CreateDivisionText(string unit)
			{
				return "decade";
			}

			/// <summary>
			/// ティック間のしきい値を取得
			/// </summary>
			/// <param name="lhs">下限</param>
			/// <param name="rhs">上限</param>
			public void GetMinimumRangeValue(out double lhs, out double rhs)
			{
				lhs = Math.Pow(10, power + 1) * -1;
				rhs = Math.Pow(10, power) * 9 * -1;
			}

			/// <summary>
			/// 次のティックへ進む
			/// </summary>
			/// <param name="level">レベル</param>
			/// <returns>ティック位置</returns>
			public double GetNextTick(out int level)
			{
				level = 1;

				if (!hasTick) {
					return double.NaN;
				}

				if (power > maxPower || (power >= maxPower && mantissa > 1)) {
					return double.NaN;
				}

				level = (mantissa == 1) ? 1 : 2;
				double value = Math.Pow(10, power) * mantissa * -1;
				mantissa += increment;
				if (mantissa > 9) {
					mantissa = 1;
					power++;
				}

				return value;
			}
			#endregion
		}

		#region メンバ変数
		private IScaleMapper scale;
		#endregion
		#region インスタンス作成
		/// <summary>
		/// インスタンスを作成
		/// </summary>
		/// <param name="setting">座標軸スケール設定</param>
		public AxisScaleMapper(IAxisScaleSetting setting)
		{
			if (setting == null) {
				throw new ArgumentNullException();
			}

			scale = CreateScale(setting);
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// 軸範囲を取得
		/// </summary>
		public RangeD ScaleRange {
			get { return scale.Range; }
		}
		#endregion
		#region メソッド
		/// <summary>
		/// 正規化
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>正規化値</returns>
		public double Normalize(double value)
		{
			return scale.Normalize(value);
		}

		/// <summary>
		/// 非正規化
		/// </summary>
		/// <param name="value">正規化値</param>
		/// <returns>値</returns>
		public double Denormalize(double value)
		{
			return scale.Denormalize(value);
		}

		/// <summary>
		/// デルタ値を取得
		/// </summary>
		/// <param name="a">値A</param>
		/// <param name="b">値B</param>
		/// <returns>デルタ値</returns>
		public double Delta(double a, double b)
		{
			return scale.Delta(a, b);
		}

		/// <summary>
		/// 座標軸スケール設定を変更
		/// </summary>
		/// <param name="setting">座標軸スケール設定</param>
		public void Update(IAxisScaleSetting setting)
		{
			// Rebuilds the mapper, which throws on a null setting because Scale is read without a
			// check. Update(RangeD) keeps the scale type and changes only the bounds.
			scale = CreateScale(setting);
		}

		/// <summary>
		/// 軸範囲を変更
		/// </summary>
		/// <param name="range">範囲</param>
		public void Update(RangeD range)
		{
			scale.Update(range);
		}

		/// <summary>
		/// ティック発生器を生成
		/// </summary>
		/// <returns>ティック発生器</returns>
		public IAxisTickGenerator GetTickGenerator()
		{
			return scale.GetTickGenerator();
		}

		/// <summary>
		/// スケールマッパを作成
		/// </summary>
		/// <param name="setting">座標軸スケール設定</param>
		/// <returns>スケールマッパ</returns>
		private static IScaleMapper CreateScale(IAxisScaleSetting setting)
		{
			// Picks the concrete mapper from the setting's scale. Any value other than Linear or
			// Log throws.
			switch (setting.Scale) {
				case AxisScale.Linear:
					return new LinearScaleMapper(setting.Range);
				case AxisScale.Log:
					return new LogScaleMapper(setting);
				default:
					throw new InvalidOperationException();
			}
		}
		#endregion
	}
}
