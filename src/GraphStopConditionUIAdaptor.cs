/*
 * Adapts a toolbar button to the stop-condition UI. The button's ImageKey is the only store of
 * State, mapped to and from one of three key strings. A click raises Notify to subscribers, and
 * the constructor shows the Disabled image and hooks Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphStopConditionUIAdaptor : IGraphStopConditionUI
	{
		private const string Disabled = "StopConditionDisabled";
		private const string Setup = "StopConditionSetup";
		private const string Enabled = "StopConditionEnabled";

		public GraphStopConditionUIAdaptor (ToolStripButton button)
		{
			if (null == button)
				throw new ArgumentNullException ();

			this.button = button;
			this.button.ImageKey = GetImageKey (GraphStopConditionState.Disabled);
			this.button.Click += graphStopConditionButton_Click;
			// Starts with a no-op handler, so a click before any subscription never invokes null.
			notifyHandler = Fallback;
		}

		public event EventHandler Notify
		{
			add
			{
				onNotify += value;
			}
			remove
			{
				onNotify -= value;
			}
		}

		public GraphStopConditionState State
		{
			get
			{
				// State is read back from the image key, so if the key is set elsewhere to any
				// other string, this throws InvalidOperationException.
				return GetState (button.ImageKey);
			}
			set
			{
				button.ImageKey = GetImageKey (value);
			}
		}

		private void graphStopConditionButton_Click (object sender, EventArgs args)
		{
			notifyHandler.Invoke (this, EventArgs.Empty);
		}

		private GraphStopConditionState GetState (string state)
		{
			switch (state)
			{
				case Disabled:
					return GraphStopConditionState.Disabled;
				case Enabled:
					return GraphStopConditionState.Enabled;
				case Setup:
					return GraphStopConditionState.Setup;
				default:
					throw new InvalidOperationException	();
			}
		}

		/// <summary>
		/// An undefined enum value throws rather than leaving the button with its old image.
		/// </summary>
		private string GetImageKey (GraphStopConditionState state)
		{
			switch (state)
			{
				case GraphStopConditionState.Disabled:
					return Disabled;
				case GraphStopConditionState.Enabled:
					return Enabled;
				case GraphStopConditionState.Setup:
					return Setup;
				default:
					throw new InvalidOperationException (); 
			}
		}

		private static void Fallback (object sender, EventArgs args)
		{
		}

		private ToolStripButton button;
		private System.EventHandler notifyHandler;
		private event EventHandler onNotify
		{
			add
			{
				// This is the same compare-and-swap loop as the layer events: it retries until the
				// combined delegate replaces the value it was built from.
				EventHandler before = notifyHandler;
				EventHandler after;
				do
				{
					after = before;
					EventHandler combined = (EventHandler) Delegate.Combine (after, value);
					before = System.Threading.Interlocked.CompareExchange<EventHandler> (ref notifyHandler, combined, after);
				} while (before != after);
			}
			remove
			{
				EventHandler before = notifyHandler;
				EventHandler after;
				do
				{
					after = before;
					EventHandler combined = (EventHandler) Delegate.Remove (after, value);
					before = System.Threading.Interlocked.CompareExchange<EventHandler> (ref notifyHandler, combined, after);
				} while (before != after);
			}
		}
	}
}
