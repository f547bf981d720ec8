using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ITraceRecorderUI : IDataSelectorUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler RecordingChanged;

        /// <summary>
        /// 
        /// </summary>
        bool Editable { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool Recording { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event GuiModels.Applications.FileOp.EventHandler Loading;

        /// <summary>
        /// 
        /// </summary>
        event GuiModels.Applications.FileOp.EventHandler Storing;

        /// <summary>
        /// 
        /// </summary>
        IGraphTraceDataReplaySetting ReplaySetting { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator ReplayIntervalCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator MaximumRecordsCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        INumericTextFieldCoordinator RecordingIntervalCoordinator { get; }
    }
}
