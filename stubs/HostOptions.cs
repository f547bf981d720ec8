// Stands in for the host application's options (kept in memory for the session).
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class HostOptions : IOptions, ITracerTestOptions
    {
        public ITracerTestOptions TracerTestOptions
        {
            get { return this; }
        }

        public bool TransformToFixedRange { get; set; }

        public bool AcquireAllDataAsDefault { get; set; }
    }
}
