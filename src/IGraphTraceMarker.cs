using System;
using System.Drawing;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceMarker : IGraphLayerData
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler MarkingChanged;

        /// <summary>
        /// 
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool MarkerOn { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Sample<IQualifiedDouble, IQualifiedDouble> Marking { get; }

        /// <summary>
        /// 
        /// </summary>
        int MarkingIndex { get; }

        /// <summary>
        /// 
        /// </summary>
        int TraceLength { get; }

        /// <summary>
        /// 
        /// </summary>
        Sample<IQualifiedDouble, IQualifiedDouble>[] MarkingTrace { get; }
        /// <summary>
        /// Style for drawing the marker. It is read-only here, so callers change the style object
        /// rather than replace it. Marking, MarkingIndex and MarkingTrace describe the marked
        /// point, while this only affects how it is drawn.
        /// </summary>
        GraphTraceMarkerStyleSetting Style { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        Sample<IQualifiedDouble, IQualifiedDouble> GetAdjacent(int offset);

        /// <summary>
        /// 
        /// </summary>
        void Skip();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mapper"></param>
        /// <param name="point"></param>
        void Point(GraphMapper mapper, Point point);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="step"></param>
        void Move(int step);
    }
}
