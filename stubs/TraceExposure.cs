// Stands in for the instrument's store of reference tracks shown beside the measured ones.
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// Reference tracks in the order they were added, each shown or not (the key's Exposing) and
    /// inverted or not. The key type offers no way to set Inverting, so an inverted track is
    /// handed out as a copy with X and Y negated.
    /// </summary>
    internal class TraceExposure : ITraceExposure
    {
        private readonly List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>> tracks = new List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>>();
        private readonly List<bool> inverted = new List<bool>();

        public int Count
        {
            get { return tracks.Count; }
        }

        public IList<TraceTrackKey> GetKeys()
        {
            return tracks.ConvertAll(x => x.Key);
        }

        public void Track(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
        {
            tracks.Add(track);
            inverted.Add(false);
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> RecallAt(int index)
        {
            KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track = tracks[index];
            return inverted[index] ? new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(track.Key, Negate(track.Value)) : track;
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> ExposeAt(int index, bool exposing)
        {
            tracks[index] = new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(new TraceTrackKey(tracks[index].Key, exposing), tracks[index].Value);
            return RecallAt(index);
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> InvertAt(int index, bool inverting)
        {
            inverted[index] = inverting;
            return RecallAt(index);
        }

        public void RemoveAt(int index)
        {
            tracks.RemoveAt(index);
            inverted.RemoveAt(index);
        }

        private static ExtendedSample<IQualifiedDouble>[][] Negate(ExtendedSample<IQualifiedDouble>[][] steps)
        {
            ExtendedSample<IQualifiedDouble>[][] copy = new ExtendedSample<IQualifiedDouble>[steps.Length][];
            for (int i = 0; i < steps.Length; i++)
            {
                copy[i] = new ExtendedSample<IQualifiedDouble>[steps[i].Length];
                for (int j = 0; j < steps[i].Length; j++)
                {
                    IQualifiedDouble[] data = (IQualifiedDouble[])steps[i][j].Data.Clone();
                    data[0] = new QualifiedDouble(-data[0].Value, data[0].SignificantDigits, data[0].Resolution, data[0].Validity);
                    data[1] = new QualifiedDouble(-data[1].Value, data[1].SignificantDigits, data[1].Resolution, data[1].Validity);
                    copy[i][j] = new ExtendedSample<IQualifiedDouble>(data);
                }
            }
            return copy;
        }
    }
}
