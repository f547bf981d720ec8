/*
 * Defines a waveform monitor operation with an operable flag and its change event. UpdateSampling
 * returns a Boolean, and the serialization calls come in preset forms that take a
 * SerializableTraits.Streaming value and plain forms.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformMonitorOperation
    {
        event EventHandler OperabilityChanged;

        Boolean Operable { get; set; }

        Boolean UpdateSampling();

        void PresetSerialization( SerializableTraits.Streaming streaming );
        void PresetDeserialization( SerializableTraits.Streaming streaming );
        void Serialize();
        void Deserialize();
    }
}
