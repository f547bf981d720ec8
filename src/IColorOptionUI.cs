using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IColorOptionUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler ColorChanged;

        /// <summary>
        /// 
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Color Color { get; set; }
    }
}
