/*
 * Coordinates one graph trace: a plot being drawn, stored history, saved tracks shown for
 * comparison, and the line/dot style. A trace tracker, a trace recorder and a trace exposure hold
 * the track lists. The private Fixture class wraps the current track as both qualified samples and
 * plottable GraphTraceData. Two fixtures are kept: working holds the live or recalled track, and
 * reference holds an exposure track. A non-empty reference takes precedence for WorkingData and
 * WorkingTrack. Each state change raises events through the Notify helpers, which fire in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceSetup : MultiAutoRefHolder, IGraphTrace, IGraphTraceDataRecorder, IDataSelector<ExtendedSample<IQualifiedDouble>[][]>, IGraphTraceTracker, IGraphTraceExposure
	{
		private ITraceTracker tracker;
		private ITraceRecorder recorder;
		private ITraceExposure exposure;
		private GraphTraceStyleSetting style;
		private IGraphTraceStyleUI gui;
		private Fixture working;
		private Fixture reference;
		/// <summary>
		/// Every event starts with the empty Fallback handler, so the Notify helpers can invoke
		/// these fields directly without a null check even when nobody has subscribed.
		/// </summary>
		private event EventHandler dataChanged = Fallback;
		private event EventHandler workingDataChanged = Fallback;
		private event EventHandler styleChanged = Fallback;
		private event EventHandler tracked = Fallback;
		private event EventHandler exposed = Fallback;
		/// <summary>
		/// These four values describe how the latest traceable retrieval sampled its data. They
		/// start at 1, 0, 1 and 1 and change only in IGraphTrace.Trace.
		/// </summary>
		private int sampleDivision;
		private int sampleAlignment;
		private int sampleIndexGain;
		private int stepCount;

		public GraphTraceSetup(ITraceTracker tracker, ITraceRecorder recorder, ITraceExposure exposure, GraphTraceStyleSetting style, IGraphTraceStyleUI gui) : base(Typesafe.ThrowForNull(tracker), Typesafe.ThrowForNull(recorder), Typesafe.ThrowForNull(exposure))
		{
			Typesafe.ThrowForNull(gui);
			this.tracker = tracker;
			this.recorder = recorder;
			this.exposure = exposure;
			this.style = Typesafe.ThrowForNull(style);
			this.working = new Fixture();
			this.reference = new Fixture();
			this.gui = gui;
			this.gui.SetStyle(this.style);
			this.gui.Notify += ToggleStyle;
			this.sampleDivision = 1;
			this.sampleAlignment = 0;
			this.sampleIndexGain = 1;
			this.stepCount = 1;
		}

		/// <summary>
		/// The handler is detached from the GUI only on explicit disposal. The three holders passed
		/// to the base constructor are left to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.gui.Notify -= ToggleStyle;
			base.Dispose(disposing);
		}

		event EventHandler IGraphTrace.DataChanged
		{
			add
			{
				dataChanged += value;
			}
			remove
			{
				dataChanged -= value;
			}
		}

		event EventHandler IGraphTrace.WorkingDataChanged
		{
			add
			{
				workingDataChanged += value;
			}
			remove
			{
				workingDataChanged -= value;
			}
		}

		public event EventHandler StyleChanged
		{
			add
			{
				styleChanged += value;
			}
			remove
			{
				styleChanged -= value;
			}
		}

		public event EventHandler Tracked
		{
			add
			{
				tracked += value;
			}
			remove
			{
				tracked -= value;
			}
		}

		event EventHandler IGraphTrace.Exposed
		{
			add
			{
				exposed += value;
			}
			remove
			{
				exposed -= value;
			}
		}

		IGraphTraceData IGraphTrace.Data
		{
			get
			{
				return working.Data;
			}
		}

		int IGraphTrace.SampleDivision
		{
			get
			{
				return this.sampleDivision;
			}
		}

		int IGraphTrace.SampleAlignment
		{
			get
			{
				return this.sampleAlignment;
			}
		}

		int IGraphTrace.SampleIndexGain
		{
			get
			{
				return this.sampleIndexGain;
			}
		}

		int IGraphTrace.StepCount
		{
			get
			{
				return this.stepCount;
			}
		}

		/// <summary>
		/// A reference counts only when it is non-empty, so an exposure track with zero traces
		/// falls back to the working track's data.
		/// </summary>
		ExtendedSample<IQualifiedDouble>[][] IGraphTrace.WorkingData
		{
			get
			{
				return reference.IsNull ? working.QualifiedData : reference.QualifiedData;
			}
		}

		KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> IGraphTrace.WorkingTrack
		{
			get
			{
				return reference.IsNull ?
					new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(working.Key, working.QualifiedData) :
					new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(reference.Key, reference.QualifiedData);
			}
		}

		public GraphTraceStyleSetting Style
		{
			get
			{
				return style;
			}
		}

		bool IGraphTraceDataRecorder.Recording
		{
			get
			{
				return recorder.Recording;
			}
			set
			{
				recorder.Recording = value;
			}
		}

		TimeSpan IGraphTraceDataRecorder.Interval
		{
			get
			{
				return recorder.Interval;
			}
			set
			{
				recorder.Interval = value;
			}
		}

		int IGraphTraceDataRecorder.Depth
		{
			get
			{
				return recorder.Depth;
			}
			set
			{
				recorder.Depth = value;
			}
		}

		int IDataSelector<ExtendedSample<IQualifiedDouble>[][]>.Count
		{
			get
			{
				return recorder.Count;
			}
		}

		/// <summary>
		/// Live samples go into working.Data, and working's qualified data is then dropped, so
		/// working.IsNull becomes true. Sampling parameters are copied only when the setting is
		/// Traceable; otherwise the previous values stay in force.
		/// </summary>
		void IGraphTrace.Trace(ITrace<double, double> trace, IRetrievalSetting setting)
		{
			working.Trace(trace);
			if (setting.Traceable)
			{
				this.sampleDivision = setting.SampleDivision;
				this.sampleAlignment = setting.SampleAlignment;
				this.sampleIndexGain = setting.SampleIndexGain;
				this.stepCount = setting.StepCount;
			}
		}

		IList<KeyValuePair<DateTime, string>> IGraphTraceTracker.GetKeys()
		{
			return CreateTrackKeys(tracker.GetKeys());
		}

		void IGraphTraceTracker.WorkAt(int index)
		{
			working = new Fixture(tracker.RecallAt(index));
			NotifyWorking();
		}

		void IGraphTraceTracker.RemoveAt(int index)
		{
			tracker.RemoveAt(index);
			tracked(this, EventArgs.Empty);
		}

		IList<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>> IGraphTraceExposure.GetKeys()
		{
			return CreateExposureKeys(exposure.GetKeys());
		}

		/// <summary>
		/// While working has no qualified data, which includes right after live tracing, the
		/// recorder's last track is exposed instead. If that track has no traces, nothing is stored
		/// and no event fires. The stored key is built with true as its second argument.
		/// </summary>
		void IGraphTraceExposure.ExposeWorking()
		{
			if (working.IsNull)
			{
				KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>
					last = recorder.GetLastTrack();
				if (last.Value.Length == 0)
					return;
				exposure.Track(new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(new TraceTrackKey(last.Key, true), last.Value));
			}
			else
			{
				exposure.Track(new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(new TraceTrackKey(working.Key, true), working.QualifiedData));
			}
			NotifyExposure();
		}

		void IGraphTraceExposure.ExposeAt(int index, bool exposing)
		{
			// The fixture built from the exposure's returned track becomes the reference. Any
			// non-empty result then overrides the working track in WorkingData.
			reference = new Fixture(exposure.ExposeAt(index, exposing));
			NotifyExposure();
		}

		void IGraphTraceExposure.WorkAt(int index)
		{
			reference = new Fixture(exposure.RecallAt(index));
			NotifyExposure();
		}

		/// <summary>
		/// Dropping the reference makes WorkingData and WorkingTrack report the working fixture
		/// again.
		/// </summary>
		void IGraphTraceExposure.EndWorking()
		{
			reference = new Fixture();
			NotifyWorking();
		}

		void IGraphTraceExposure.InvertAt(int index, bool inverting)
		{
			reference = new Fixture(exposure.InvertAt(index, inverting));
			NotifyExposure();
		}

		void IGraphTraceExposure.RemoveAt(int index)
		{
			exposure.RemoveAt(index);
			// The reference is reset whatever index was removed, so a view of a different exposure
			// track is also closed.
			reference = new Fixture();
			NotifyExposure();
		}

		/// <summary>
		/// The loaded track is added to the exposure without raising any event.
		/// </summary>
		void IGraphTraceExposure.LoadTrackFrom(string path)
		{
			exposure.Track(TrackIO.LoadFrom(path));
		}

		void IGraphTraceExposure.StoreTrackTo(string path, int index)
		{
			TrackIO.StoreTo(path, exposure.RecallAt(index));
		}

		public void Clear()
		{
			working = new Fixture();
			NotifyWorking();
		}

		/// <summary>
		/// Only the plotted working data is trimmed. The qualified samples and the stored tracks
		/// are left unchanged.
		/// </summary>
		void IGraphTrace.ClearAfter(int index)
		{
			working.Data.ClearAfter(index);
		}

		IList<IGraphTraceData> IGraphTrace.QueryTracked()
		{
			List<IGraphTraceData>
				data = new List<IGraphTraceData>();
			for (int i = 0; i < tracker.Count; i++)
				data.Add(new GraphTraceData(Unqualify(tracker.RecallAt(i))));
			return data;
		}

		/// <summary>
		/// The loop stops at the shorter of the key list and the exposure count, and key i is
		/// assumed to describe track i. Only entries whose Exposing flag is set are returned,
		/// converted to plain samples with inversion applied.
		/// </summary>
		IList<IGraphTraceData> IGraphTrace.QueryExposed()
		{
			IList<TraceTrackKey>
				keys = exposure.GetKeys();
			List<IGraphTraceData>
				data = new List<IGraphTraceData>();
			for (int i = 0; i < exposure.Count && i < keys.Count; i++)
				if (keys[i].Exposing)
					data.Add(new GraphTraceData(Unqualify(exposure.RecallAt(i))));
			return data;
		}

		void IGraphTrace.SyncStyle()
		{
			gui.SyncStyle();
		}

		/// <summary>
		/// Unlike RecallAt and TrackLast, completion raises WorkingDataChanged and Tracked but not
		/// DataChanged.
		/// </summary>
		void IGraphTraceDataRecorder.Complete()
		{
			working = new Fixture(recorder.GetLastTrack());
			NotifyCompletion();
		}

		void IGraphTraceDataRecorder.RecallAt(int index)
		{
			working = new Fixture(recorder.RecallAt(index));
			NotifyWorking();
		}

		void IGraphTraceDataRecorder.TrackLast()
		{
			working = new Fixture(recorder.GetLastTrack());
			NotifyWorking();
		}

		/// <summary>
		/// The recorder is emptied only after the reader has opened the file. Each track read is
		/// then added in file order until Read returns false. The same track variable is filled by
		/// reference on each pass. No event is raised afterwards.
		/// </summary>
		void IGraphTraceDataRecorder.LoadTrackListFrom(string path)
		{
			using (TrackListReader input = new TrackListReader(path))
			{
				recorder.RemoveAll();
				KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>
					track = new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>();
				while (input.Read(ref track))
					recorder.Track(track);
			}
		}

		void IGraphTraceDataRecorder.StoreTrackListTo(string path)
		{
			// The count is read once, so the loop writes the tracks that existed when it started,
			// in index order.
			using (TrackListWriter output = new TrackListWriter(path))
				for (int i = 0, end = recorder.Count; i < end; i++)
					output.Write(recorder.RecallAt(i));
		}

		ExtendedSample<IQualifiedDouble>[][] IDataSelector<ExtendedSample<IQualifiedDouble>[][]>.Select(int index)
		{
			// Valid indices are 0 to Count-1. With three recorded tracks, index 3 or -1 throws.
			if (index < 0 || recorder.Count <= index)
				throw new ArgumentOutOfRangeException();
			return recorder.RecallAt(index).Value;
		}

		private void NotifyCompletion()
		{
			workingDataChanged(this, EventArgs.Empty);
			tracked(this, EventArgs.Empty);
		}

		private void NotifyWorking()
		{
			dataChanged(this, EventArgs.Empty);
			workingDataChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Listeners get DataChanged, then WorkingDataChanged, then Exposed.
		/// </summary>
		private void NotifyExposure()
		{
			dataChanged(this, EventArgs.Empty);
			workingDataChanged(this, EventArgs.Empty);
			exposed(this, EventArgs.Empty);
		}

		/// <summary>
		/// The toggle is decided from the style the GUI reports, not from the stored setting. Line
		/// becomes Dot and Dot becomes Line; any other value leaves the setting as it was. Either
		/// way, the setting is pushed back to the GUI and StyleChanged fires.
		/// </summary>
		private void ToggleStyle(object sender, EventArgs args)
		{
			switch (gui.Style)
			{
				case GraphTraceStyle.Line:
					style.Style = GraphTraceStyle.Dot;
					break;
				case GraphTraceStyle.Dot:
					style.Style = GraphTraceStyle.Line;
					break;
			}
			gui.SetStyle(style);
			styleChanged(this, EventArgs.Empty);
		}

		private static Sample<double, double>[][] Unqualify(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
		{
			return Fixture.Unqualify(track);
		}

		/// <summary>
		/// Each exposure key becomes a pair. The first part holds the timestamp and formatted
		/// title. The second part holds the Exposing and Inverting flags in that order.
		/// </summary>
		private static IList<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>> CreateExposureKeys(IList<TraceTrackKey> tracks)
		{
			IList<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>>
				keys = new List<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>>();
			for (int i = 0; i < tracks.Count; i++)
			{
				TraceTrackKey
					track = tracks[i];
				keys.Add(new KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>(
					new KeyValuePair<DateTime, string>(track.TimeStamp, TraceTitleFormatter.Format(track)),
					new KeyValuePair<bool, bool>(track.Exposing, track.Inverting)));
			}
			return keys;
		}

		private static IList<KeyValuePair<DateTime, string>> CreateTrackKeys(IList<TraceTrackKey> tracks)
		{
			IList<KeyValuePair<DateTime, string>>
				keys = new List<KeyValuePair<DateTime, string>>();
			for (int i = 0; i < tracks.Count; i++)
			{
				TraceTrackKey
					track = tracks[i];
				keys.Add(new KeyValuePair<DateTime, string>(track.TimeStamp, TraceTitleFormatter.Format(track)));
			}
			return keys;
		}

		private static void Fallback(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Holds one track. Key and Data are fixed at construction, while qualifiedData can later
		/// be cleared by Trace.
		/// </summary>
		private class Fixture
		{
			public readonly TraceTrackKey Key;
			private ExtendedSample<IQualifiedDouble>[][] qualifiedData;
			public readonly GraphTraceData Data;

			public Fixture() : this(new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>())
			{
			}

			public Fixture(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
			{
				this.Key = track.Key;
				// Value is checked before Key is read, so the default constructor never touches
				// Inverting on a default key. An inverting track is negated here first. The plain
				// conversion below then uses the non-inverting overload, because QualifiedData is
				// an array.
				this.qualifiedData = track.Value == null ?
					null :
					this.Key.Inverting ? Invert(track.Value) : track.Value;
				this.Data = this.qualifiedData == null ?
					new GraphTraceData() :
					new GraphTraceData(Unqualify(QualifiedData));
			}

			public bool IsNull
			{
				get
				{
					// Both a missing array and a zero-length one count as empty.
					return this.qualifiedData == null || this.qualifiedData.Length == 0;
				}
			}

			public ExtendedSample<IQualifiedDouble>[][] QualifiedData
			{
				get
				{
					// Callers always get an array. A cleared or empty fixture yields a zero-length
					// one rather than null.
					return this.qualifiedData == null ? new ExtendedSample<IQualifiedDouble>[0][] : this.qualifiedData;
				}
			}

			public void Trace(ITrace<double, double> trace)
			{
				this.Data.Trace(trace);
				this.qualifiedData = null;
			}

			/// <summary>
			/// Used for tracks taken straight from storage. Inversion is applied during conversion,
			/// and the stored samples are not modified.
			/// </summary>
			public static Sample<double, double>[][] Unqualify(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
			{
				return track.Key.Inverting ? UnqualifyAndInvert(track.Value) : Unqualify(track.Value);
			}

			/// <summary>
			/// Every sample's X and Y values are negated in place, and the same array is returned.
			/// For example, a sample at X=2, Y=-0.5 becomes X=-2, Y=0.5.
			/// </summary>
			private static ExtendedSample<IQualifiedDouble>[][] Invert(ExtendedSample<IQualifiedDouble>[][] traces)
			{
				for (int i = 0; i < traces.Length; i++)
					foreach (ExtendedSample<IQualifiedDouble> sample in traces[i])
					{
						sample.X.Value *= -1;
						sample.Y.Value *= -1;
					}
				return traces;
			}

			/// <summary>
			/// The jagged shape is kept: each inner trace becomes an array of plain (X, Y) samples
			/// of the same length.
			/// </summary>
			private static Sample<double, double>[][] Unqualify(ExtendedSample<IQualifiedDouble>[][] traces)
			{
				Sample<double, double>[][]
					unqualifed = new Sample<double, double>[traces.Length][];
				for (int i = 0; i < traces.Length; i++)
				{
					ExtendedSample<IQualifiedDouble>[]
						qualified = traces[i];
					List<Sample<double, double>>
						samples = new List<Sample<double, double>>();
					for (int j = 0; j < qualified.Length; j++)
					{
						ExtendedSample<IQualifiedDouble>
							q = qualified[j];
						samples.Add(new Sample<double, double>(q.X.Value, q.Y.Value));
					}
					unqualifed[i] = samples.ToArray();
				}
				return unqualifed;
			}

			/// <summary>
			/// Same as the plain conversion, except that both coordinates are negated as they are
			/// copied.
			/// </summary>
			private static Sample<double, double>[][] UnqualifyAndInvert(ExtendedSample<IQualifiedDouble>[][] traces)
			{
				Sample<double, double>[][]
					unqualifed = new Sample<double, double>[traces.Length][];
				for (int i = 0; i < traces.Length; i++)
				{
					ExtendedSample<IQualifiedDouble>[]
						qualified = traces[i];
					List<Sample<double, double>>
						samples = new List<Sample<double, double>>();
					for (int j = 0; j < qualified.Length; j++)
					{
						ExtendedSample<IQualifiedDouble>
							q = qualified[j];
						samples.Add(new Sample<double, double>(-q.X.Value, -q.Y.Value));
					}
					unqualifed[i] = samples.ToArray();
				}
				return unqualifed;
			}
		}
	}
}
