/*
 * Holds the colors, pens, brush and number-display settings used to draw a trace graph, and keeps
 * each pen and brush as a private copy that this instance owns and disposes. Getters hand out
 * clones and setters store clones, so a caller's pen and an instance's pen are separate objects; a
 * null pen or brush, or Color.Empty, passed to a setter is replaced by the matching value of a
 * static default instance. The state is saved through the base class's Serialize hook and restored
 * by the private serialization constructor, with each pen flattened into color, width and dash
 * style entries. Every pen in a restored instance is therefore a new Pen built from those three
 * values.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
	using System;
	using System.Runtime;
	using System.Runtime.Serialization;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Security.Permissions;

	/// <summary>
	/// Disposal happens only through Dispose(); the class declares no finalizer.
	/// </summary>
	[SerializableAttribute()]
	public sealed class GraphicTraits : SerializableTraits, IGraphicTraits, ICloneable, IDisposable
	{
		#region fields

		/// <summary>
		/// Default instance built once by the static constructor. Setters take its values when
		/// given null or Color.Empty, and because its getters return clones, its own pens are not
		/// handed out or disposed.
		/// </summary>
		private static readonly IGraphicTraits fallback;

		private Color background;
		private Pen frame, axis, grid;
		private SolidBrush text;
		private Pen marker, line, workingTrace, trackingTrace, referenceTrace;
		private NumberDisplayFormat markerFormat, monitorFormat, interceptFormat;
		private int markerDigits, monitorDigits, interceptDigits;
		private TraceDisplayMethod previousTraceDisplay;

		#endregion
		#region constants

		/// <summary>
		/// Used as the digit count for all three number displays, not only the marker.
		/// </summary>
		private const int DefaultMarkerDigits = 6;

		#endregion
		#region initializers

		static GraphicTraits()
		{
			// The default constructor does not touch fallback, so building this instance here
			// cannot depend on itself.
			GraphicTraits.fallback = new GraphicTraits();
		}

		/// <summary>
		/// Defaults are a black background, gray frame and grid, white axis and text, pink marker
		/// and line, a width-2 yellow working trace, lime tracking and aqua reference traces, and
		/// engineering format with 6 digits for each number display.
		/// </summary>
		public GraphicTraits()
		{
			this.background = Color.Black;
			// The pens from Pens are shared and read-only, so each is cloned to give this instance
			// a pen it may modify, as with the grid's dash style below, and later dispose.
			this.frame = (Pen) Pens.DimGray.Clone();
			this.axis = (Pen) Pens.White.Clone();
			this.grid = (Pen) Pens.DimGray.Clone();
			this.text = new SolidBrush(Color.White);
			this.marker = (Pen) Pens.Pink.Clone();
			this.line = (Pen) Pens.Pink.Clone();
			this.workingTrace = new Pen(Color.Yellow, 2f);
			this.trackingTrace = new Pen(Color.Lime);
			this.referenceTrace = new Pen(Color.Aqua);

			this.grid.DashStyle = DashStyle.Solid;

			this.markerFormat = NumberDisplayFormat.EngineeringFormat;
			this.markerDigits = DefaultMarkerDigits;
			this.monitorFormat = NumberDisplayFormat.EngineeringFormat;
			this.monitorDigits = DefaultMarkerDigits;
			this.interceptFormat = NumberDisplayFormat.EngineeringFormat;
			this.interceptDigits = DefaultMarkerDigits;
			this.previousTraceDisplay = TraceDisplayMethod.LeaveBehind;
		}

		/// <summary>
		/// Restores what Serialize wrote, so each key here must match the one written there.
		/// </summary>
		private GraphicTraits(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.background = this.ReadColor(info, "background");
			this.frame = this.ReadPen(info, "frame");
			this.axis = this.ReadPen(info, "axis");
			this.grid = this.ReadPen(info, "grid");
			this.text = this.ReadSolidBrush(info, "text");
			this.marker = this.ReadPen(info, "marker");
			this.line = this.ReadPen(info, "line");
			this.workingTrace = this.ReadPen(info, "workingTrace");
			this.trackingTrace = this.ReadPen(info, "trackingTrace");
			this.referenceTrace = this.ReadPen(info, "referenceTrace");
			// Enums are stored as int and cast back; the cast does not check the number, so a
			// stored value outside the enum's members is kept as-is.
			this.markerFormat = (NumberDisplayFormat) this.ReadInt32(info, "markerFormat");
			this.markerDigits = this.ReadInt32(info, "markerDigits");
			this.monitorFormat = (NumberDisplayFormat) this.ReadInt32(info, "monitorFormat");
			this.monitorDigits = this.ReadInt32(info, "monitorDigits");
			this.interceptFormat = (NumberDisplayFormat) this.ReadInt32(info, "interceptFormat");
			this.interceptDigits = this.ReadInt32(info, "interceptDigits");
			this.previousTraceDisplay = (TraceDisplayMethod) this.ReadInt32(info, "previousTraceDisplay");
		}

		/// <summary>
		/// Makes a deep copy: value fields are copied and every pen and brush is cloned, so
		/// disposing either instance leaves the other usable. A null x throws
		/// NullReferenceException at the first field access.
		/// </summary>
		public GraphicTraits(GraphicTraits x)
		{
			this.background = x.background; // val semantics
			this.frame = (Pen) x.frame.Clone();
			this.axis = (Pen) x.axis.Clone();
			this.grid = (Pen) x.grid.Clone();
			this.text = (SolidBrush) x.text.Clone();
			this.marker = (Pen) x.marker.Clone();
			this.line = (Pen) x.line.Clone();
			this.workingTrace = (Pen) x.workingTrace.Clone();
			this.trackingTrace = (Pen) x.trackingTrace.Clone();
			this.referenceTrace = (Pen) x.referenceTrace.Clone();
			this.markerFormat = x.markerFormat;	// val semantics
			this.markerDigits = x.markerDigits;	// val semantics
			this.monitorFormat = x.monitorFormat;	// val semantics
			this.monitorDigits = x.monitorDigits;	// val semantics
			this.interceptFormat = x.interceptFormat;	// val semantics
			this.interceptDigits = x.interceptDigits;	// val semantics
			this.previousTraceDisplay = x.previousTraceDisplay;	// val semantics
		}

		/// <summary>
		/// Disposes the objects in reverse order of their creation. With disposing false it does
		/// nothing, and the fields are not cleared, so they still refer to the disposed objects
		/// afterwards.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.referenceTrace.Dispose();
				this.trackingTrace.Dispose();
				this.workingTrace.Dispose();
				this.line.Dispose();
				this.marker.Dispose();
				this.text.Dispose();
				this.grid.Dispose();
				this.axis.Dispose();
				this.frame.Dispose();
			}
		}

		#endregion
		#region IGraphicTraits members

		/// <summary>
		/// Copies every value from any IGraphicTraits and clones the pens and brush it reads.
		/// Unlike the setters, this stores a null pen or brush from src as null instead of the
		/// fallback value, and it takes Background as-is even when it is Color.Empty.
		/// </summary>
		public void CopyValuesFrom(IGraphicTraits src)
		{
			this.background = src.Background;
			this.frame = src.Frame != null ? (Pen) src.Frame.Clone() : null;
			this.axis = src.Axis != null ? (Pen) src.Axis.Clone() : null;
			this.grid = src.Grid != null ? (Pen) src.Grid.Clone() : null;
			this.text = src.Text != null ? (SolidBrush) src.Text.Clone() : null;
			this.marker = src.Marker != null ? (Pen) src.Marker.Clone() : null;
			this.line = src.Line != null ? (Pen) src.Line.Clone() : null;
			this.workingTrace = src.WorkingTrace != null ? (Pen) src.WorkingTrace.Clone() : null;
			this.trackingTrace = src.TrackingTrace != null ? (Pen) src.TrackingTrace.Clone() : null;
			this.referenceTrace = src.ReferenceTrace != null ? (Pen) src.ReferenceTrace.Clone() : null;
			this.markerFormat = src.MarkerFormat;	// val semantics
			this.markerDigits = src.MarkerDigits;	// val semantics
			this.monitorFormat = src.MonitorFormat;	// val semantics
			this.monitorDigits = src.MonitorDigits;	// val semantics
			this.interceptFormat = src.InterceptFormat;	// val semantics
			this.interceptDigits = src.InterceptDigits;	// val semantics
			this.previousTraceDisplay = src.PreviousTraceDisplay;	// val semantics
		}

		public Color Background
		{
			get {return this.background;}
			// Color.Empty is swapped for the fallback's background, which is Black.
			set {this.background = (value != Color.Empty) ? value : fallback.Background;}
		}

		public Pen Frame
		{
			// Returns a clone, so the caller owns it and should dispose it, and changing it does
			// not change these traits.
			get {return (Pen) this.frame.Clone();}
			// The value is cloned so the caller keeps ownership of its pen, and null becomes a
			// fresh clone from the fallback. Assign then disposes the old pen, and it cannot
			// dispose the new one because the new one is always a distinct clone.
			set {GraphicTraits.Assign<Pen>(ref this.frame, (value != null) ? (Pen) value.Clone() : fallback.Frame);}
		}

		public Pen Axis
		{
			get {return (Pen) this.axis.Clone();}
			set {GraphicTraits.Assign<Pen>(ref this.axis, (value != null) ? (Pen) value.Clone() : fallback.Axis);}
		}

		public Pen Grid
		{
			get {return (Pen) this.grid.Clone();}
			set {GraphicTraits.Assign<Pen>(ref this.grid, (value != null) ? (Pen) value.Clone() : fallback.Grid);}
		}

		public float GridWidth
		{
			// Reads the width straight from the stored pen, so a caller that needs only the width
			// gets no clone to dispose.
			get {return this.grid.Width;}
		}

		public SolidBrush Text
		{
			get {return (SolidBrush) this.text.Clone();}
			// Follows the same clone-in, clone-out rule as the pens, and null gives a clone of the
			// fallback's white brush.
			set {GraphicTraits.Assign<SolidBrush>(ref this.text, (value != null) ? (SolidBrush) value.Clone() : fallback.Text);}
		}

		public Pen Marker
		{
			get {return (Pen) this.marker.Clone();}
			set {GraphicTraits.Assign<Pen>(ref this.marker, (value != null) ? (Pen) value.Clone() : fallback.Marker);}
		}

		public Pen Line
		{
			get {return (Pen) this.line.Clone();}
			set {GraphicTraits.Assign<Pen>(ref this.line, (value != null) ? (Pen) value.Clone() : fallback.Line);}
		}

		public Pen WorkingTrace
		{
			get {return (Pen) this.workingTrace.Clone();}
			set {GraphicTraits.Assign<Pen>(ref this.workingTrace, (value != null) ? (Pen) value.Clone() : fallback.WorkingTrace);}
		}

		public Pen TrackingTrace
		{
			get {return (Pen) this.trackingTrace.Clone();}
			set {GraphicTraits.Assign<Pen>(ref this.trackingTrace, (value != null) ? (Pen) value.Clone() : fallback.TrackingTrace);}
		}

		public Pen ReferenceTrace
		{
			get {return (Pen) this.referenceTrace.Clone();}
			set {GraphicTraits.Assign<Pen>(ref this.referenceTrace, (value != null) ? (Pen) value.Clone() : fallback.ReferenceTrace);}
		}

		public NumberDisplayFormat MarkerFormat
		{
			get {return this.markerFormat;}
			set {this.markerFormat = value;}
		}

		public int MarkerDigits
		{
			get {return this.markerDigits;}
			// There is no range check, so any int, including zero or a negative number, is stored
			// as the digit count.
			set {this.markerDigits = value;}
		}

		public NumberDisplayFormat MonitorFormat
		{
			get {return this.monitorFormat;}
			set {this.monitorFormat = value;}
		}

		public int MonitorDigits
		{
			get {return this.monitorDigits;}
			set {this.monitorDigits = value;}
		}

		public NumberDisplayFormat InterceptFormat
		{
			get {return this.interceptFormat;}
			set {this.interceptFormat = value;}
		}

		public int InterceptDigits
		{
			get {return this.interceptDigits;}
			set {this.interceptDigits = value;}
		}

		public TraceDisplayMethod PreviousTraceDisplay
		{
			get {return this.previousTraceDisplay;}
			set {this.previousTraceDisplay = value;}
		}

		#endregion
		#region ICloneable members

		public object Clone()
		{
			// Delegates to the copy constructor, so the clone owns its own pens and brush.
			return new GraphicTraits(this);
		}

		#endregion
		#region IDispose members

		public void Dispose()
		{
			// Calling Dispose a second time disposes the same objects again.
			this.Dispose(true);
		}

		#endregion
		#region ISerializable members

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected override void Serialize(SerializationInfo info, StreamingContext context)
		{
			this.Write(info, "background", this.background);
			this.Write(info, "frame", this.frame);
			this.Write(info, "axis", this.axis);
			this.Write(info, "grid", this.grid);
			this.Write(info, "text", this.text);
			this.Write(info, "marker", this.marker);
			this.Write(info, "line", this.line);
			this.Write(info, "workingTrace", this.workingTrace);
			this.Write(info, "trackingTrace", this.trackingTrace);
			this.Write(info, "referenceTrace", this.referenceTrace);
			this.Write(info, "markerFormat", (int) this.markerFormat);
			this.Write(info, "markerDigits", this.markerDigits);
			this.Write(info, "monitorFormat", (int) this.monitorFormat);
			this.Write(info, "monitorDigits", this.monitorDigits);
			this.Write(info, "interceptFormat", (int) this.interceptFormat);
			this.Write(info, "interceptDigits", this.interceptDigits);
			this.Write(info, "previousTraceDisplay", this.previousTraceDisplay);
		}

		private void Write(SerializationInfo info, string key, Color value)
		{
			info.AddValue(Qualify(key), (Color) value, typeof(Color));
		}

		private Color ReadColor(SerializationInfo info, string key)
		{
			return (Color) info.GetValue(Qualify(key), typeof(Color));
		}

		private void Write(SerializationInfo info, string key, DashStyle value)
		{
			info.AddValue(Qualify(key), (DashStyle) value, typeof(DashStyle));
		}

		private DashStyle ReadDashStyle(SerializationInfo info, string key)
		{
			return (DashStyle) info.GetValue(Qualify(key), typeof(DashStyle));
		}

		/// <summary>
		/// Flattens the pen into three entries whose keys are built from key plus Color, Width or
		/// DashStyle. The Color and DashStyle keys pass through Qualify again inside their helpers,
		/// just as in ReadPen, so the two sides must change together. Other pen settings, such as
		/// caps, are not saved.
		/// </summary>
		private void Write(SerializationInfo info, string key, Pen value)
		{
			this.Write(info, Qualify(key, "Color"), value.Color);
			this.Write(info, Qualify(key, "Width"), (float) value.Width);
			this.Write(info, Qualify(key, "DashStyle"), (DashStyle) value.DashStyle);
		}

		private void Write(SerializationInfo info, string key, SolidBrush value)
		{
			this.Write(info, Qualify(key, "Color"), (Color) value.Color);
		}

		private Pen ReadPen(SerializationInfo info, string key)
		{
			// Rebuilds the pen from its saved color and width and then sets the dash style,
			// mirroring the three entries that Write(Pen) stores.
			Pen pen = new Pen(this.ReadColor(info, Qualify(key, "Color")), this.ReadSingle(info, Qualify(key, "Width")));
			pen.DashStyle = ReadDashStyle(info, Qualify(key, "DashStyle"));
			return pen;
		}

		private SolidBrush ReadSolidBrush(SerializationInfo info, string key)
		{
			return new SolidBrush(this.ReadColor(info, Qualify(key, "Color")));
		}

		#endregion
		#region implementation

		/// <summary>
		/// Stores the new value before disposing the old one, so the field does not refer to a
		/// disposed object in between. If the field held null, the Dispose call throws after the
		/// new value has already been stored.
		/// </summary>
		private static void Assign<T>(ref T assignee, T value) where T : IDisposable
		{
			IDisposable discardMe = (IDisposable) assignee;
			assignee = value;
			discardMe.Dispose();
		}

		#endregion
	}
}
