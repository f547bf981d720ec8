/*
 * Models a tangent line at the current trace marker. The UI's Notify toggles the line, and the
 * marker's EndChange makes it follow the marker. Each state change is wrapped in OnBeginChange and
 * OnEndChange and raises LineChanged. Line returns an empty Line unless the button and the marker
 * are both enabled and on, and the marker has a non-negative index on a non-empty trace.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

public class GraphTraceTangentLine : GraphLayerData, IGraphTraceTangentLine {
	private IGraphPlane plane;
	private IGraphTraceMarker marker;
	private IGraphTraceTangentLineUI gui;
	private EventHandler onLineChanged;
	public GraphTraceTangentLine(IGraphPlane plane, IGraphTraceMarker marker, IGraphTraceTangentLineUI gui) {
		Typesafe.ThrowForNull(plane);
		Typesafe.ThrowForNull(marker);
		Typesafe.ThrowForNull(gui);
		// An empty handler keeps onLineChanged callable when there are no subscribers.
		this.onLineChanged = new EventHandler(Fallback);
		this.plane = plane;
		this.marker = marker;
		this.marker.EndChange += new EventHandler(ConformToMarker);
		this.gui = gui;
		this.gui.Notify += new EventHandler(ToggleLineSwitch);
	}
	public event EventHandler LineChanged {
		add { onLineChanged += value; }
		remove { onLineChanged -= value; }
	}
	public bool Enabled {
		get { return gui.Enabled; }
		set { Enable(value); }
	}
	public Boolean LineOn {
		get { return gui.LineOn; }
	}
	public Line Line {
		get {
			if(!IsValid()) {
				return new Line();			}
			return CalculateLine();
		}
	}
	public void TurnOff() {
		SwitchLineOn(false);
	}
	private bool IsValid() {
		return gui.Enabled && gui.LineOn && marker.Enabled&& marker.MarkerOn && marker.MarkingIndex >= 0 && marker.TraceLength > 0;
	}
	private void Enable(Boolean value) {
		// An unchanged value returns without raising LineChanged.
		if(gui.Enabled == value) return;
		OnBeginChange();
		try {
			gui.Enabled = value;
			onLineChanged(this, EventArgs.Empty);
		} finally {
			OnEndChange();
		}
	}
	private void SwitchLineOn(Boolean value) {
		if(gui.LineOn == value) return;
		OnBeginChange();
		try {
			gui.LineOn = value;
			// Turning the line on also turns the marker on, because Line stays empty while the
			// marker is off.
			if(gui.LineOn) {
				marker.MarkerOn = true;
			}
			onLineChanged(this, EventArgs.Empty);
		} finally {
			OnEndChange();
		}
	}
	private Line CalculateLine() {
		if(marker.TraceLength == 0 || marker.MarkingIndex < 0) return new Line();
		// The slope comes from the points one before and one after the mark, taken on the
		// normalized scale of each axis.
		PointD center = Normalize(marker.Marking);
		PointD delta = PointD.Delta(Normalize(marker.GetAdjacent(-1)), Normalize(marker.GetAdjacent(+1)));
		return new Line(center, delta.X, delta.Y);
	}
	private PointD Normalize(Sample<IQualifiedDouble, IQualifiedDouble> point) {
		return Normalize(new PointD(point.X.Value, point.Y.Value));
	}
	private PointD Normalize(PointD point) {
		// Scale mappers are rebuilt from the current plane settings on every call, so a scale
		// change takes effect on the next calculation.
		AxisScaleMapper mapper1=new AxisScaleMapper(plane.Setting.Horizontal.Setting.ScaleSetting);
		AxisScaleMapper mapper2=new AxisScaleMapper(plane.Setting.Vertical.Setting.ScaleSetting);
		return new PointD(
			mapper1.Normalize(point.X), 
			mapper2.Normalize(point.Y)
		);
	}
	private void ConformToMarker(Object sender, EventArgs args) {

		// If the marker finishes a change while turned off, the line is switched off as well;
		// otherwise listeners are told that the line changed.
		if(!marker.MarkerOn) {
			SwitchLineOn(false);
			return;
		}
		OnBeginChange();
		try {
			onLineChanged(this, EventArgs.Empty);
		} finally {
			OnEndChange();
		}
	}
	private void ToggleLineSwitch(Object sender, EventArgs args) {
		SwitchLineOn(!gui.LineOn);
	}
	private static void Fallback(Object sender, EventArgs args) { }
}
}
