/*
 * Holds a closed interval of integers whose default (0,0) counts as empty.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
	using System;

	public struct RangeI {
		#region private members
		private int min;
		private int max;
		#endregion
		#region constructors

		/// <summary>
		/// Only min greater than max throws, so a single-value range is allowed.
		/// </summary>
		public RangeI(int min, int max)
		{
			if (min > max) throw new ArgumentException();
			this.min = min;
			this.max = max;
		}
		#endregion
		
		#region publc methods
		/// <summary>
		/// True for both bounds zero, including an explicit (0,0).
		/// </summary>
		public static bool IsEmpty(RangeI target)
		{
			return (target.min == 0 && target.max == 0);
		}
		#endregion

		#region public properties
		public int Min {
			get {
				return min;
			}
		}

		public int Max {
			get {
				return max;
			}
		}

		public int Length {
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
