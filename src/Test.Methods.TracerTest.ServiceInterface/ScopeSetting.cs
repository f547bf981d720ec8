using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A copy of a scope setting taken when it is constructed.
    /// </summary>
    public class ScopeSetting<TX, TY> : IScopeSetting<TX, TY>
    {
        public ScopeSetting(IScopeSetting<TX, TY> source)
        {
            // The Sample values are copied, but the descriptor objects inside them are shared with
            // the source.
            Datum = source.Datum;
            Data = source.Data;
            Unit = source.Unit;
            Scale = source.Scale;
            AutoRanging = source.AutoRanging;
            Range = source.Range;
        }

        public Sample<IDescriptor, IDescriptor> Datum { get; set; }

        /// <summary>
        /// Data and Unit are fixed after construction; Datum, Scale, AutoRanging and Range may be
        /// changed on the copy.
        /// </summary>
        public Sample<IDescriptorSet, IDescriptorSet> Data { get; private set; }

        public Sample<PhysicalUnit, PhysicalUnit> Unit { get; private set; }

        public Sample<ScopeScale, ScopeScale> Scale { get; set; }

        public bool AutoRanging { get; set; }

        public Range<TX, TY> Range { get; set; }
    }
}
