/*
 * Trace line whose Tangent and Regression each return a new inert line object on every read.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class NullGraphTraceLine : IGraphTraceLine
	{
		#region Structure
		public IGraphTraceTangentLine Tangent
		{
			get { return new NullGraphTraceTangentLine(); }
		}
		
		public IGraphTraceRegressionLine Regression
		{
			get { return new NullGraphTraceRegressionLine(); }
		}
		#endregion
	}
}
