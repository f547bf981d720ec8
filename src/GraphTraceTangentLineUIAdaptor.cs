/*
 * Exposes a toolbar button as the tangent line switch. The on/off state is stored only in the
 * button's image key, and clicks are relayed as Notify without changing that state.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Windows.Forms;

public class GraphTraceTangentLineUIAdaptor : IGraphTraceTangentLineUI {
	private ToolStripButton button;
	private EventHandler onNotify;
	public GraphTraceTangentLineUIAdaptor(ToolStripButton button) {
		if(button == null) throw new ArgumentNullException();
		this.button = button;
		this.button.ImageKey = GetImageKey(false);
		this.button.Click += new EventHandler(button_Click);
		this.onNotify = new EventHandler(Fallback);
	}
	public event EventHandler Notify {
		add { onNotify += value; }
		remove { onNotify -= value; }
	}
	public Boolean LineOn {
		// LineOn is true only while the key equals the on key; the constructor starts the button
		// with the off key.
		get { return button.ImageKey == GetImageKey(true); }
		set { button.ImageKey = GetImageKey(value); }
	}
	public Boolean Enabled {
		get { return button.Enabled; }
		set { button.Enabled = value; }
	}
	private void button_Click(object sender, EventArgs args) {
		onNotify(this, EventArgs.Empty);
	}
	private static String GetImageKey(Boolean value) {
		return value ? "TangentLineOn" : "TangentLineOff";
	}
	private static void Fallback(Object sender, EventArgs args) { }
}
}
