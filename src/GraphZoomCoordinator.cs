/*
 * Turns a mouse drag on the zoom layer into a rubber-band rectangle and then a zoom of the graph
 * plane. The constructor subscribes to the layer's render and mouse events, and Dispose removes
 * those subscriptions. Each mouse state updates the ZoomArea, which stores the snapped drag start
 * and end in graph values. Down starts a new area. Dragging extends it and asks GraphZoomRenderer
 * for a new rectangle. Up zooms the plane to the area if the area has both width and height.
 * Cancel discards the area. The layer's render event simply paints whatever rectangle the renderer
 * currently holds.
 */
using Agilent.B1500.GuiModels;
using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphZoomCoordinator : IDisposable
    {
        private IGraphPlane plane;
        private GraphGridCoordinator grid;
        private GraphZoomCoordinator.ZoomArea area;
        private GraphZoomLayer layer;
        private GraphZoomRenderer renderer;

        public GraphZoomCoordinator(IGraphPlane plane, GraphGridCoordinator grid, GraphScene scene)
        {
            if (plane == null || grid == null || scene == null)
            {
                throw new ArgumentNullException();
            }
            this.plane = plane;
            this.grid = grid;
            this.area = new GraphZoomCoordinator.ZoomArea();
            // The scene must already contain a GraphZoomLayer, because the result of GetLayer is
            // cast to that type.
            this.layer = (GraphZoomLayer)scene.GetLayer(typeof(GraphZoomLayer));
            this.layer.Rendering += new GraphLayerRenderEventHandler(this.layer_Render);
            this.layer.MouseInput += new GraphLayerMouseEventHandler(this.layer_MouseInput);
            this.renderer = new GraphZoomRenderer(plane.Style.Zoom);
        }

        /// <summary>
        /// Each new delegate removes the earlier subscription because C# delegate equality compares
        /// the target and method, not the instance.
        /// </summary>
        public void Dispose()
        {
            this.layer.Rendering -= new GraphLayerRenderEventHandler(this.layer_Render);
            this.layer.MouseInput -= new GraphLayerMouseEventHandler(this.layer_MouseInput);
        }

        private bool Process(MouseTrackedEventArgs args)
        {
            switch (args.State)
            {
                case MouseTrackState.Down:
                    GraphMapper mapper = this.grid.Mapper;
                    // The drag starts at the tick of the snapped location rather than at the raw
                    // mouse position.
                    this.area = new GraphZoomCoordinator.ZoomArea(this.grid.Definition.Snap(args.Location).Tick);
                    this.layer.Cursor = SignageCursors.ZoomIn;
                    break;
                case MouseTrackState.Dragging:
                    GraphMapper graphMapper = this.grid.Mapper;
                    this.area.Clip(this.grid.Definition.Snap(args.Location).Tick);
                    this.layer.Cursor = SignageCursors.ZoomIn;
                    // The selection rectangle is recomputed from the current area on every drag
                    // step, and the graph clip is invalidated depending on the renderer's return
                    // value.
                    if (this.renderer.PreRender(this.area.Horizontal, this.area.Vertical, graphMapper))
                    {
                        this.layer.BeginInvalidate();
                        this.layer.EndInvalidate(graphMapper.GraphClip);
                        break;
                    }
                    break;
                case MouseTrackState.Up:
                    GraphMapper graphMapper1 = this.grid.Mapper;
                    this.renderer.Clear();
                    // The final mouse position is applied before checking validity, so a release
                    // away from the last drag point still counts.
                    this.area.Clip(this.grid.Definition.Snap(args.Location).Tick);
                    // A click with no drag, or a drag that leaves zero width or height, does not
                    // zoom.
                    if (this.area.Valid)
                    {
                        this.plane.Zoom(this.area.Horizontal, this.area.Vertical);
                    }
                    this.area = new GraphZoomCoordinator.ZoomArea();
                    this.layer.Cursor = Cursors.Default;
                    break;
                case MouseTrackState.Cancel:
                    // The reset runs inside a Begin/EndInvalidate pair. The finally block makes
                    // sure EndInvalidate is called for the graph clip even if the reset throws.
                    this.layer.BeginInvalidate();
                    try
                    {
                        this.renderer.Clear();
                        this.area = new GraphZoomCoordinator.ZoomArea();
                        this.layer.Cursor = Cursors.Default;
                    }
                    finally
                    {
                        this.layer.EndInvalidate(this.grid.Mapper.GraphClip);
                    }
                    break;
                default:
                    // Other states return false, so the layer reports them as unhandled.
                    return false;
            }
            return true;
        }

        private void layer_Render(object sender, GraphLayerRenderEventArgs args)
        {
            this.renderer.Render(args.Graphics);
        }

        private void layer_MouseInput(object sender, GraphLayerMouseEventArgs args)
        {
            args.Handled = this.Process(args.Args);
        }

        /// <summary>
        /// Holds a drag in graph values. The ranges are recomputed whenever the end moves and are
        /// always ordered min to max. A start at (5,2) and end at (1,8) gives horizontal [1,5] and
        /// vertical [2,8] for any drag direction.
        /// </summary>
        private class ZoomArea
        {
            private PointD start;
            private PointD end;
            private RangeD horizontal;
            private RangeD vertical;

            public ZoomArea()
                : this(new PointD())
            {
            }

            public ZoomArea(PointD start)
            {
                // A NaN start is replaced by a default PointD. The area starts with both corners
                // equal, so both ranges have zero length and the area is not Valid.
                this.start = (double.IsNaN(start.X) || double.IsNaN(start.Y) ? new PointD() : start);
                this.end = this.start;
                this.horizontal = GraphZoomCoordinator.ZoomArea.CreateHorizontalRange(this.start, this.end);
                this.vertical = GraphZoomCoordinator.ZoomArea.CreateVerticalRange(this.start, this.end);
            }

            public RangeD Horizontal
            {
                get
                {
                    return this.horizontal;
                }
            }

            public RangeD Vertical
            {
                get
                {
                    return this.vertical;
                }
            }

            public bool Valid
            {
                get
                {
                    if (this.horizontal.Length == 0.0)
                    {
                        return false;
                    }

                    return this.vertical.Length != 0.0;
                }
            }

            public void Clip(PointD point)
            {
                // A NaN end collapses the area back onto its start, which makes it invalid again
                // rather than producing NaN ranges.
                this.end = double.IsNaN(point.X) || double.IsNaN(point.Y) ? this.start : point;
                this.horizontal = GraphZoomCoordinator.ZoomArea.CreateHorizontalRange(this.start, this.end);
                this.vertical = GraphZoomCoordinator.ZoomArea.CreateVerticalRange(this.start, this.end);
            }

            private static RangeD CreateHorizontalRange(PointD lhs, PointD rhs)
            {
                return new RangeD(Math.Min(lhs.X, rhs.X), Math.Max(lhs.X, rhs.X));
            }

            private static RangeD CreateVerticalRange(PointD lhs, PointD rhs)
            {
                return new RangeD(Math.Min(lhs.Y, rhs.Y), Math.Max(lhs.Y, rhs.Y));
            }
        }
    }
}
