/*
 * Carries the invalidated rectangle of a graph layer, fixed when the arguments are created.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Drawing;

public class GraphLayerInvalidatedEventArgs : EventArgs {
	private Rectangle clip;
	public GraphLayerInvalidatedEventArgs(Rectangle clip) {
		this.clip = clip;
	}
	public Rectangle Clip {
		get { return clip; }
	}
}
}
