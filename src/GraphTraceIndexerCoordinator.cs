/*
 * Draws the indexer's addressed sample on the scene's GraphTraceIndexerLayer. The constructor
 * takes that layer from the scene and subscribes Render to its Rendering event. PreRender must run
 * before a render, so the renderer has the current sample mapped through the plane's mapper and
 * labelled with the plane's axis units. The renderer's marker rectangle is the area reported for
 * invalidation, and Disposing unsubscribes from the layer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	#region GraphTraceIndexerCoordinator
	public class GraphTraceIndexerCoordinator : GraphLayerCoordinator
	{
		private IGraphTraceIndexer indexer;
		private GraphPlaneCoordinator plane;
		private GraphTraceIndexerLayer layer;
		private GraphTraceIndexerRenderer renderer;

		public GraphTraceIndexerCoordinator(IGraphTraceIndexer indexer, GraphPlaneCoordinator plane, GraphScene scene) : base(indexer, (GraphTraceIndexerLayer)Typesafe.ThrowForNull(scene).GetLayer(typeof(GraphTraceIndexerLayer)))
		{
			this.indexer = Typesafe.ThrowForNull(indexer);
			this.plane = Typesafe.ThrowForNull(plane);
			this.layer = Typesafe.ThrowForNull((GraphTraceIndexerLayer)scene.GetLayer(typeof(GraphTraceIndexerLayer)));
			this.layer.Rendering += new GraphLayerRenderEventHandler(Render);
			this.renderer = new GraphTraceIndexerRenderer(new GraphTraceIndexerStyleSetting());
		}

		public void Address(KeyValuePair<int, int> address)
		{
			this.indexer.Address = address;
		}

		public void PreRender()
		{
			this.renderer.PreRender(this.indexer.Addressing, new Sample<PhysicalUnit, PhysicalUnit>(this.plane.Plane.Horizontal.Definition.Unit, this.plane.Plane.Vertical.Definition.Unit), this.plane.Mapper);
		}

		protected override void Disposing()
		{
			// Removing a newly created delegate works because delegates for the same method and
			// target compare equal.
			layer.Rendering -= new GraphLayerRenderEventHandler(Render);
			base.Disposing();	
		}

		protected override System.Drawing.Rectangle GetInvalidateClip()
		{
			return renderer.Clip;
		}

		private void Render(object sender, GraphLayerRenderEventArgs args)
		{
			// Drawing is limited to the mapper's graph clip.
			renderer.Render(plane.Mapper.GraphClip, args.Graphics);
		}
	}
	#endregion GraphTraceIndexerCoordinator
}
