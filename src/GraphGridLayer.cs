/*
 * Grid layer whose Render does no drawing itself: it raises Rendering with the given Graphics so
 * that subscribers paint the grid.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Drawing;

public class GraphGridLayer : GraphLayer {
	private GraphLayerRenderEventHandler onRendering;
	public GraphGridLayer(CreateGraphicsMethod createGraphics, BeginInvalidateMethod beginInvalidate, EndInvalidateMethod endInvalidate, GetCursorMethod getCursor, SetCursorMethod setCursor) : base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor) {
		// Starting with an empty handler keeps onRendering non-null even after every subscriber is
		// removed, so Render needs no null check.
		this.onRendering = new GraphLayerRenderEventHandler(Fallback);
	}
	public event GraphLayerRenderEventHandler Rendering {
		add { onRendering += value; }
		remove { onRendering -= value ; }
	}
	public override void Render(Graphics graphics) {
		if(graphics == null) throw new ArgumentNullException();
		onRendering(this, new GraphLayerRenderEventArgs(graphics));
	}
	private static void Fallback(object sender, GraphLayerRenderEventArgs args) { }
}
}
