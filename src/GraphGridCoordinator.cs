/*
 * Connects a grid renderer to the scene's grid layer. The constructor takes the grid layer from
 * the scene, subscribes to its Rendering event and builds the tick paths once from the plane's
 * mapper. Rendering only draws those cached paths, so PreRender must be called again whenever the
 * mapper changes.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

public class GraphGridCoordinator : IDisposable {
	private GraphPlaneCoordinator plane;
	private GraphGridLayer layer;
	private GraphGridRenderer renderer;
	public GraphGridCoordinator(GraphPlaneCoordinator plane, GraphScene scene) {
		if(plane == null || scene == null) throw new ArgumentNullException();
		this.plane = plane;
		this.layer = (GraphGridLayer)scene.GetLayer(typeof(GraphGridLayer));
		this.layer.Rendering += new GraphLayerRenderEventHandler(layer_Rendering);
		this.renderer = new GraphGridRenderer(plane.Style.Grid);
		this.renderer.PreRender(this.plane.Mapper);
	}

	public GraphMapper Mapper {
		get { return plane.Mapper; }
	}
	public GraphGridDefinition Definition {
		get { return renderer.Definition; }
	}
	public void PreRender() {
		renderer.PreRender(plane.Mapper);
	}
	public void Dispose() {
		// A newly created delegate to the same instance method compares equal, so this removes the
		// handler added in the constructor.
		layer.Rendering -= new GraphLayerRenderEventHandler(layer_Rendering);
	}
	private void layer_Rendering(object sender, GraphLayerRenderEventArgs args) {
		renderer.Render(args.Graphics);
	}
}
}
