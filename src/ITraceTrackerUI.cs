using System;
using System.Collections.Generic;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ITraceTrackerUI
    {
        /// <summary>
        /// 
        /// </summary>
        event GenericEventHandler<ITraceTrackerUI, GenericEventArgs<int>> Keyed;

        /// <summary>
        /// 
        /// </summary>
        event GenericEventHandler<ITraceTrackerUI, GenericEventArgs<int>> ErasingKeyed;

        /// <summary>
        /// 
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        int KeyedIndex { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="keys"></param>
        void SetKeys(IList<KeyValuePair<DateTime, string>> keys);
    }
}
