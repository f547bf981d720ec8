 using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Stop condition that is always Disabled and ignores updates, resets and areas.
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
		#endregion
	}
}
