/*
 * Defines a data-option panel with an enable flag. Its events pair an Int32 index or a String name
 * with a Boolean, and it also raises a file-store event.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformSamplingDataOptionUI
    {
        event GenericEventHandler<IWaveformSamplingDataOptionUI, GenericEventArgs<KeyValuePair<Int32, Boolean>>> Keyed;
        event GenericEventHandler<IWaveformSamplingDataOptionUI, GenericEventArgs<KeyValuePair<String, Boolean>>> OptionKeyed;
        event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler Storing;

        Boolean Enabled { get; set; }

        /// <summary>
        /// Each key pairs a String name with a Boolean, the same pairing that OptionKeyed carries.
        /// </summary>
        void SetKeys( IList<KeyValuePair<String, Boolean>> keys );
    }
}
