/*
 * Builds the tangent line and the regression line for one plane and marker, and exposes both. All
 * four arguments are checked for null before either line is created, so a bad argument throws
 * before anything is built.
 */
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	#region GraphTraceLine
	public class GraphTraceLine : IGraphTraceLine
	{
		private GraphTraceTangentLine tangent;
		private GraphTraceRegressionLine regression;

		public GraphTraceLine(IGraphPlane plane, IGraphTraceMarker marker, IGraphTraceTangentLineUI tangentUI, IGraphTraceRegressionLineUI regressionUI)
		{
			Typesafe.ThrowForNull(plane);
			Typesafe.ThrowForNull(marker);
			Typesafe.ThrowForNull(tangentUI);
			Typesafe.ThrowForNull(regressionUI);
			this.tangent = new GraphTraceTangentLine(plane, marker, tangentUI);
			this.regression = new GraphTraceRegressionLine(plane, marker, regressionUI);
		}

		public IGraphTraceTangentLine Tangent
		{
			get {return tangent;}
		}

		public IGraphTraceRegressionLine Regression
		{
			get {return regression;}
		}
	}
	#endregion GraphTraceLine
}
