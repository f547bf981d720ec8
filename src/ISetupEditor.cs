/*
 * Contract for a setup editor that exposes an ISetupUI and a GraphTracer, along with the current
 * working track, the waveform monitor and arithmetic operations. Through IRetentiveOperation it
 * can be suspended, resumed and finished. As IDisposable it must be disposed by whoever holds it.
 * Configuration is requested and reported through events.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ISetupEditor : IItemizing, IMessaging, IRetentiveOperation, IDisposable
    {
        /// <summary>
        /// 
        /// </summary>
        event ConfigurationQueryEventHandler ConfigurationQueried;

        /// <summary>
        /// 
        /// </summary>
        event ConfigurationEventHandler ConfigurationSelected;

        /// <summary>
        /// Uses the same delegate type as the events on IIvTraceSetupUI and ITitleSetupUI, so a
        /// request from a view can be forwarded through this event unchanged.
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// 
        /// </summary>
        ISetupUI UI { get; }

        /// <summary>
        /// 
        /// </summary>
        GraphTracer GraphTracer { get; }

        /// <summary>
        /// 
        /// </summary>
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> WorkingTrack { get; }
        
        /// <summary>
        /// 
        /// </summary>
        IWaveformMonitorOperation WaveformMonitor { get; }

        /// <summary>
        /// 
        /// </summary>
        IArithmeticOperation Arithmetics { get; }

        /// <summary>
        /// 
        /// </summary>
        bool? AcquireAllData { get; set; }

        /// <summary>
        /// 
        /// </summary>
        void RecallLastTrack();

        void SetupTitleValidateField();
    }
}
