using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphSetupUI : IItemizing, IMessaging, IAnchorUI
    {
        /// <summary>
        /// 
        /// </summary>
        GraphCanvas Canvas { get; }

        /// <summary>
        /// 
        /// </summary>
        IArithmeticSetupUI[] Arithmetics { get; }

        /// <summary>
        /// 
        /// </summary>
        IHorizontalAxisSetupUI HorizontalAxis { get; }

        /// <summary>
        /// 
        /// </summary>
        IVerticalAxisSetupUI VerticalAxis { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphTraceStyleUI Trace { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphAutoScalingUI AutoScaling { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphUndoScalingUI UndoScaling { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphRedoScalingUI RedoScaling { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphStopConditionUI StopCondition { get; }

        /// <summary>
        /// 
        /// </summary>
        IToolDialogLauncherUI TraceDataRecorder { get; }

        /// <summary>
        /// 
        /// </summary>
        ITraceCaptureUI TraceCapture { get; }

        /// <summary>
        /// 
        /// </summary>
        IToolDialogLauncherUI ReferenceTrace { get; }

        /// <summary>
        /// 
        /// </summary>
        IToolDialogLauncherUI TraceTracker { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphTraceMarkerUI TraceMarker { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphTraceTangentLineUI TraceTangentLine { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphTraceRegressionLineUI TraceRegressionLine { get; }

        /// <summary>
        /// 
        /// </summary>
        IToolDialogLauncherUI WaveformMonitor { get; }
        
        /// <summary>
        /// 
        /// </summary>
        IToolDialogLauncherUI Configuration { get; }

        /// <summary>
        /// 
        /// </summary>
        Action<RunTimeAutoScaleMode> SetRunTimeAutoScaleMode { get; set; }

        /// <summary>
        /// 
        /// </summary>
        void ApplyBackgroundColor();
    }
}
