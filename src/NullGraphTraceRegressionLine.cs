/*
 * Regression line that is always disabled: its events drop handlers, Line is a new default Line,
 * and TurnOff does nothing.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class NullGraphTraceRegressionLine : GraphLayerData, IGraphTraceRegressionLine
	{
		#region Structure
		public event EventHandler StateChanged
		{
			add {}
			remove {}
		}
		
		public event EventHandler LineChanged
		{
			add {}
			remove {}
		}
		
		public Boolean Enabled
		{
			get { return false; }
			set {}
		}

		public GraphTraceRegressionLineState State
		{
			get { return GraphTraceRegressionLineState.Disabled; }
		}

		public Line Line
		{
			get { return new Line(); }
		}

		public void TurnOff() {}

		/// <summary>
		/// Ignores both points and returns this same instance.
		/// </summary>
		public IGraphTraceRegressionLine Assign( PointD lhs, PointD rhs )
		{
			return this;
		}
		#endregion
	}
}
