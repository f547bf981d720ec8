/*
 * Models a regression line over the marked trace, with three states held by the UI adaptor:
 * Disabled, Setup (waiting for a range) and Enabled. A button click toggles the line between
 * Disabled and Setup, and Assign moves it from Setup to Enabled with the chosen range. When the
 * marker changes, the line is either disabled or announced for recomputation. The line itself is
 * never stored: Line deduces it on each read from the marked trace, the axis scale settings and
 * the stored range.
 */
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceRegressionLine
		: GraphLayerData
		, IGraphTraceRegressionLine
	{
		IGraphPlane plane;
		IGraphTraceMarker marker;
		IGraphTraceRegressionLineUI gui;
		Range<Double, Double> scope;

		public GraphTraceRegressionLine( IGraphPlane plane
                                       , IGraphTraceMarker marker
									   , IGraphTraceRegressionLineUI gui)
		{
			Typesafe.ThrowForNull(plane);
			Typesafe.ThrowForNull(marker);
			Typesafe.ThrowForNull(gui);
			 
			this.plane = plane;

			this.marker = marker;
			this.marker.EndChange += new EventHandler(this.ConformToMarker);
			
			this.gui = gui;
			this.gui.Notify += new EventHandler(this.ToggleLineSwitch);

			this.scope = new Range<Double, Double>();

			// The empty handlers keep both events non-null, so they can be raised without checks.
			this.onLineChanged += new EventHandler(Fallback);
			this.onStateChanged += new EventHandler(Fallback);
		}
		public event EventHandler LineChanged
        {
			add { this.onLineChanged += value; }
			remove { this.onLineChanged -= value; }
        }
		public event EventHandler StateChanged
        {
			add { this.onStateChanged += value; }
			remove { this.onStateChanged -= value; }
        }
		public Boolean Enabled
        {
			get { return this.gui.Enabled; }
			set { this.Enable(value); }
        }
		public GraphTraceRegressionLineState State
        {
			get { return this.gui.State; }
        }
		public Line Line
        {
			// Returns an empty Line unless IsValid holds.
			get { return this.IsValid() ? new RegressionLineDeducer(CreateMapping(), this.scope).Deduce(this.marker.MarkingTrace) : new Line(); }
        } 
		public void TurnOff()
        {
			this.SwitchLine(GraphTraceRegressionLineState.Disabled);
        }
		public IGraphTraceRegressionLine Assign(PointD lhs, PointD rhs)
        {
			// Outside Setup, Assign only runs the begin/end change pair and returns this.
			this.OnBeginChange();
			try
            {
				GraphTraceRegressionLineState state;
				state = this.gui.State;
				switch (state)
                {
					case GraphTraceRegressionLineState.Setup:
						this.gui.State = GraphTraceRegressionLineState.Enabled;
						// The two corners are stored as given and are not put into order here.
						this.scope = new Range<Double, Double>(new Sample<Double, Double>(lhs.X, lhs.Y), new Sample<Double, Double>(rhs.X, rhs.Y));
						this.onStateChanged(this, EventArgs.Empty);
						this.onLineChanged(this, EventArgs.Empty);
						break;
				}
			}
			finally
            {
				this.OnEndChange();
			}
			return this;
		}
		/// <summary>
		/// The line is computed only when line and marker are both enabled, the marker is on, it
		/// points at an index and the trace has samples.
		/// </summary>
		Boolean IsValid()
        {
			return
				this.gui.Enabled &&
				this.gui.State == GraphTraceRegressionLineState.Enabled &&
				this.marker.Enabled &&
				this.marker.MarkerOn &&
				this.marker.MarkingIndex >= 0 &&
				this.marker.TraceLength > 0;
        }
		void Enable(Boolean value)
        {
			// An unchanged value returns early and raises nothing.
			if (this.gui.Enabled == value) return;
			this.OnBeginChange();
			try
            {
				this.gui.Enabled = value;
				this.onLineChanged(this, EventArgs.Empty);
			}
			finally
            {
				this.OnEndChange();
			}
        }
		void SwitchLine(GraphTraceRegressionLineState state)
        {
			// Switching to the current state returns early, with no change notifications.
			if (this.gui.State == state) return;
			this.OnBeginChange();
			try
            {
				GraphTraceRegressionLineState s;
				this.gui.State = s = state;
				switch (s)
                {
					case GraphTraceRegressionLineState.Enabled:
					case GraphTraceRegressionLineState.Setup:
						// Entering Setup or Enabled forces the marker on, because IsValid needs
						// MarkerOn.
						this.marker.MarkerOn = true;
						break;
					case GraphTraceRegressionLineState.Disabled:
						// Disabling forgets the range, so the next Setup needs a new selection.
						this.scope = new Range<Double, Double>();
						break;
				}
				// SwitchLine raises only LineChanged. ToggleLineSwitch and ConformToMarker raise
				// StateChanged themselves, while TurnOff does not.
				this.onLineChanged(this, EventArgs.Empty);
			}
			finally
			{
				this.OnEndChange();
			}
        }
		void ConformToMarker(Object sender, EventArgs args)
        {
			// If the marker is off, the line is disabled. Otherwise the marker may have moved, so
			// listeners are told to read Line again.
			if (!this.marker.MarkerOn)
            {
				if (this.gui.State != GraphTraceRegressionLineState.Disabled)
				{
					this.SwitchLine(GraphTraceRegressionLineState.Disabled);
					this.onStateChanged(this, EventArgs.Empty);
				}
			}
			else
            {
				this.OnBeginChange();
				try
                {
					this.onLineChanged(this, EventArgs.Empty);
				}
				finally
                {
					this.OnEndChange();
				}
            }
        }
		void ToggleLineSwitch(Object sender, EventArgs args)
        {
			switch (this.gui.State)
            {
                case GraphTraceRegressionLineState.Disabled:
					this.SwitchLine(GraphTraceRegressionLineState.Setup);
					break;
				case GraphTraceRegressionLineState.Enabled:
				case GraphTraceRegressionLineState.Setup:
					this.SwitchLine(GraphTraceRegressionLineState.Disabled);
					break;
			}
			// StateChanged is raised even if no case matched and the state did not change.
			this.onStateChanged(this, EventArgs.Empty);
		}
		Sample<IAxisScaleMapper, IAxisScaleMapper> CreateMapping()
		{
			return new Sample<IAxisScaleMapper, IAxisScaleMapper>(new AxisScaleMapper(this.plane.Setting.Horizontal.Setting.ScaleSetting), new AxisScaleMapper(this.plane.Setting.Vertical.Setting.ScaleSetting));
        }
		private static void Fallback(Object sender, EventArgs args)
		{
		}
		private event EventHandler onLineChanged;
		private event EventHandler onStateChanged;
	}
}
