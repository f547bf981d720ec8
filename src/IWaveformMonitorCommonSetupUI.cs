/*
 * Defines a common setup panel for waveform monitoring. It has an enable switch, numeric fields
 * for delay, duration and two monitoring steps, and an auto-timing flag with its change event.
 */
using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformMonitorCommonSetupUI : IItemizing, IMessaging
    {
        /// <summary>
        /// The Int32 in the event args matches the type of the index taken by Key.
        /// </summary>
        event GenericEventHandler<Object, GenericEventArgs<Int32>> Keyed;
        event EventHandler AutoTimingChanged;

        Boolean Enabled { get; set; }

        INumericTextFieldCoordinator Delay { get; }
        INumericTextFieldCoordinator Duration { get; }
        INumericTextFieldCoordinator MonitoringVar1Step { get; }
        INumericTextFieldCoordinator MonitoringVar2Step { get; }

        Boolean AutoTiming { get; set; }

        void Key(Int32 index);
    }
}
