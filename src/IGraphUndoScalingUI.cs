using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphUndoScalingUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool UndoScalingEnabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler UndoScaling;
    }
}
