using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphLayerData
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler BeginChange;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler EndChange;
    }
}
