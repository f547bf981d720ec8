using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphAutoScalingUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool AutoScalingEnabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler AutoScaling;
    }
}
