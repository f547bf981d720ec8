/*
 * Exposes one graph layer's painting and mouse handling as two events, so outside code can draw on
 * the layer and react to input. Render and Process raise Rendering and MouseInput to every
 * subscriber. Both handler fields start as a private no-op Fallback, so raising them needs no null
 * check. Subscriptions are added and removed with a compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using System.Threading;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphStopConditionLayer : GraphLayer
	{
		public GraphStopConditionLayer (CreateGraphicsMethod createGraphics,
			BeginInvalidateMethod beginInvalidate, EndInvalidateMethod endInvalidate, 
			GetCursorMethod getCursor, SetCursorMethod setCursor) :
			base (createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
		{
			renderingHandler = Fallback;
			mouseInputHandler = Fallback;
		}

		public event GraphLayerRenderEventHandler Rendering
		{
			add
			{
				rendering += value;
			}
			remove
			{
				rendering -= value;
			}
		}

		private GraphLayerRenderEventHandler renderingHandler;
		private event GraphLayerRenderEventHandler rendering
		{
			add
			{
				// Lock-free update: the loop reads the current delegate, combines it with the new
				// handler, and stores the result only if the field still holds what was read.
				// Otherwise it retries with the newer value, so a concurrent add or remove is
				// never lost. Remove and the mouse event use the same loop.
				GraphLayerRenderEventHandler before = renderingHandler;
				GraphLayerRenderEventHandler after;
				do
				{
					after = before;
					GraphLayerRenderEventHandler combined = (GraphLayerRenderEventHandler) Delegate.Combine (after, value);
					before = Interlocked.CompareExchange<GraphLayerRenderEventHandler> (ref renderingHandler, combined, after);
				} while (before != after);
			}
			remove
			{
				GraphLayerRenderEventHandler before = renderingHandler;
				GraphLayerRenderEventHandler after;
				do
				{
					after = before;
					GraphLayerRenderEventHandler combined = (GraphLayerRenderEventHandler) Delegate.Remove (after, value);
					before = Interlocked.CompareExchange<GraphLayerRenderEventHandler> (ref renderingHandler, combined, after);
				} while (before != after);
			}
		}

		public event GraphLayerMouseEventHandler MouseInput
		{
			add
			{
				mouseInput += value;
			}
			remove
			{
				mouseInput -= value;
			}
		}

		private GraphLayerMouseEventHandler mouseInputHandler;
		private event GraphLayerMouseEventHandler mouseInput
		{
			add
			{
				GraphLayerMouseEventHandler before = mouseInputHandler;
				GraphLayerMouseEventHandler after;
				do
				{
					after = before;
					GraphLayerMouseEventHandler combined = (GraphLayerMouseEventHandler) Delegate.Combine (after, value);
					before = Interlocked.CompareExchange<GraphLayerMouseEventHandler> (ref mouseInputHandler, combined, after);
				} while (before != after);
			}
			remove
			{
				GraphLayerMouseEventHandler before = mouseInputHandler;
				GraphLayerMouseEventHandler after;
				do
				{
					after = before;
					GraphLayerMouseEventHandler combined = (GraphLayerMouseEventHandler) Delegate.Remove (after, value);
					before = Interlocked.CompareExchange<GraphLayerMouseEventHandler> (ref mouseInputHandler, combined, after);
				} while (before != after);
			}
		}

		public override void Render (Graphics graphics)
		{
			if (null == graphics)
				throw new ArgumentNullException ();

			// Fallback runs first, then handlers run in the order they subscribed.
			renderingHandler.Invoke (this, new GraphLayerRenderEventArgs (graphics));
		}

		public override bool Process (MouseTrackedEventArgs args)
		{
			if (null == args)
				throw new ArgumentNullException ();
			
			// Handlers receive a fresh wrapper and mark it Handled. With several subscribers, the
			// last value written is the one returned.
			GraphLayerMouseEventArgs clone = new GraphLayerMouseEventArgs (args);
			mouseInputHandler.Invoke (this, clone);
			return clone.Handled;
		}

		private static void Fallback (object sender, GraphLayerRenderEventArgs args)
		{
		}

		private static void Fallback (object sender, GraphLayerMouseEventArgs args)
		{
		}
	}
}
