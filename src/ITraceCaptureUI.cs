using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ITraceCaptureUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler Capturing;
    }
}
