 using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Turns a value step into a move of a set number of positions on a fixed 600-position screen
	/// axis and back.
	/// </summary>
	public class NotchDataValueStepping
	{
		/// <summary>
		/// 1 [rotary knob revolution] = 24 [increment or decrement]
		/// 1 ~= max // 24 * 5 [steps per 50 [msecond]] = max map // 120
		/// </summary>
		/// <description>
		/// a range is 600 index ( 0 to 599 ) of WPF canvas.
		/// 120 = 24 * 5, 120 is the step per 50 millisecond when rotary knob rotate.
		/// </description>
		private const int countOfRotaryKnobRevolution = 24;
		private const int stepsPer50Millsecond = 5;
		private const int countOfRotation = 5;
		private const int range = 600;
		
		public static DataModels.IQualifiedDouble VerticalStep( AxisSetting axis, DataModels.IQualifiedDouble value, Double step )
		{
			return Step( new VerticalAxisMapper( axis, new RangeI(0, range) ), value, step );
		}

		public static DataModels.IQualifiedDouble HorizontalStep( AxisSetting axis, DataModels.IQualifiedDouble value, Double step )
		{
			return Step( new HorizontalAxisMapper( axis, new RangeI(0, range) ), value, step );
		}
		
		private static DataModels.IQualifiedDouble Step( AxisMapper mapper, DataModels.IQualifiedDouble value, Double step )
		{
			Double index = mapper.Map( value.Value );
			// A value that maps to NaN resets to 0 rather than carrying NaN on; the index is
			// narrowed to float before the step is added.
			Double result = float.IsNaN((float)index) ? 0 : mapper.Demap( (float)index + step );
			// The result is a clone, so the caller's value object is left unchanged and only the
			// copy gets the new number.
			DataModels.IQualifiedDouble next = (DataModels.IQualifiedDouble)((ICloneable)value).Clone();
			next.Value = result;
			return next;
		}
	}
}
