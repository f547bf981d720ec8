 /*
  * Turns knob-style increment and decrement requests on a graph notch's value into new values for
  * the vertical and horizontal axes. Each axis gets a public wrapper whose two stepper properties
  * return one private Stepper, which forwards every call to a per-axis IStepping. That stepping
  * first swaps increment and decrement when the axis direction is not Forward. For steps of
  * DefaultUsingThresholdStep or more, it then moves the value by that many canvas indexes through
  * NotchDataValueStepping. If the step is smaller, or the canvas move fails to change the value in
  * the requested direction, the call falls back to a GuiModels.DefaultNumericValueStepper.
  */
 using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class NotchDataValueStepper
	{
		/// <summary>
		/// Step counts below this (0, 1 or 2) skip the canvas move and go straight to the default
		/// numeric stepper.
		/// </summary>
		private const int DefaultUsingThresholdStep = 3;
		
		private VerticalNotchDataValueStepper verticalStepper;
		private HorizontalNotchDataValueStepper horizontalStepper;
		
		/// <summary>
		/// A null notch throws before any stepper is built; the stepping objects keep the
		/// AxisSetting references and read Direction on every call.
		/// </summary>
		public NotchDataValueStepper( IGraphNotch notch )
		{
			if( notch == null ) throw new ArgumentNullException();
			
			verticalStepper = new VerticalNotchDataValueStepper( notch.VerticalAxis.Setting );
			horizontalStepper = new HorizontalNotchDataValueStepper( notch.HorizontalAxis.Setting );
		}
		
		public GuiModels.INumericValueStepper Vertical
		{
			get { return verticalStepper; }
		}
		
		public GuiModels.INumericValueStepper Horizontal
		{
			get { return horizontalStepper; }
		}
		
		/// <summary>
		/// Both properties return the same Stepper, so full-scale and qualified callers share one
		/// VerticalStepping.
		/// </summary>
		public class VerticalNotchDataValueStepper : GuiModels.INumericValueStepper
		{
			private Stepper stepper;
			
			public VerticalNotchDataValueStepper( AxisSetting axis )
			{
				stepper = new Stepper( new VerticalStepping( DefaultUsingThresholdStep, axis ) );
			}
			
			public GuiModels.IFullScaleQualifiedDoubleStepper FullScaleStepper
			{
				get { return stepper; }
			}

			public GuiModels.IQualifiedDoubleStepper Stepper
			{
				get { return stepper; }
			}
		}
		
		/// <summary>
		/// Mirrors the vertical wrapper over a HorizontalStepping; both properties again return one
		/// shared Stepper.
		/// </summary>
		public class HorizontalNotchDataValueStepper : GuiModels.INumericValueStepper
		{
			private Stepper stepper;
			
			public HorizontalNotchDataValueStepper( AxisSetting axis )
			{
				stepper = new Stepper( new HorizontalStepping( DefaultUsingThresholdStep, axis ) );
			}
			
			public GuiModels.IFullScaleQualifiedDoubleStepper FullScaleStepper
			{
				get { return stepper; }
			}

			public GuiModels.IQualifiedDoubleStepper Stepper
			{
				get { return stepper; }
			}
		}
		
		/// <summary>
		/// Satisfies both GuiModels stepper interfaces by passing each call unchanged to the
		/// IStepping given at construction; a null stepping throws.
		/// </summary>
		private class Stepper : GuiModels.IFullScaleQualifiedDoubleStepper, GuiModels.IQualifiedDoubleStepper
		{
			private IStepping stepping;
			
			public Stepper( IStepping stepping )
			{
				if( stepping == null ) throw new ArgumentNullException();
				
				this.stepping = stepping;
			}
			
			#region Structure
			public DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step )
			{
				return stepping.Increment( value, step );
			}
	
			public DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step )
			{
				return stepping.Decrement( value, step );
			}
			
			public DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				return stepping.Increment( value, step, out rounded );
			}
	
			public DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				return stepping.Decrement( value, step, out rounded );
			}
			#endregion
		}
		
		/// <summary>
		/// On the vertical axis, Increment and Decrement are swapped when the axis is not Forward,
		/// and SetDirection negates the canvas offset when it is Forward.
		/// </summary>
		private class VerticalStepping : IStepping
		{
			private int defaultUsingThresholdStep;
			/// <summary>
			/// Fallback used when the step is below the threshold or the canvas move does not
			/// change the value in the requested direction.
			/// </summary>
			private GuiModels.DefaultNumericValueStepper stepper;
			private AxisSetting axis;
			
			public VerticalStepping( int defaultUsingThresholdStep, AxisSetting axis )
			{
				if( axis == null ) throw new ArgumentNullException();
				
				this.defaultUsingThresholdStep = defaultUsingThresholdStep;
				this.stepper = new GuiModels.DefaultNumericValueStepper();
				this.axis = axis;
			}
			
			#region Structure
			/// <summary>
			/// Example: with a Forward axis Increment(v, 3) goes to IncrementStep; with any other
			/// direction the same call goes to DecrementStep and yields a smaller value.
			/// </summary>
			public DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step )
			{
				if( !IsForward() ) return DecrementStep( value, step );
				return IncrementStep( value, step );
			}
	
			public DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step )
			{
				if( !IsForward() ) return IncrementStep( value, step );
				return DecrementStep( value, step );
			}
			
			public DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				if( !IsForward() ) return DecrementStep( value, step, out rounded );
				return IncrementStep( value, step, out rounded );
			}
	
			public DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				if( !IsForward() ) return IncrementStep( value, step, out rounded );
				return DecrementStep( value, step, out rounded );
			}
			#endregion
			
			/// <summary>
			/// Trace with step 3 on a Forward axis: 3 &gt;= 3, so Step(v, 3) moves the canvas index
			/// by -3. If the resulting value is not above v, Step returns null and the full-scale
			/// default stepper increments instead.
			/// </summary>
			private DataModels.IQualifiedDouble IncrementStep( DataModels.IQualifiedDouble value, uint step )
			{
				if( step >= defaultUsingThresholdStep )
				{
					DataModels.IQualifiedDouble next = Step( value, step );
					if( next != null ) return next;
				}
				return stepper.FullScaleStepper.Increment( value, step );
			}

			private DataModels.IQualifiedDouble DecrementStep( DataModels.IQualifiedDouble value, uint step )
			{
				if( step >= defaultUsingThresholdStep )
				{
					// Unary minus on a uint yields a long, so -step is a negative count rather
					// than a wrapped unsigned value.
					DataModels.IQualifiedDouble next = Step( value, -step );
					if( next != null ) return next;
				}
				return stepper.FullScaleStepper.Decrement( value, step );
			}
			
			/// <summary>
			/// In this variant rounded stays false when the canvas move is used, and only the
			/// fallback sets it. The fallback here is the plain Stepper, not FullScaleStepper.
			/// </summary>
			private DataModels.IQualifiedDouble IncrementStep( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				// The out parameter must be assigned on every path, including the early return of
				// a canvas result.
				rounded = false;
				if( step >= defaultUsingThresholdStep )
				{
					DataModels.IQualifiedDouble next = Step( value, step );
					if( next != null ) return next;
				}
				return stepper.Stepper.Increment( value, step, out rounded );
			}

			private DataModels.IQualifiedDouble DecrementStep( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				rounded = false;
				if( step >= defaultUsingThresholdStep )
				{
					DataModels.IQualifiedDouble next = Step( value, -step );
					if( next != null ) return next;
				}
				return stepper.Stepper.Decrement( value, step, out rounded );
			}
			
			/// <summary>
			/// Calls NotchDataValueStepping.VerticalStep, which maps the value to an index on a 0
			/// to 600 canvas, adds the offset, maps back and writes the result into a clone of
			/// value. Returns null unless the new value moved strictly in the sign of step, so that
			/// callers fall back.
			/// </summary>
			private DataModels.IQualifiedDouble Step( DataModels.IQualifiedDouble value, Double step )
			{
				Double before = value.Value;
				DataModels.IQualifiedDouble after = NotchDataValueStepping.VerticalStep( axis, value, SetDirection(step) );
				// Example: step 3 with before 1.0 and after 1.0 gives 1.0 >= 1.0, so the result is
				// null; an after of 1.2 passes and is returned.
				if( step > 0 ? before >= after.Value : before <= after.Value ) return null;
				return after;
			}
			
			
			private Boolean IsForward()
			{
				return axis.Direction == AxisDirection.Forward;
			}
			
			/// <summary>
			/// Forward vertical axes get the offset negated (3 becomes -3); other directions keep
			/// its sign. The horizontal version does the opposite.
			/// </summary>
			private Double SetDirection(Double value)
			{
				return value * ( IsForward() ? -1 : 1 );
			}
		}
		
		/// <summary>
		/// Same flow as VerticalStepping, but it uses HorizontalStep and keeps the offset sign on a
		/// Forward axis.
		/// </summary>
		private class HorizontalStepping : IStepping
		{
			private int defaultUsingThresholdStep;
			private GuiModels.DefaultNumericValueStepper stepper;
			private AxisSetting axis;
			
			public HorizontalStepping( int defaultUsingThresholdStep, AxisSetting axis )
			{
				if( axis == null ) throw new ArgumentNullException();
				
				this.defaultUsingThresholdStep = defaultUsingThresholdStep;
				this.stepper = new GuiModels.DefaultNumericValueStepper();
				this.axis = axis;
			}
			
			#region Structure
			public DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step )
			{
				if( !IsForward() ) return DecrementStep( value, step );
				return IncrementStep( value, step );
			}
	
			public DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step )
			{
				if( !IsForward() ) return IncrementStep( value, step );
				return DecrementStep( value, step );
			}
			
			public DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				if( !IsForward() ) return DecrementStep( value, step, out rounded );
				return IncrementStep( value, step, out rounded );
			}
	
			public DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				if( !IsForward() ) return IncrementStep( value, step, out rounded );
				return DecrementStep( value, step, out rounded );
			}
			#endregion
			
			private DataModels.IQualifiedDouble IncrementStep( DataModels.IQualifiedDouble value, uint step )
			{
				if( step >= defaultUsingThresholdStep )
				{
					DataModels.IQualifiedDouble next = Step( value, step );
					if( next != null ) return next;
				}
				return stepper.FullScaleStepper.Increment( value, step );
			}

			private DataModels.IQualifiedDouble DecrementStep( DataModels.IQualifiedDouble value, uint step )
			{
				if( step >= defaultUsingThresholdStep )
				{
					DataModels.IQualifiedDouble next = Step( value, -step );
					if( next != null ) return next;
				}
				return stepper.FullScaleStepper.Decrement( value, step );
			}
			
			private DataModels.IQualifiedDouble IncrementStep( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				rounded = false;
				if( step >= defaultUsingThresholdStep )
				{
					DataModels.IQualifiedDouble next = Step( value, step );
					if( next != null ) return next;
				}
				return stepper.Stepper.Increment( value, step, out rounded );
			}

			private DataModels.IQualifiedDouble DecrementStep( DataModels.IQualifiedDouble value, uint step, out Boolean rounded )
			{
				rounded = false;
				if( step >= defaultUsingThresholdStep )
				{
					DataModels.IQualifiedDouble next = Step( value, -step );
					if( next != null ) return next;
				}
				return stepper.Stepper.Decrement( value, step, out rounded );
			}
			
			/// <summary>
			/// Same strict-direction check as the vertical Step, applied to the horizontal mapping.
			/// </summary>
			private DataModels.IQualifiedDouble Step( DataModels.IQualifiedDouble value, Double step )
			{
				Double before = value.Value;
				DataModels.IQualifiedDouble after = NotchDataValueStepping.HorizontalStep( axis, value, SetDirection(step) );
				if( step > 0 ? before >= after.Value : before <= after.Value ) return null;
				return after;
			}
			
			private Boolean IsForward()
			{
				return axis.Direction == AxisDirection.Forward;
			}
			
			/// <summary>
			/// Forward keeps the sign (3 stays 3); any other direction negates it.
			/// </summary>
			private Double SetDirection(Double value)
			{
				return value * ( IsForward() ? 1 : -1 );
			}
		}
		
		/// <summary>
		/// Per-axis contract that Stepper delegates to; the overloads with the out flag also pass
		/// back the fallback stepper's rounded result.
		/// </summary>
		private interface IStepping
		{
			DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step );
	
			DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step );
			
			DataModels.IQualifiedDouble Increment( DataModels.IQualifiedDouble value, uint step, out Boolean rounded );
	
			DataModels.IQualifiedDouble Decrement( DataModels.IQualifiedDouble value, uint step, out Boolean rounded );
		}
	}
}
