/*
 * Adapts a toolbar button for zooming out, storing whether zoom-out is enabled in the button's
 * image key.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Windows.Forms;

public class GraphZoomUIAdaptor : IGraphZoomUI {
	private ToolStripButton graphZoomButton;
	private EventHandler onZoomOut;
	public GraphZoomUIAdaptor(ToolStripButton graphZoomButton) {
		if(graphZoomButton == null) throw new ArgumentNullException();
		this.graphZoomButton = graphZoomButton;
		this.graphZoomButton.ImageKey = "AutoScale";
		this.graphZoomButton.Click += new EventHandler(graphZoomButton_Click);
		// An empty handler lets ZoomOut be raised with no subscribers.
		this.onZoomOut = new EventHandler(Fallback);
	}
	public event EventHandler ZoomOut {
		add { onZoomOut += value; }
		remove { onZoomOut -= value; }
	}
	public Boolean ZoomOutEnabled {
		get { return graphZoomButton.ImageKey == "AutoScale"; }
		set { graphZoomButton.ImageKey = value ? "AutoScale" : "AutoScaleOff"; }
	}
	private void graphZoomButton_Click(object sender, EventArgs args) {
		// A click raises ZoomOut only while the key is the enabled one; with the off key the click
		// is ignored.
		if(ZoomOutEnabled) {
			onZoomOut(this, EventArgs.Empty);
		}
	}
	private static void Fallback(Object sender, EventArgs args) { }
}
}
