/*
 * Adapts a toolbar button as the regression-line switch, storing the line state as the button's
 * image key so the icon and the state stay in step. State maps each of the three states to one key
 * and back. A click is forwarded as Notify without changing the state.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceRegressionLineUIAdaptor : IGraphTraceRegressionLineUI
    {
		const String DisabledKey = "RegressionLineDisabled";
		const String SetupKey = "RegressionLineSetup";
		const String EnabledKey = "RegressionLineEnabled";
		ToolStripButton button;

		public GraphTraceRegressionLineUIAdaptor(ToolStripButton button)
		{
			if (button == null) throw new ArgumentNullException();
			this.button = button;
			// The Disabled key is set at once, so State can be read right after construction.
			this.button.ImageKey = GetImageKey(GraphTraceRegressionLineState.Disabled);
			this.button.Click += new EventHandler(this.NotifyButtonOperation);
			// The empty handler keeps onNotify non-null, so clicks are forwarded without a check.
			this.onNotify += new EventHandler(Fallback);
		}

		public event EventHandler Notify
        {
			add { this.onNotify += value; }
			remove { this.onNotify -= value; }
		}
		public Boolean Enabled
        {
			set { this.button.Enabled = value; }
			get { return this.button.Enabled; }
		}
		public GraphTraceRegressionLineState State
        {
			set { this.button.ImageKey = GetImageKey(value); }
			// Reading State throws InvalidOperationException if the image key holds anything other
			// than the three keys, for example after other code changes the button.
			get { return GetState(this.button.ImageKey); }
		}
		private void NotifyButtonOperation(Object sender, EventArgs args)
        {
			this.onNotify(this, EventArgs.Empty);
        }
		GraphTraceRegressionLineState GetState(String state)
        {
			switch (state)
            {
				case DisabledKey:
					return GraphTraceRegressionLineState.Disabled;
				case EnabledKey:
					return GraphTraceRegressionLineState.Enabled;
				case SetupKey:
					return GraphTraceRegressionLineState.Setup;
                default:
                    throw new InvalidOperationException();
			}
		}
		String GetImageKey(GraphTraceRegressionLineState state)
        {
			switch (state)
            {
				case GraphTraceRegressionLineState.Disabled:
					return DisabledKey;
				case GraphTraceRegressionLineState.Enabled:
					return EnabledKey;
				case GraphTraceRegressionLineState.Setup:
					return SetupKey;
                default:
                    // An enum value outside the three also throws, so a new state needs matching
                    // cases in both switches.
                    throw new InvalidOperationException();
			}
        }
		private static void Fallback(Object sender, EventArgs args)
		{
		}
		private event EventHandler onNotify;
	}
}
