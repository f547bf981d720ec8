// Stands in for the bench's description of the test a setup belongs to.
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class TestProfile : ITracerTestProfile
    {
        public TestProfile(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }
    }
}
