/*
 * Links a tangent line model to the scene's trace line layer. LineChanged rebuilds the renderer's
 * cached drawing, raising TurnedOn first when the line is on. The layer's Rendering event paints
 * that cache. Lock and Unlock switch the line's Enabled state, and TurnOff switches the line off
 * and then rebuilds, which clears the drawing.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Drawing;

public class GraphTraceTangentLineCoordinator : GraphLayerCoordinator {
	private IGraphTraceTangentLine line;
	private GraphGridCoordinator grid;
	private GraphPlaneCoordinator plane;
	private GraphTraceLineLayer layer;
	private GraphTraceLineRenderer renderer;
	private EventHandler turnedOn;
	public GraphTraceTangentLineCoordinator(IGraphTraceTangentLine line, GraphGridCoordinator grid, GraphPlaneCoordinator plane, GraphScene scene) : base(line, (GraphTraceLineLayer)Typesafe.ThrowForNull(scene).GetLayer(typeof(GraphTraceLineLayer))) {
		Typesafe.ThrowForNull(grid);
		this.line = line;
		this.line.LineChanged += new EventHandler(line_LineChanged);
		this.grid = grid;
		this.plane = plane;
		this.layer = (GraphTraceLineLayer)scene.GetLayer(typeof(GraphTraceLineLayer));
		this.layer.Rendering += new GraphLayerRenderEventHandler(layer_Rendering);
		this.renderer = new GraphTraceLineRenderer(new GraphTraceLineStyleSetting());
		this.turnedOn = new EventHandler(Fallback);
	}
	public event EventHandler TurnedOn {
		add { turnedOn += value; }
		remove { turnedOn -= value; }
	}
	public void Lock() {
		line.Enabled = false;
	}
	public void Unlock() {
		line.Enabled = true;
	}
	public void TurnOff() {
		line.TurnOff();
		PreRenderLine();
	}
	public void PreRender() {
		PreRenderLine();
	}
	private void PreRenderLine() {
		if(line.Enabled && line.LineOn) {
			// The renderer receives the line, the grid mapper and tick definition, the unit text
			// of both axes and a Graphics from the layer. When the line is off or disabled, the
			// cache is cleared so nothing is drawn.
			renderer.PreRender(line.Line, grid.Mapper,  grid.Definition, plane.Plane.Horizontal.Definition.Unit.ToString(), plane.Plane.Vertical.Definition.Unit.ToString(), layer.CreateGraphics());
		} else {
			renderer.Clear();
		}
	}
	protected override void Disposing() {
		base.Disposing();
		line.LineChanged -= new EventHandler(line_LineChanged);
		layer.Rendering -= new GraphLayerRenderEventHandler(layer_Rendering);
	}
	/// <summary>
	/// Invalidation covers the plot clip and the area above it, joined into one rectangle.
	/// </summary>
	protected override Rectangle GetInvalidateClip() {
		return Rectangle.Union(grid.Mapper.GraphClip, grid.Mapper.GraphTopArea);
	}
	private void line_LineChanged(object sender, EventArgs args) {
		if(line.LineOn) {
			turnedOn(this, EventArgs.Empty);
		}
		PreRenderLine();
	}
	private void layer_Rendering(object sender, GraphLayerRenderEventArgs args) {
		renderer.Render(args.Graphics);
	}
	private static void Fallback(Object sender, EventArgs args) { }
}
}
