/*
 * Connects a regression line to the graph's trace-line layer: it turns mouse drags into the range
 * the line is fitted over, and draws the selection box and the fitted line. In Setup, mouse down
 * starts an area and dragging stretches it and repaints the box. Mouse up then hands the range to
 * the line's Assign. LineChanged and StateChanged from the line rebuild or clear the cached
 * drawings, and the layer's Rendering event paints what the two renderers last prepared. Disposing
 * detaches the line and layer handlers that the constructor attached.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceRegressionLineCoordinator : GraphLayerCoordinator
	{
		IGraphTraceRegressionLine line;
		IRegressionArea area;
		GraphGridCoordinator grid;
		GraphPlaneCoordinator plane;
		GraphTraceLineLayer layer;
		GraphAreaRenderer areaRenderer;
		GraphTraceLineRenderer lineRenderer;

		public GraphTraceRegressionLineCoordinator( IGraphTraceRegressionLine line
                                                  , GraphGridCoordinator grid
                                                  , GraphPlaneCoordinator plane
                                                  , GraphScene scene)
			: base(line, (GraphTraceLineLayer)Typesafe.ThrowForNull(scene).GetLayer(typeof(GraphTraceLineLayer)))
        {
			Typesafe.ThrowForNull(grid);
			
			this.line = line;
			this.line.StateChanged += new EventHandler(this.line_StateChanged);
			this.line.LineChanged += new EventHandler(this.line_LineChanged);

			// The null area returns one point for both Start and End and ignores Clip, so dragging
			// without a prior mouse down cannot change it.
			this.area = new NullRegressionArea();
			this.grid = grid;
			this.plane = plane;

			this.layer = (GraphTraceLineLayer)scene.GetLayer(typeof(GraphTraceLineLayer));
			this.layer.MouseInput += new GraphLayerMouseEventHandler(this.layer_MouseInput);
			this.layer.Rendering += new GraphLayerRenderEventHandler(this.layer_Rendering);

			this.areaRenderer = new GraphAreaRenderer(new GraphTraceLineStyleSetting());
			this.lineRenderer = new GraphTraceLineRenderer(new GraphTraceLineStyleSetting());

			this.onTurnedOn += new EventHandler(Fallback);
        }
		public event EventHandler TurnedOn
        {
			add { this.onTurnedOn += value; }
			remove { this.onTurnedOn -= value; }
        }
		public void Lock()
        {
			// Lock and Unlock change only line.Enabled. With GraphTraceRegressionLine, a real
			// change raises LineChanged, which rebuilds or clears the drawings.
			this.line.Enabled = false;
        }
		public void Unlock()
        {
			this.line.Enabled = true;
        }
		public void TurnOff()
        {
			// With GraphTraceRegressionLine, TurnOff raises no StateChanged, so the area and both
			// drawings are reset here, with no invalidation.
			this.line.TurnOff();
			this.area = new NullRegressionArea();
			this.PreRenderArea();
			this.PreRenderLine();
        }
		public void PreRender()
        {
			this.PreRenderArea();
			this.PreRenderLine();
        }
		protected override void Disposing()
        {
			base.Disposing();

			this.line.StateChanged -= new EventHandler(this.line_StateChanged);
			this.line.LineChanged -= new EventHandler(this.line_LineChanged);
			this.layer.MouseInput -= new GraphLayerMouseEventHandler(this.layer_MouseInput);
			this.layer.Rendering -= new GraphLayerRenderEventHandler(this.layer_Rendering);
        }
		protected override Rectangle GetInvalidateClip()
		{
			return Rectangle.Union(this.grid.Mapper.GraphClip, this.grid.Mapper.GraphTopArea);
		}
		Boolean Process(MouseTrackedEventArgs args)
        {
			// Mouse input is taken only in Setup; in any other state the method returns false, so
			// Handled stays false.
			switch (this.line.State)
            {
				case GraphTraceRegressionLineState.Setup:
					{
						switch (args.State)
						{
							case MouseTrackState.Down:
								// The area is kept in data coordinates, demapped from the mouse
								// pixels.
								this.area = new RegressionArea(this.grid.Mapper.Demap(args.Location));
								break;
							case MouseTrackState.Dragging:
								this.area.Clip(this.grid.Mapper.Demap(args.Location));
								if (this.PreRenderArea())
                                {
									this.layer.BeginInvalidate();
									this.layer.EndInvalidate(this.grid.Mapper.GraphClip);
								}
								break;
							case MouseTrackState.Up:
								this.layer.BeginInvalidate();
								try
								{
									this.area.Clip(this.grid.Mapper.Demap(args.Location));
									// With GraphTraceRegressionLine, Assign makes the line Enabled
									// and raises StateChanged and LineChanged before the explicit
									// PreRenderLine here runs.
									this.line.Assign(this.area.Start, this.area.End);
									this.PreRenderLine();
									this.layer.Cursor = Cursors.Default;
								}
								finally
								{
									// The invalidation sits in finally, so the graph is repainted
									// even if Assign throws.
									this.layer.EndInvalidate(this.grid.Mapper.GraphClip);
								}
								break;
							case MouseTrackState.Cancel:
								this.layer.BeginInvalidate();
								try
								{
									// Cancel discards the selection but leaves the line in Setup,
									// so a new drag can begin.
									this.areaRenderer.Clear();
									this.lineRenderer.Clear();
									this.area = new NullRegressionArea();
									this.layer.Cursor = Cursors.Default;
								}
								finally
								{
									this.layer.EndInvalidate(this.grid.Mapper.GraphClip);
								}
								break;
							default:
								return false;
						}
					}
					break;
				default:
                    return false;
			}
			return true;
        }
		Boolean PreRenderArea()
        {
			switch (this.line.State)
            {
				case GraphTraceRegressionLineState.Enabled:
				case GraphTraceRegressionLineState.Setup:
					// The box stays drawn while the line is Enabled, marking the range it was
					// fitted over.
					return this.areaRenderer.PreRender(this.area.Start, this.area.End, this.grid.Mapper);
				default:
					this.areaRenderer.Clear();
					return true;
			}
        }
		void PreRenderLine()
        {
			// The line is drawn only when it is both enabled and in the Enabled state; otherwise
			// it is cleared.
			if (this.line.Enabled && this.line.State == GraphTraceRegressionLineState.Enabled)
            {
				this.lineRenderer.PreRender(this.line.Line, this.grid.Mapper, this.grid.Definition, this.plane.Plane.Horizontal.Definition.Unit.ToString(), this.plane.Plane.Vertical.Definition.Unit.ToString(), this.layer.CreateGraphics());
            }
			else
            {
				this.lineRenderer.Clear();
            }
        }
		private void line_StateChanged(Object sender, EventArgs e)
		{
			switch (this.line.State)
			{
				// Setup counts as on too: a tangent line left on would turn this line off at the
				// first marker move of the drag.
				case GraphTraceRegressionLineState.Setup:
				case GraphTraceRegressionLineState.Enabled:
					this.onTurnedOn(this, EventArgs.Empty);
					break;
				case GraphTraceRegressionLineState.Disabled:
					this.areaRenderer.Clear();
					this.lineRenderer.Clear();
					this.area = new NullRegressionArea();
					this.layer.BeginInvalidate();
					this.layer.EndInvalidate(this.grid.Mapper.GraphClip);
					break;
			}
		}
		private void line_LineChanged(Object sender, EventArgs e)
        {
			this.PreRenderArea();
			this.PreRenderLine();
        }
		private void layer_MouseInput(Object sender, GraphLayerMouseEventArgs args)
        {
			args.Handled = this.Process(args.Args);
        }
		void layer_Rendering(Object sender, GraphLayerRenderEventArgs args)
        {
			// The area is drawn first, so the line appears on top of it.
			this.areaRenderer.Render(args.Graphics);
			this.lineRenderer.Render(args.Graphics);
        }
		private static void Fallback(Object sender, EventArgs args)
		{
		}
		private event EventHandler onTurnedOn;
		private class NullRegressionArea : IRegressionArea
		{
			PointD point = new PointD();

			public PointD Start
			{
				get { return this.point; }
			}
			public PointD End
			{
				get { return this.point; }
			}
			public void Clip(PointD end)
			{
			}
		}
		/// <summary>
		/// Holds the drag's anchor and its current end. Both start at the mouse-down point, so the
		/// box begins with zero size.
		/// </summary>
		private class RegressionArea : IRegressionArea
        {
			PointD start;
			PointD end;
			public RegressionArea(PointD start)
			{
				this.start = start;
				this.end = this.start;
			}
			public PointD Start
            {
				get { return this.start; }
            }
			public PointD End
            {
				get { return this.end; }
            }
			public void Clip(PointD end)
            {
				this.end = end;
            }
        }
		private interface IRegressionArea
        {
			PointD Start
			{
				get;
			}
			PointD End
			{
				get;
			}
			void Clip(PointD end);
		}
	}
}
