using System;
using System.Collections.Generic;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTrace
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler DataChanged;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler WorkingDataChanged;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler StyleChanged;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler Tracked;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler Exposed;

        /// <summary>
        /// 
        /// </summary>
        IGraphTraceData Data { get; }

        /// <summary>
        /// 
        /// </summary>
        int SampleDivision { get; }

        /// <summary>
        /// 
        /// </summary>
        int SampleAlignment { get; }

        /// <summary>
        /// 
        /// </summary>
        int SampleIndexGain { get; }

        /// <summary>
        /// 
        /// </summary>
        int StepCount { get; }

        /// <summary>
        /// 
        /// </summary>
        ExtendedSample<DataModels.IQualifiedDouble>[][] WorkingData { get; }

        /// <summary>
        /// 
        /// </summary>
        KeyValuePair<TraceTrackKey, ExtendedSample<DataModels.IQualifiedDouble>[][]> WorkingTrack { get; }

        /// <summary>
        /// 
        /// </summary>
        GraphTraceStyleSetting Style { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="trace"></param>
        /// <param name="setting"></param>
        void Trace(ITrace<double, double> trace, IRetrievalSetting setting);

        /// <summary>
        /// 
        /// </summary>
        void Clear();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        void ClearAfter(int index);

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        IList<IGraphTraceData> QueryTracked();

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        IList<IGraphTraceData> QueryExposed();

        /// <summary>
        /// 
        /// </summary>
        void SyncStyle();
    }
}
