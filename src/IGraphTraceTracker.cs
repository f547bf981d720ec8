using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceTracker
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler Tracked;

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        IList<KeyValuePair<DateTime, string>> GetKeys();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        void WorkAt(int index);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        void RemoveAt(int index);
    }
}
