// Stands in for the instrument's keeping of the tracks of the latest runs (newest first).
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class TraceTracker : ITraceTracker
    {
        private readonly List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>> tracks = new List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>>();
        private int depth = 1;

        /// <summary>A smaller depth drops the oldest tracks.</summary>
        public int Depth
        {
            get { return depth; }
            set
            {
                lock (tracks)
                {
                    depth = value < 1 ? 1 : value;
                    Trim();
                }
            }
        }

        public int Count
        {
            get { lock (tracks) return tracks.Count; }
        }

        public IList<TraceTrackKey> GetKeys()
        {
            lock (tracks)
            {
                return tracks.ConvertAll(x => x.Key);
            }
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> RecallAt(int index)
        {
            lock (tracks) return tracks[index];
        }

        public void RemoveAt(int index)
        {
            lock (tracks) tracks.RemoveAt(index);
        }

        public void Track(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
        {
            lock (tracks)
            {
                tracks.Insert(0, track);
                Trim();
            }
        }

        /// <summary>Drops the tracks measured with another datum.</summary>
        public void Keep(Sample<string, string> datum)
        {
            lock (tracks) tracks.RemoveAll(x => !x.Key.Datum.Equals(datum));
        }

        private void Trim()
        {
            if (tracks.Count > depth)
            {
                tracks.RemoveRange(depth, tracks.Count - depth);
            }
        }
    }
}
