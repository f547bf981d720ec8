/*
 * Lets the user drag out a stop-condition area on the graph and keeps its preview in step with the
 * condition. Mouse input comes through the layer's MouseInput event and is handled only while the
 * condition is in Setup. A press starts an area at the snapped grid point, and drags reshape the
 * area and rebuild the renderer's preview. The release stores the area in the condition if it is
 * valid. The layer's Rendering event draws the preview, a switch to Disabled clears it, and
 * Dispose detaches all three handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphStopConditionCoordinator : IDisposable
	{
		public GraphStopConditionCoordinator (IGraphStopCondition condition, GraphGridCoordinator grid, GraphScene scene)
		{
			Typesafe.ThrowForNull (condition);
			Typesafe.ThrowForNull (grid);
			Typesafe.ThrowForNull (scene);

			this.condition = condition;
			// The condition is brought up to date with its stop range before subscribing, so an
			// area set before the graph was set up again stays set.
			this.condition.Update ();
			this.condition.StateChanged += condition_StateChanged;

			this.grid = grid;

			area = new NullStopArea ();

			// The scene must hold a layer of exactly this type, because GetLayer matches the exact
			// type.
			layer = (GraphStopConditionLayer) scene.GetLayer (typeof (GraphStopConditionLayer));
			layer.Rendering += layer_Rendering;
			layer.MouseInput += layer_MouseInput;

			renderer = new GraphStopConditionRenderer ();
			// Drawn now, so an area kept from before the graph was set up again shows at once.
			PreRender ();
		}

		public void PreRender ()
		{
			RangeD horizontal, vertical;
			condition.GetArea (out horizontal, out vertical);
			renderer.PreRender (grid.Definition, grid.Mapper, horizontal, vertical);
		}

		public void Dispose ()
		{
			condition.StateChanged -= condition_StateChanged;
			
			layer.Rendering -= layer_Rendering;
			layer.MouseInput -= layer_MouseInput;
		}

		/// <summary>
		/// The area field always holds one of these two, so Process can call Clip and read the
		/// ranges without null checks. NullStopArea is never Valid and ignores Clip.
		/// </summary>
		private interface IStopArea
		{
			bool Valid
			{
				get;
			}

			RangeD Horizontal
			{
				get;
			}
			RangeD Vertical
			{
				get;
			}

			void Clip (GraphGridPoint point);
		}

		private class NullStopArea : IStopArea
		{
			public NullStopArea ()
			{
				horizontal = default (RangeD);
				vertical = default (RangeD);
			}

			public bool Valid
			{
				get
				{
					return false;
				}
			}

			public RangeD Horizontal
			{
				get
				{
					return horizontal;
				}
			}

			public RangeD Vertical
			{
				get
				{
					return vertical;
				}
			}

			public void Clip (GraphGridPoint point)
			{
			}

			private RangeD horizontal;
			private RangeD vertical;
		}

		private class StopArea : IStopArea
		{
			public StopArea (GraphGridPoint start)
			{
				this.start = start;
				this.end = this.start;

				horizontal = default (RangeD);
				vertical = default (RangeD);
			}

			public bool Valid
			{
				get
				{
					return !RangeD.IsEmpty (horizontal) && !RangeD.IsEmpty (vertical);
				}
			}

			public RangeD Horizontal
			{
				get
				{
					return horizontal;
				}
			}

			public RangeD Vertical
			{
				get
				{
					return vertical;
				}
			}

			public void Clip (GraphGridPoint point)
			{
				end = point;
				CalcRange ();
			}

			/// <summary>
			/// Each axis range runs from the end tick out to infinity on the side where the start
			/// lies. Dragging from tick X 5 to X 2 gives 2 to +inf, and dragging from 2 to 5 gives
			/// -inf to 5. Pixel ticks are compared first, so a drag that stays in one pixel column
			/// or row leaves that axis unlimited. Releasing on the start point returns both ranges
			/// to their defaults.
			/// </summary>
			private void CalcRange ()
			{
				if (start.Equals (end))
				{
					horizontal = default (RangeD);
					vertical = default (RangeD);
				}
				else
				{
					if (start.RenderTick.X == end.RenderTick.X)
						horizontal = new RangeD (double.NegativeInfinity, double.PositiveInfinity);
					else
					{
						if (start.Tick.X < end.Tick.X)
							horizontal = new RangeD (double.NegativeInfinity, end.Tick.X);
						else
							horizontal = new RangeD (end.Tick.X, double.PositiveInfinity);
					}

					if (start.RenderTick.Y == end.RenderTick.Y)
						vertical = new RangeD (double.NegativeInfinity, double.PositiveInfinity);
					else
					{
						if (start.Tick.Y < end.Tick.Y)
							vertical = new RangeD (double.NegativeInfinity, end.Tick.Y);
						else
							vertical = new RangeD (end.Tick.Y, double.PositiveInfinity);
					}
				}
			}

			private GraphGridPoint start;
			private GraphGridPoint end;
			private RangeD horizontal;
			private RangeD vertical;
		}

		private bool Process (MouseTrackedEventArgs args)
		{
			// Outside Setup the event is left unhandled, so later layers in the scene can take it.
			GraphStopConditionState state = condition.State;
			if (GraphStopConditionState.Setup != state)
				return false;

			switch (args.State)
			{
				case MouseTrackState.Down:
				{
					layer.Cursor = SignageCursors.NoTrespassing;

					// Each press starts a new area at the snapped point and replaces any earlier
					// area.
					area = new StopArea (grid.Definition.Snap(args.Location));
				}
				break;

				case MouseTrackState.Dragging:
				{
					layer.Cursor = SignageCursors.NoTrespassing;

					area.Clip (grid.Definition.Snap(args.Location));
					// PreRender returns false when neither the clipped area nor its pixel
					// rectangle changed, so a repaint happens only on a visible change.
					if (renderer.PreRender (grid.Definition, grid.Mapper, area.Horizontal, area.Vertical))
					{
						layer.BeginInvalidate ();
						layer.EndInvalidate (grid.Mapper.GraphClip);
					}
				}
				break;

				case MouseTrackState.Up:
				{
					// The finally still repaints the graph area if SetArea throws. The renderer is
					// not rebuilt here, so the preview keeps the shape from the last drag.
					layer.BeginInvalidate ();
					try
					{
						area.Clip (grid.Definition.Snap(args.Location));
						if (area.Valid)
							condition.SetArea (area.Horizontal, area.Vertical);
						layer.Cursor = Cursors.Default;
					}
					finally
					{
						layer.EndInvalidate (grid.Mapper.GraphClip);
					}
				}
				break;

				// A cancel discards the preview and the area.
				case MouseTrackState.Cancel:
				{
					layer.BeginInvalidate ();
					try
					{
						renderer.Clear ();
						area = new NullStopArea ();
						layer.Cursor = Cursors.Default;
					}
					finally
					{
						layer.EndInvalidate (grid.Mapper.GraphClip);
					}
				}
				break;

				default:
					return false;
			}
			
			return true;
		}

		private void condition_StateChanged (object sender, EventArgs args)
		{
			// Only Disabled clears the preview and the area; changes to other states leave both as
			// they are.
			if (GraphStopConditionState.Disabled == condition.State)
			{
				renderer.Clear ();
				area = new NullStopArea ();
				layer.BeginInvalidate ();
				layer.EndInvalidate (grid.Mapper.GraphClip);
			}
		}

		private void layer_Rendering (object sender, GraphLayerRenderEventArgs args)
		{
			renderer.Render (args.Graphics);
		}

		private void layer_MouseInput (object sender, GraphLayerMouseEventArgs args)
		{
			// The Handled value goes back through the layer to the scene, which stops offering the
			// event to later layers when it is true.
			args.Handled = Process (args.Args);
		}

		private IGraphStopCondition condition;
		private GraphGridCoordinator grid;

		private IStopArea area;

		private GraphStopConditionLayer layer;
		private GraphStopConditionRenderer renderer;
	}
}
