 using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Stop condition that is always Disabled, ignores updates, resets and areas, and has no area.
	/// </summary>
	public class NullGraphStopCondition : IGraphStopCondition
	{
		#region Structure
		public event EventHandler StateChanged
		{
			add {}
			remove {}
		}

		public GraphStopConditionState State
		{
			get { return GraphStopConditionState.Disabled; }
		}
		
		public void Update() {}
		
		public void Reset() {}
		
		public void SetArea( RangeD horizontal, RangeD vertical )
		{}
		
		public void GetArea( out RangeD horizontal, out RangeD vertical )
		{ horizontal = vertical = new RangeD( double.NaN, double.NaN ); }
		#endregion
	}
}
