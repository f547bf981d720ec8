using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceMarkerUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool MarkerOn { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler Notify;
    }
}
