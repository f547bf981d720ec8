using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceDataRecorder : IDataSelector<ExtendedSample<IQualifiedDouble>[][]>
    {
        /// <summary>
        /// 
        /// </summary>
        bool Recording { get; set; }

        /// <summary>
        /// タイマーインターバル
        /// </summary>
        TimeSpan Interval { get; set; }

        /// <summary>
        /// Record depth, settable together with Recording and Interval. The interface sets no
        /// range, so any limit on the number of kept records and the handling of zero or negative
        /// values belong to the implementation.
        /// </summary>
        int Depth { get; set; }

        /// <summary>
        /// 
        /// </summary>
        void Complete();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        void RecallAt(int index);

        /// <summary>
        /// 
        /// </summary>
        void TrackLast();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        void LoadTrackListFrom(string path);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        void StoreTrackListTo(string path);
    }
}
