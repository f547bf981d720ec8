/*
 * A graph layer that draws nothing itself and hands the Graphics from each Render call to the
 * Rendering subscribers. The event starts with an empty, private Fallback handler, so raising it
 * never meets a null delegate.
 */
using System;
using System.Drawing;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{

	#region GraphTraceIndexerLayer
	public class GraphTraceIndexerLayer : GraphLayer
	{
		private event GraphLayerRenderEventHandler rendering;

		public GraphTraceIndexerLayer(CreateGraphicsMethod createGraphics, BeginInvalidateMethod beginInvalidate, EndInvalidateMethod endInvalidate, GetCursorMethod getCursor, SetCursorMethod setCursor) 
		: base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
		{
			this.rendering = new GraphLayerRenderEventHandler(Fallback);
		}

		public event GraphLayerRenderEventHandler Rendering
		{
			add {rendering += value;}
			remove {rendering -= value;}
		}

		public override void Render(System.Drawing.Graphics graphics)
		{
			// A null Graphics is refused before any subscriber runs.
			if (graphics == null) { throw new ArgumentNullException(); }
			rendering(this, new GraphLayerRenderEventArgs(graphics));
		}

		private static void Fallback(object sender, GraphLayerRenderEventArgs args) {}
	}
	#endregion GraphTraceIndexerLayer
}
