using System.Collections.Generic;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// Keeps the reference tracks.
    /// </summary>
    public interface ITraceExposure
    {
        int Count { get; }
        IList<TraceTrackKey> GetKeys();
        /// <summary>
        /// A track pairs its key with its samples, held as an array of sample arrays.
        /// </summary>
        void Track(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track);
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> RecallAt(int index);
        /// <summary>
        /// ExposeAt and InvertAt return the track pair at the given index.
        /// </summary>
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> ExposeAt(int index, bool exposing);
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> InvertAt(int index, bool inverting);
        void RemoveAt(int index);
    }
}
