using System;
using Agilent.B1500.GuiModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceStyleUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler Notify;

        /// <summary>
        /// 
        /// </summary>
        GraphTraceStyle Style { get; }

        /// <summary>
        /// 
        /// </summary>
        void SyncStyle();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="style"></param>
        void SetStyle(GraphTraceStyleSetting style);
    }
}
