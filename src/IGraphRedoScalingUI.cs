using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphRedoScalingUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool RedoScalingEnabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler RedoScaling;
    }
}
