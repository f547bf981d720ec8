using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// What the graph shows: the data names, their units, the scales and the range.
    /// </summary>
    public interface IScopeSetting<TX, TY>
    {
        Sample<IDescriptor, IDescriptor> Datum { get; set; }
        /// <summary>
        /// The data names that Datum can take.
        /// </summary>
        Sample<IDescriptorSet, IDescriptorSet> Data { get; }
        Sample<PhysicalUnit, PhysicalUnit> Unit { get; }
        Sample<ScopeScale, ScopeScale> Scale { get; set; }
        bool AutoRanging { get; set; }
        Range<TX, TY> Range { get; set; }
    }
}
