using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IPenOptionUI : IColorOptionUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler ThicknessChanged;

        /// <summary>
        /// 
        /// </summary>
        float Thickness { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="values"></param>
        void SetThicknesses(IList<float> values);

        /// <summary>
        /// 
        /// </summary>
        event EventHandler PenStyleChanged;

        /// <summary>
        /// 
        /// </summary>
        DashStyle Style { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="values"></param>
        void SetStyle(IList<DashStyle> values);

        /// <summary>
        /// 
        /// </summary>
        PenOptionUI.PenOptionType Type { get; set; }
    }
}
