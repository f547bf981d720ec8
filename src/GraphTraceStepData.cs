/*
 * Holds one step's samples behind a read-only view, rejecting a null array. The default
 * constructor gives an empty step. The view wraps the array rather than copying it.
 */
using System;
using System.Collections.ObjectModel;

using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphTraceStepData
    {
        private ReadOnlyCollection<Sample<double, double>> data;
        public GraphTraceStepData()
            : this(new Sample<double, double>[] { })
        { /* NOP */ }
        public GraphTraceStepData(Sample<double, double>[] samples)
        {
            if (samples == null)
            {
                throw new ArgumentNullException();
            }
            this.data = new ReadOnlyCollection<Sample<double, double>>(samples);
        }

        public ReadOnlyCollection<Sample<double, double>> Data
        {
            get { return this.data; }
        }
    }
}
