/*
 * Adapts a toolbar button as the marker switch, with the on/off state held only in the button's
 * ImageKey. A click is forwarded as Notify without changing that state, so listeners must set
 * MarkerOn themselves.
 */
using System;
using System.Windows.Forms;
namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceMarkerUIAdaptor : IGraphTraceMarkerUI
    {
		ToolStripButton button;
		 
		public GraphTraceMarkerUIAdaptor(ToolStripButton button)
		{
			if (button == null) throw new ArgumentNullException();
			this.button = button;
			this.button.ImageKey = GetImageKey(false);

			this.button.Click += new EventHandler(button_Click);

			// The empty handler keeps onNotify non-null, so button_Click can invoke it without a
			// check.
			this.onNotify += new EventHandler(Fallback);
		}

		public event EventHandler Notify
        {
			add { this.onNotify += value; }
			remove { this.onNotify -= value; }
		}
		public Boolean MarkerOn
        {
			// Any key other than the "on" key reads as off.
			get { return this.button.ImageKey == GetImageKey(true); }
			set { this.button.ImageKey = GetImageKey(value); }
		}
		public Boolean Enabled
        {
			get { return this.button.Enabled; }
			set { this.button.Enabled = value; }
		}
		private void button_Click(Object sender, EventArgs args)
        {
			this.onNotify(this, EventArgs.Empty);
		}
		static String GetImageKey(Boolean value)
		{
			return value ? "MarkerOn" : "MarkerOff";
		}
		private static void Fallback(Object sender, EventArgs args)
		{
		}
		private event EventHandler onNotify;
	}
}
