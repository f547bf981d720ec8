/*
 * Coordinates a tangent-line and a regression-line coordinator over the same grid, plane and
 * scene. Lock, Unlock, PreRender and Dispose are forwarded to both, tangent first. Turning one
 * line on turns the other off.
 */
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	#region GraphTraceLineCoordinator
	public class GraphTraceLineCoordinator : IDisposable
	{
		private GraphTraceTangentLineCoordinator tangent;
		private GraphTraceRegressionLineCoordinator regression;

		public GraphTraceLineCoordinator(IGraphTraceLine line, GraphGridCoordinator grid, GraphPlaneCoordinator plane, GraphScene scene)
		{
			// line must not be null; its Tangent and Regression are read directly.
			this.tangent = new GraphTraceTangentLineCoordinator(line.Tangent, grid, plane, scene);
			this.tangent.TurnedOn += new EventHandler(TurnRegressionLineOff);
			this.regression = new GraphTraceRegressionLineCoordinator(line.Regression, grid, plane, scene);
			this.regression.TurnedOn += new EventHandler(TurnTangentLineOff);
		}

		public void Lock()
		{
			this.tangent.Lock();
			this.regression.Lock();
		}

		public void Unlock()
		{
			this.tangent.Unlock();
			this.regression.Unlock();
		}

		public void PreRender()
		{
			this.tangent.PreRender();
			this.regression.PreRender();
		}

		public void Dispose()
		{
			this.tangent.Dispose();
			this.regression.Dispose();
		}

		private void TurnRegressionLineOff(object sender, EventArgs args)
		{
			regression.TurnOff();
		}

		private void TurnTangentLineOff(object sender, EventArgs args)
		{
			tangent.TurnOff();
		}
	}
	#endregion GraphTraceLineCoordinator
}
