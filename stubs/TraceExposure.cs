// Stands in for the instrument's store of reference tracks shown beside the measured ones.
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// Reference tracks in the order they were added, each shown or not (the key's Exposing) and
    /// inverted or not (the key's Inverting). The values are kept as added; a recalled track is a
    /// copy, since the module negates the values of an inverted track in place.
    /// </summary>
    internal class TraceExposure : ITraceExposure
    {
        private readonly List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>> tracks = new List<KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>>();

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
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> RecallAt(int index)
        {
            return new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(tracks[index].Key, Copy(tracks[index].Value));
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> ExposeAt(int index, bool exposing)
        {
            tracks[index] = new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(new TraceTrackKey(tracks[index].Key, exposing), tracks[index].Value);
            return RecallAt(index);
        }

        public KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> InvertAt(int index, bool inverting)
        {
            TraceTrackKey key = tracks[index].Key;
            tracks[index] = new KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]>(new TraceTrackKey(key, key.Exposing, inverting), tracks[index].Value);
            return RecallAt(index);
        }

        public void RemoveAt(int index)
        {
            tracks.RemoveAt(index);
        }

        private static ExtendedSample<IQualifiedDouble>[][] Copy(ExtendedSample<IQualifiedDouble>[][] steps)
        {
            ExtendedSample<IQualifiedDouble>[][] copy = new ExtendedSample<IQualifiedDouble>[steps.Length][];
            for (int i = 0; i < steps.Length; i++)
            {
                copy[i] = new ExtendedSample<IQualifiedDouble>[steps[i].Length];
                for (int j = 0; j < steps[i].Length; j++)
                {
                    IQualifiedDouble[] data = new IQualifiedDouble[steps[i][j].Data.Length];
                    for (int k = 0; k < data.Length; k++)
                    {
                        data[k] = new QualifiedDouble(steps[i][j].Data[k]);
                    }
                    copy[i][j] = new ExtendedSample<IQualifiedDouble>(data);
                }
            }
            return copy;
        }
    }
}
