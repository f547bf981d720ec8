/*
 * Wraps a tracked mouse event for graph layers and adds a writable Handled flag, false at
 * creation, that handlers can set to mark the event as consumed.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using Agilent.B1500.GuiModels;

public class GraphLayerMouseEventArgs : EventArgs {
	private MouseTrackedEventArgs args;
	private Boolean handled;
	public GraphLayerMouseEventArgs(MouseTrackedEventArgs args) {
		if(args == null) throw new ArgumentNullException();
		this.args = args;
		this.handled = false;
	}
	public MouseTrackedEventArgs Args {
		get { return args; }
	}
	public Boolean Handled {
		get { return handled; }
		set { handled = value; }
	}
}
}
