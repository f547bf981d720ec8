/*
 * A graph layer that passes drawing and mouse input on to subscribers. Render raises Rendering
 * with the Graphics. Process raises MouseInput and returns the Handled value left by the handlers.
 * Both events start with an empty, private Fallback handler, so raising them never meets a null
 * delegate.
 */
using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{

	#region GraphTraceLineLayer
	public class GraphTraceLineLayer : GraphLayer
	{
		private event GraphLayerRenderEventHandler rendering;
		private event GraphLayerMouseEventHandler mouseInput;

		public GraphTraceLineLayer(CreateGraphicsMethod createGraphics, BeginInvalidateMethod beginInvalidate, EndInvalidateMethod endInvalidate, GetCursorMethod getCursor, SetCursorMethod setCursor) 
		: base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
		{
			this.rendering = new GraphLayerRenderEventHandler(Fallback);
			this.mouseInput = new GraphLayerMouseEventHandler(Fallback);
		}

		public event GraphLayerRenderEventHandler Rendering
		{
			add {rendering += value;}
			remove {rendering -= value;}
		}

		public event GraphLayerMouseEventHandler MouseInput
		{
			add {mouseInput += value;}
			remove {mouseInput -= value;}
		}

		public override void Render(System.Drawing.Graphics graphics)
		{
			if (graphics == null) { throw new ArgumentNullException(); }
			rendering(this, new GraphLayerRenderEventArgs(graphics));
		}

		public override bool Process(MouseTrackedEventArgs args)
		{
			// A null argument is refused before any subscriber runs.
			if (args == null) { throw new ArgumentNullException(); }
			GraphLayerMouseEventArgs arguments = new GraphLayerMouseEventArgs(args);
			mouseInput(this, arguments);
			// Handled is read back after every handler has run, so the caller learns whether a
			// subscriber consumed the mouse event.
			return arguments.Handled;
		}

		private static void Fallback(object sender, GraphLayerRenderEventArgs args) {}
		private static void Fallback(object sender, GraphLayerMouseEventArgs args) {}
	}
	#endregion GraphTraceLineLayer
}
