/*
 * Exposes recorder and replay settings as numeric proxies, converting between displayed seconds or
 * counts and the stored values. The replay interval is stored in whole milliseconds, the recording
 * interval as a TimeSpan, and the maximum records as the recorder's depth. Changing the depth
 * raises RecordingDepthChanged.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceDataRecorderUIProxy : SingleAutoRefHolder
	{
		public GraphTraceDataRecorderUIProxy (IGraphTraceDataRecorder recorder, IGraphTraceDataReplaySetting replaySetting) : base (recorder)
		{
			if (null == recorder || null == replaySetting)
				throw new ArgumentNullException ();
			this.recorder = recorder;
			this.replaySetting = replaySetting;

			replayIntervalProxy = null;
			maximumRecordsProxy = null;
			recordingIntervalProxy = null;

			// An empty delegate means raising the event needs no null check.
			recordingDepthChanged = delegate { };
		}

		public event EventHandler RecordingDepthChanged
		{
			add
			{
				recordingDepthChanged += value;
			}
			remove
			{
				recordingDepthChanged -= value;
			}
		}

		public INumericProxy ReplayIntervalProxy
		{
			get
			{
				// While the field is null, each read builds a new proxy from this class's setter,
				// getter and unit callbacks.
				return replayIntervalProxy ?? new NumericProxy (SetReplayInterval, GetReplayInterval, null, null, null, GetReplayIntervalUnit);
			}
		}

		public INumericProxy MaximumRecordsProxy
		{
			get
			{
				return maximumRecordsProxy ?? new NumericProxy (SetMaximumRecords, GetMaximumRecords, null, null, null, null);
			}
		}

		public INumericProxy RecordingIntervalProxy
		{
			get
			{
				return recordingIntervalProxy ?? new NumericProxy (SetRecordingInterval, GetRecordingInterval, null, null, null, GetRecordingIntervalUnit);
			}
		}

		private void SetReplayInterval (IQualifiedDouble value)
		{
			// Converts seconds to whole milliseconds using Math.Round's default to-even rounding:
			// 0.0125 s gives 12.5, which is stored as 12.
			replaySetting.Interval = (int) Math.Round (value.Value * 1000);
		}

		private IQualifiedDouble GetReplayInterval ()
		{
			// Converts milliseconds back to seconds, so a stored 250 reads as 0.25.
			return new QualifiedDouble (replaySetting.Interval * 0.001, int.MaxValue, 0.001, new ValidValidityQualifier ());
		}

		private string GetReplayIntervalUnit ()
		{
			return PhysicalUnit.Time.ToString ();
		}
		
		private void SetMaximumRecords (IQualifiedDouble value)
		{
			// Rounds to a whole record count, so 99.5 becomes 100, and then notifies subscribers.
			recorder.Depth = (int) Math.Round (value.Value);
			recordingDepthChanged (this, EventArgs.Empty);
		}

		private IQualifiedDouble GetMaximumRecords ()
		{
			return new QualifiedDouble (recorder.Depth, int.MaxValue, 1, new ValidValidityQualifier ());
		}

		private void SetRecordingInterval (IQualifiedDouble value)
		{
			recorder.Interval = TimeSpan.FromSeconds (value.Value);
		}

		private IQualifiedDouble GetRecordingInterval ()
		{
			return new QualifiedDouble (recorder.Interval.TotalSeconds, int.MaxValue, 0.001, new ValidValidityQualifier ());
		}

		private string GetRecordingIntervalUnit ()
		{
			return PhysicalUnit.Time.ToString ();
		}

		private IGraphTraceDataRecorder recorder;
		private IGraphTraceDataReplaySetting replaySetting;

		private INumericProxy replayIntervalProxy;
		private INumericProxy maximumRecordsProxy;
		private INumericProxy recordingIntervalProxy;
		private System.EventHandler recordingDepthChanged;
	}
}
