using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceExposure
    {
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        IList<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>> GetKeys();

        /// <summary>
        /// 
        /// </summary>
        void ExposeWorking();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        void ExposeAt(int index, bool exposing);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        void WorkAt(int index);

        /// <summary>
        /// 
        /// </summary>
        void EndWorking();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="inverting"></param>
        void InvertAt(int index, bool inverting);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        void RemoveAt(int index);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        void LoadTrackFrom(string path);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        /// <param name="index"></param>
        void StoreTrackTo(string path, int index);
    }
}
