/*
 * Builds the range an axis should show for a given data range, based on the axis polarity. The
 * linear mapper keeps the plus side, the minus side, or both, and always anchors the kept side at
 * zero. The log mapper keeps only strictly positive or strictly negative values and widens the
 * range out to whole decades. In each case the range is first intersected with the allowed
 * half-line. If nothing overlaps, the code tries again with RangeD.Invert of the input. Both
 * factories only wrap the polarity. The work happens in Map.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class AxisPolarityMapper
    {
        public static IAxisPolarityMapper CreateLinear(AxisPolarity polarity)
        {
            return new AxisPolarityMapper.AxisLinearPolarityMapper(polarity);
        }

        public static IAxisPolarityMapper CreateLog(AxisPolarity polarity)
        {
            return new AxisPolarityMapper.AxisLogPolarityMapper(polarity);
        }

        private class AxisLinearPolarityMapper : IAxisPolarityMapper
        {
            /// <summary>
            /// Half-lines used for intersection: zero up to double.MaxValue, and double.MinValue up
            /// to zero. They are set in the static constructor.
            /// </summary>
            private static readonly RangeD plus;
            private static readonly RangeD mainus;
            private AxisPolarity polarity;

            public AxisLinearPolarityMapper(AxisPolarity polarity)
            {
                this.polarity = polarity;
            }

            public RangeD Map(RangeD range)
            {
                switch (this.polarity)
                {
                    case AxisPolarity.Plus:
                        return AxisPolarityMapper.AxisLinearPolarityMapper.GetPlusRange(range);
                    case AxisPolarity.Minus:
                        return AxisPolarityMapper.AxisLinearPolarityMapper.GetMinusRange(range);
                    case AxisPolarity.PlusMinus:
                        return AxisPolarityMapper.AxisLinearPolarityMapper.GetPlusMinusRange(range);
                    default:
                        throw new InvalidOperationException();
                }
            }

            /// <summary>
            /// An empty input is returned unchanged. Otherwise the result keeps the overlap's upper
            /// end and pins the lower end to zero, so [-5, 10] becomes [0, 10].
            /// </summary>
            private static RangeD GetPlusRange(RangeD range)
            {
                if (RangeD.IsEmpty(range))
                {
                    return range;
                }
                RangeD range1 = RangeD.Intersect(plus, range);
                if (RangeD.IsEmpty(range1))
                {
                    range1 = RangeD.Intersect(plus, RangeD.Invert(range));
                }
                return new RangeD(0.0, range1.Max);
            }

            /// <summary>
            /// Mirror of GetPlusRange: [-5, 10] becomes [-5, 0], with the upper end pinned to zero.
            /// </summary>
            private static RangeD GetMinusRange(RangeD range)
            {
                if (RangeD.IsEmpty(range))
                    return range;
                RangeD range1 = RangeD.Intersect(mainus, range);
                if (RangeD.IsEmpty(range1))
                    range1 = RangeD.Intersect(mainus, RangeD.Invert(range));
                return new RangeD(range1.Min, 0.0);
            }

            private static RangeD GetPlusMinusRange(RangeD range)
            {
                if (RangeD.IsEmpty(range))
                    return range;
                // A range that straddles zero, where the product of its ends is negative, is
                // already two-sided and is returned as is.
                if (range.Max * range.Min < 0.0)
                    return range;
                // Otherwise the result is the union of the plus and minus ranges computed
                // separately.
                return RangeD.Union(GetPlusRange(range), GetMinusRange(range));
            }

            static AxisLinearPolarityMapper()
            {
                plus = new RangeD(0.0, double.MaxValue);
                mainus = new RangeD(double.MinValue, 0.0);
            }
        }

        private class AxisLogPolarityMapper : IAxisPolarityMapper
        {
            /// <summary>
            /// Log half-lines: double.Epsilon is the smallest positive double and -5E-324 is the
            /// negative double closest to zero, so zero itself is excluded on both sides.
            /// </summary>
            private static readonly RangeD plus;
            private static readonly RangeD mainus;
            private AxisPolarity polarity;

            public AxisLogPolarityMapper(AxisPolarity polarity)
            {
                this.polarity = polarity;
            }

            /// <summary>
            /// A log mapper has no PlusMinus case, so that polarity falls to the default branch and
            /// throws.
            /// </summary>
            public RangeD Map(RangeD range)
            {
                switch (this.polarity)
                {
                    case AxisPolarity.Plus:
                        return AxisPolarityMapper.AxisLogPolarityMapper.GetPlusRange(range);
                    case AxisPolarity.Minus:
                        return AxisPolarityMapper.AxisLogPolarityMapper.GetMinusRange(range);
                    default:
                        throw new InvalidOperationException();
                }
            }

            private static RangeD GetPlusRange(RangeD range)
            {
                if (RangeD.IsEmpty(range))
                {
                    return range;
                }
                RangeD range1 = RangeD.Intersect(plus, range);
                if (RangeD.IsEmpty(range1))
                {
                    range1 = RangeD.Intersect(plus, RangeD.Invert(range));
                }

                // Rounds outward to whole decades: [3, 70] gives exponents 0 and 2, hence [1,
                // 100].
                double num1 = Math.Floor(Math.Log10(range1.Min));
                double num2 = Math.Ceiling(Math.Log10(range1.Max));
                // The exponents are clamped to [-323, 308], which keeps Math.Pow within the double
                // range.
                double num3 = Math.Min(Math.Max(num1, -323.0), 308.0);
                double num4 = Math.Min(Math.Max(num2, -323.0), 308.0);
                double val1 = Math.Pow(10.0, num3);
                double val2 = Math.Pow(10.0, num4);
                // Neither bound may fall below 1E-15. For example, [1E-20, 1E-18] becomes [1E-15,
                // 1E-15] here.
                double num5 = Math.Max(val1, 1E-15);
                double num6 = Math.Max(val2, 1E-15);
                // Equal bounds would give a zero-width log axis, so the range is widened by one
                // decade. At or above 1, the lower bound drops: [10, 10] becomes [1, 10]. Below 1,
                // the upper bound rises: 1E-15 becomes [1E-15, 1E-14].
                if (num5 == num6)
                {
                    if (Math.Log10(num5) >= 0.0)
                    {
                        num5 = num6 / 10.0;
                    }
                    else
                    {
                        num6 = num5 * 10.0;
                    }
                }
                return new RangeD(num5, num6);
            }

            private static RangeD GetMinusRange(RangeD range)
            {
                if (RangeD.IsEmpty(range))
                    return range;
                RangeD range1 = RangeD.Intersect(mainus, range);
                if (RangeD.IsEmpty(range1))
                    range1 = RangeD.Intersect(mainus, RangeD.Invert(range));
                // Works on magnitudes: the end closest to zero is floored and the far end is
                // ceiled, so [-70, -3] gives magnitudes 1 and 100.
                double d1 = Math.Floor(Math.Log10(Math.Abs(range1.Max)));
                double d2 = Math.Ceiling(Math.Log10(Math.Abs(range1.Min)));
                double d3 = Math.Min(Math.Max(d1, -323.0), 308.0);
                double d4 = Math.Min(Math.Max(d2, -323.0), 308.0);
                double num1 = Math.Pow(10.0, d3);
                double num2 = Math.Pow(10.0, d4);
                double d5 = Math.Max(num1, 1E-15);
                double d6 = Math.Max(num2, 1E-15);
                if (d5 == d6)
                {
                    if (Math.Log10(d5) >= 0.0)
                        d5 = d6 / 10.0;
                    else
                        d6 = d5 * 10.0;
                }
                // The magnitudes are negated and swapped back into ascending order, so the example
                // above becomes [-100, -1].
                return new RangeD(d6 * -1.0, d5 * -1.0);
            }

            static AxisLogPolarityMapper()
            {
                plus = new RangeD(double.Epsilon, double.MaxValue);
                mainus = new RangeD(double.MinValue, -5E-324);
            }
        }
    }
}
