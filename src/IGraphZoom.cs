using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphZoom
    {
        /// <summary>
        /// 
        /// </summary>
        GraphZoomStyleSetting Setting { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="horizontal"></param>
        /// <param name="vertical"></param>
        void Zoom(RangeD horizontal, RangeD vertical);
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IGraphZoomUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool ZoomOutEnabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler ZoomOut;
    }
}
