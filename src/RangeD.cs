/*
 * Holds a closed interval of doubles that can be reflected through zero, intersected or joined,
 * with the default (0,0) doubling as the empty result.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
	using System;

	public struct RangeD {
		#region private members
		private double min;
		private double max;
		#endregion

		#region constructors

		/// <summary>
		/// Equal bounds are allowed; only min greater than max throws.
		/// </summary>
		public RangeD(double min, double max)
		{
			if (min > max)
				throw new ArgumentException();
			this.min = min;
			this.max = max;
		}
		#endregion

		#region public methods
		/// <summary>
		/// Negates and swaps the bounds: (1,3) gives Abs(3)*(1*-1) = -3 and Abs(1)*(1*-1) = -1, so
		/// (-3,-1).
		/// </summary>
		public static RangeD Invert(RangeD target)
		{
			return new RangeD(
				Math.Abs(target.max) * (Math.Sign(target.max) * -1),
				Math.Abs(target.min) * (Math.Sign(target.min) * -1));
		}

		/// <summary>
		/// Disjoint inputs give the default (0,0), which IsEmpty reports as empty; overlapping
		/// (0,5) and (3,8) give (3,5).
		/// </summary>
		public static RangeD Intersect(RangeD lhs, RangeD rhs)
		{
			if (lhs.max < rhs.max) {
				if (lhs.max < rhs.min) {
					return new RangeD();
				}
				else {
					return new RangeD(
						lhs.min < rhs.min ? rhs.min : lhs.min,
						lhs.max);
				}
			} else { // rhs.max >= lhs.max
				// Here lhs.max is at least rhs.max, so the upper bound of any overlap is rhs.max.
				if (rhs.max < lhs.min) {
					return new RangeD();
				}
				else {
					return new RangeD(
						lhs.min < rhs.min ? rhs.min : lhs.min,
						rhs.max);
				}
			}
		}

		/// <summary>
		/// Any range with both bounds zero counts as empty, including one built explicitly as
		/// (0,0).
		/// </summary>
		public static bool IsEmpty(RangeD target)
		{
			return (target.min == 0 && target.max == 0);
		}

		/// <summary>
		/// Spans both inputs including any gap: (0,1) and (3,4) give (0,4).
		/// </summary>
		public static RangeD Union(RangeD lhs, RangeD rhs)
		{
			return new RangeD(
				Math.Min(lhs.min, rhs.min),
				Math.Max(lhs.max, rhs.max));
		}
		#endregion

		#region public properties
		public double Min {
			get {
				return min;
			}
		}

		public double Max {
			get {
				return max;
			}
		}

		public double Length {
			get {
				return max - min;
			}
		}

		public bool Empty {
			get {
				return IsEmpty(this);
			}
		}
		#endregion
	}
}
