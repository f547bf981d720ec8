// Stands in for the bench's measurement setup handed to the module: its name, its test and the tracer.
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class TracerSetup : IIvTracerTestSetup, ITracerTestSetupProfile
    {
        public TracerSetup(string name, ITracerTestProfile test, IvTracer tracer)
        {
            Name = name;
            TestProfile = test;
            IvTracer = tracer;
        }

        public IvTracer IvTracer { get; private set; }

        public ITracerTestSetupProfile Profile
        {
            get { return this; }
        }

        public IIvTracer<double, double> Tracer
        {
            get { return IvTracer; }
        }

        public ITracerTestProfile TestProfile { get; private set; }

        public string Name { get; set; }
    }
}
