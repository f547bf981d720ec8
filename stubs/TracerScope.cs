// Stands in for the instrument's display setting: which data the graph shows, their units, scales and range.
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The data are the voltage and current names of the channels and the IDs of the arithmetic
    /// operations in use. A datum whose name has gone falls back to the primary channel's voltage
    /// (X) and current (Y).
    /// </summary>
    internal class TracerScope : IScopeSetting<double, double>
    {
        private readonly IvTracer tracer;
        private string x = "V1", y = "I1";

        public TracerScope(IvTracer tracer)
        {
            this.tracer = tracer;
            Scale = new Sample<ScopeScale, ScopeScale>(ScopeScale.Linear, ScopeScale.Linear);
            AutoRanging = true;
            Range = new Range<double, double>(new Sample<double, double>(0, 0), new Sample<double, double>(3, 0.01));
        }

        public Sample<IDescriptor, IDescriptor> Datum
        {
            get { return new Sample<IDescriptor, IDescriptor>(new Descriptor(Name(x, true)), new Descriptor(Name(y, false))); }
            set
            {
                x = value.X.Name;
                y = value.Y.Name;
                tracer.KeepTracksOf(Datum);
            }
        }

        public Sample<IDescriptorSet, IDescriptorSet> Data
        {
            get
            {
                DescriptorSet set = new DescriptorSet();
                foreach (KeyValuePair<string, PhysicalUnit> column in tracer.Columns())
                {
                    set.Add(new Descriptor(column.Key));
                }
                return new Sample<IDescriptorSet, IDescriptorSet>(set, set);
            }
        }

        public Sample<PhysicalUnit, PhysicalUnit> Unit
        {
            get
            {
                Sample<IDescriptor, IDescriptor> datum = Datum;
                return new Sample<PhysicalUnit, PhysicalUnit>(UnitOf(datum.X.Name), UnitOf(datum.Y.Name));
            }
        }

        public Sample<ScopeScale, ScopeScale> Scale { get; set; }

        public bool AutoRanging { get; set; }

        public Range<double, double> Range { get; set; }

        private string Name(string name, bool voltage)
        {
            foreach (KeyValuePair<string, PhysicalUnit> column in tracer.Columns())
            {
                if (column.Key == name)
                {
                    return name;
                }
            }
            ChannelAssignment primary = tracer.PrimarySetting.Assignment;
            return primary == null ? string.Empty : voltage ? primary.VName : primary.IName;
        }

        private PhysicalUnit UnitOf(string name)
        {
            foreach (KeyValuePair<string, PhysicalUnit> column in tracer.Columns())
            {
                if (column.Key == name)
                {
                    return column.Value;
                }
            }
            return PhysicalUnit.None;
        }
    }
}
