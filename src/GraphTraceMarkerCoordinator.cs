/*
 * Connects an IGraphTraceMarker to the scene's GraphTraceMarkerLayer. It forwards the layer's
 * mouse input to the marker and paints through a GraphTraceMarkerRenderer when the layer renders.
 * Whenever the marking changes, it re-runs the renderer's PreRender with the current mapper, axis
 * units and a graphics object from the layer. Each mouse action brackets the marker update with
 * BeginInvalidate and EndInvalidate, using the union of the old and new renderer clips. Disposing
 * detaches the handlers the constructor attached.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceMarkerCoordinator : GraphLayerCoordinator
	{
		public GraphTraceMarkerCoordinator(IGraphTraceMarker marker, GraphPlaneCoordinator plane, GraphScene scene)
			: base(marker, (GraphTraceMarkerLayer)scene.GetLayer(typeof(GraphTraceMarkerLayer)))
		{
			if (marker == null || plane == null || scene == null)
			{
				throw new ArgumentNullException();
			}

			this.marker = marker;
			this.marker.MarkingChanged += PrepareForMarking;
			this.plane = plane;
			this.layer = (GraphTraceMarkerLayer)scene.GetLayer(typeof(GraphTraceMarkerLayer));
			this.layer.Rendering += layer_Rendering;
			this.layer.MouseInput += layer_MouseInput;
			this.renderer = new GraphTraceMarkerRenderer(marker.Style);
		}

		public IGraphTraceMarker Marker
		{
			get { return marker; }
		}

		/// <summary>
		/// Disabling the marker makes Process ignore mouse input until Unlock enables it again.
		/// </summary>
		public void Lock()
		{
			marker.Enabled = false;
		}

		public void Unlock()
		{
			marker.Enabled = true;
		}
		
		public void PreRender()
		{
			renderer.PreRender(marker.Marking, plane.Mapper,
				plane.Plane.Horizontal.Definition.Unit.ToString(),
				plane.Plane.Vertical.Definition.Unit.ToString(),
				layer.CreateGraphics());
		}

		private bool Process(Agilent.B1500.GuiModels.MouseTrackedEventArgs args)
		{
			// A disabled or hidden marker ignores all mouse input.
			if (!marker.Enabled || !marker.MarkerOn)
			{
				return false;
			}
			// The left button, while dragging or on release, moves the marker to the pointer. The
			// middle button skips to the next step. The wheel moves by the wheel amount. Input is
			// always reported as not handled.
			switch (args.State)
			{
				case Agilent.B1500.GuiModels.MouseTrackState.Dragging:
				case Agilent.B1500.GuiModels.MouseTrackState.Up:
					if (args.LeftButton) Point(args.Location);
					else if (args.MiddleButton) Skip();
					break;
				case Agilent.B1500.GuiModels.MouseTrackState.Wheel:
					if (args.Wheel != 0) Move(args.Wheel);
					break;
				default:
					break;
			}
			return false;
		}

		private void Skip()
		{
			// The clip is captured before the marker moves, so the union below repaints both the
			// old and new marker areas.
			Rectangle clip = renderer.Clip;
			layer.BeginInvalidate();
			try
			{
				marker.Skip();
				renderer.PreRender(marker.Marking, plane.Mapper,
					plane.Plane.Horizontal.Definition.Unit.ToString(),
					plane.Plane.Vertical.Definition.Unit.ToString(),
					layer.CreateGraphics());
				clip = Rectangle.Union(clip, renderer.Clip);
			}
			finally
			{
				layer.EndInvalidate(clip);
			}
		}

		private void Point(Point location)
		{
			Rectangle clip = renderer.Clip;
			layer.BeginInvalidate();
			try
			{
				plane.Mapper.Demap(location);
				marker.Point(plane.Mapper, location);
				renderer.PreRender(marker.Marking, plane.Mapper,
					plane.Plane.Horizontal.Definition.Unit.ToString(),
					plane.Plane.Vertical.Definition.Unit.ToString(),
					layer.CreateGraphics());
				clip = Rectangle.Union(clip, renderer.Clip);
			}
			finally
			{
				layer.EndInvalidate(clip);
			}
		}

		private void Move(int step)
		{
			Rectangle clip = renderer.Clip;
			layer.BeginInvalidate();
			try
			{
				marker.Move(step);
				renderer.PreRender(marker.Marking, plane.Mapper,
					plane.Plane.Horizontal.Definition.Unit.ToString(),
					plane.Plane.Vertical.Definition.Unit.ToString(),
					layer.CreateGraphics());
				clip = Rectangle.Union(clip, renderer.Clip);
			}
			finally
			{
				layer.EndInvalidate(clip);
			}
		}

		protected override void Disposing()
		{
			base.Disposing();

			marker.MarkingChanged -= PrepareForMarking;
			layer.Rendering -= layer_Rendering;
			layer.MouseInput -= layer_MouseInput;
		}

		/// <summary>
		/// Invalidation covers the whole graph clip of the plane's mapper.
		/// </summary>
		protected override Rectangle GetInvalidateClip()
		{
			return plane.Mapper.GraphClip;
		}

		private void PrepareForMarking(object sender, EventArgs args)
		{
			renderer.PreRender(marker.Marking, plane.Mapper,
				plane.Plane.Horizontal.Definition.Unit.ToString(),
				plane.Plane.Vertical.Definition.Unit.ToString(),
				layer.CreateGraphics());
		}

		private void layer_Rendering(object sender, GraphLayerRenderEventArgs args)
		{
			renderer.Render(plane.Mapper.GraphClip, args.Graphics);
		}

		private void layer_MouseInput(object sender, GraphLayerMouseEventArgs args)
		{
			args.Handled = Process(args.Args);
		}

		private IGraphTraceMarker marker;
		private GraphPlaneCoordinator plane;
		private GraphTraceMarkerLayer layer;
		private GraphTraceMarkerRenderer renderer;
	}
}
