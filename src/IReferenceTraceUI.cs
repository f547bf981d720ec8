using System;
using System.Collections.Generic;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IReferenceTraceUI
    {
        /// <summary>
        /// 
        /// </summary>
        event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<int>> Keyed;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler Unkeyed;

        /// <summary>
        /// 
        /// </summary>
        event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<int>> ErasingKeyed;

        /// <summary>
        /// 
        /// </summary>
        event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<KeyValuePair<int, bool>>> ExposingKeyed;
        
        /// <summary>
        /// 
        /// </summary>
        event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<KeyValuePair<int, bool>>> InvertingKeyed;

        /// <summary>
        /// 
        /// </summary>
        event GuiModels.Applications.FileOp.EventHandler Loading;

        /// <summary>
        /// 
        /// </summary>
        event GuiModels.Applications.FileOp.EventHandler Storing;

        /// <summary>
        /// 
        /// </summary>
        int KeyedIndex { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="keys"></param>
        void SetKeys(IList<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>> keys);
    }
}
