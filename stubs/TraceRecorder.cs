// Stands in for the instrument's recorder of measured tracks (the history, oldest first).
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// Always knows the last track. While recording it also keeps a history of the runs: a run
    /// enters it when its time stamp is at least the interval after the last one kept. A track
    /// handed in (a loaded history) always enters it. The oldest tracks go beyond the depth.
    /// </summary>
    internal class TraceRecorder : ITraceRecorder
    {
        private readonly List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>> history = new List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>>();
        private KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> last = None();
        private int depth = 100;

        public bool Recording { get; set; }

        public TimeSpan Interval { get; set; }

        public int Depth
        {
            get { return depth; }
            set
            {
                lock (history)
                {
                    depth = value < 1 ? 1 : value;
                    Trim();
                }
            }
        }

        public int Count
        {
            get { lock (history) return history.Count; }
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> RecallAt(int index)
        {
            lock (history) return history[index];
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> GetLastTrack()
        {
            lock (history) return last;
        }

        public void Track(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
        {
            lock (history)
            {
                last = track;
                history.Add(track);
                Trim();
            }
        }

        /// <summary>A run of the tracer.</summary>
        public void Record(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
        {
            lock (history)
            {
                if (Recording && (history.Count == 0 || track.Key.TimeStamp - history[history.Count - 1].Key.TimeStamp >= Interval))
                {
                    Track(track);
                }
                last = track;
            }
        }

        public void RemoveAll()
        {
            lock (history) history.Clear();
        }

        /// <summary>Forgets the last track if it was measured with another datum; the history stays.</summary>
        public void Keep(Sample<string, string> datum)
        {
            lock (history)
            {
                if (!last.Key.Datum.Equals(datum))
                {
                    last = None();
                }
            }
        }

        private static KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> None()
        {
            return new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(new TraceTrackKey(), new ExtendedSample<IQualifiedDouble>[0][]);
        }

        private void Trim()
        {
            if (history.Count > depth)
            {
                history.RemoveRange(0, history.Count - depth);
            }
        }
    }
}
