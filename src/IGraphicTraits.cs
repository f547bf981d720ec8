using System.Drawing;
using System.Drawing.Drawing2D;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphicTraits
    {
        /// <summary>
        /// 
        /// </summary>
        Color Background { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen Frame { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen Axis { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen Grid { get; set; }

        /// <summary>
        /// 
        /// </summary>
        float GridWidth { get; }

        /// <summary>
        /// 
        /// </summary>
        SolidBrush Text { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen Marker { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen Line { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen WorkingTrace { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen TrackingTrace { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Pen ReferenceTrace { get; set; }

        /// <summary>
        /// 
        /// </summary>
        NumberDisplayFormat MarkerFormat { get; set; }

        /// <summary>
        /// 
        /// </summary>
        int MarkerDigits { get; set; }

        /// <summary>
        /// 
        /// </summary>
        NumberDisplayFormat MonitorFormat { get; set; }

        /// <summary>
        /// 
        /// </summary>
        int MonitorDigits { get; set; }

        /// <summary>
        /// 
        /// </summary>
        NumberDisplayFormat InterceptFormat { get; set; }

        /// <summary>
        /// 
        /// </summary>
        int InterceptDigits { get; set; }

        /// <summary>
        /// 
        /// </summary>
        TraceDisplayMethod PreviousTraceDisplay { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="src"></param>
        void CopyValuesFrom(IGraphicTraits src);
    }
}
