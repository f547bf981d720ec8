/*
 * Passes the drawing surface to layer render handlers; a null Graphics is rejected at
 * construction.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Drawing;

public class GraphLayerRenderEventArgs : EventArgs {
	private Graphics graphics;
	public GraphLayerRenderEventArgs(Graphics graphics) {
		if(graphics == null) throw new ArgumentNullException();
		this.graphics = graphics;
	}
	public Graphics Graphics {
		get { return graphics; }
	}
}
}
