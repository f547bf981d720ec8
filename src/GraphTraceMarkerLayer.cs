/*
 * A graph layer that passes rendering and mouse processing on to its event subscribers. Both
 * events start with static no-op handlers, so they can be raised when nobody has subscribed.
 * Process returns the Handled value that subscribers leave, and with no subscribers that is the
 * arguments object's initial value.
 */
using System;
using System.Drawing;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceMarkerLayer : GraphLayer
	{
		public GraphTraceMarkerLayer(CreateGraphicsMethod createGraphics, BeginInvalidateMethod beginInvalidate, EndInvalidateMethod endInvalidate, GetCursorMethod getCursor, SetCursorMethod setCursor)
			: base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
		{
			this.rendering = Fallback;
			this.mouseInput = Fallback;
		}

		public event GraphLayerRenderEventHandler Rendering
		{
			add { rendering += value; }
			remove { rendering -= value; }
		}

		public event GraphLayerMouseEventHandler MouseInput
		{
			add { mouseInput += value; }
			remove { mouseInput -= value; }
		}

		public override void Render(Graphics graphics)
		{
			if (graphics == null)
			{
				throw new ArgumentNullException();
			}
			rendering(this, new GraphLayerRenderEventArgs(graphics));
		}

		public override bool Process(MouseTrackedEventArgs args)
		{
			if (args == null)
			{
				throw new ArgumentNullException();
			}
			// A new arguments object wraps each mouse event, and its Handled value is read back
			// after every subscriber has run.
			GraphLayerMouseEventArgs gArgs = new GraphLayerMouseEventArgs(args);
			mouseInput(this, gArgs);
			return gArgs.Handled;
		}

		/// <summary>
		/// These empty overloads serve as the initial delegates for the two events.
		/// </summary>
		private static void Fallback(object sender, GraphLayerRenderEventArgs args)
		{
		}

		private static void Fallback(object sender, GraphLayerMouseEventArgs args)
		{
		}

		private GraphLayerRenderEventHandler rendering;
		private GraphLayerMouseEventHandler mouseInput;
	}
}
