using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// Keeps the history of measured tracks.
    /// </summary>
    public interface ITraceRecorder
    {
        bool Recording { get; set; }
        TimeSpan Interval { get; set; }
        /// <summary>
        /// Depth bounds how many tracks are kept; Count is the number held now.
        /// </summary>
        int Depth { get; set; }
        int Count { get; }
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> RecallAt(int index);
        /// <summary>
        /// Returns the newest track as a key with its samples.
        /// </summary>
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> GetLastTrack();
        void Track(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track);
        void RemoveAll();
    }
}
