using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphStopConditionUI
    {
        /// <summary>
        /// 
        /// </summary>
        GraphStopConditionState State { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler Notify;
    }
}
