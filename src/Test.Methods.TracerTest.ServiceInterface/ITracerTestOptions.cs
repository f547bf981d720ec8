namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ITracerTestOptions
    {
        /// <summary>
        /// Options the tracer test reads; both can be read and set.
        /// </summary>
        bool TransformToFixedRange { get; set; }
        bool AcquireAllDataAsDefault { get; set; }
    }
}
