/*
 * Describes how a waveform maps onto the scope: a read-only translation, a settable physical unit
 * and a drawing pen.
 */
using Agilent.B1500.DataModels;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformScopeMappingTraits
    {
		WaveformScopeTranslation Translation { get; }
        PhysicalUnit Unit { get; set; }
        Pen Trace { get; set; }
    }
}
