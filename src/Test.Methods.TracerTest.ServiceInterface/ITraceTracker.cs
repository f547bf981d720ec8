using System.Collections.Generic;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// Keeps the tracks of the current run that stay on the graph.
    /// </summary>
    public interface ITraceTracker
    {
        int Depth { get; set; }
        int Count { get; }
        IList<TraceTrackKey> GetKeys();
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> RecallAt(int index);
        void RemoveAt(int index);
    }
}
