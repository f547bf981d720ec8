namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface IOptions
    {
        /// <summary>
        /// The one member gives access to the tracer test options.
        /// </summary>
        ITracerTestOptions TracerTestOptions { get; }
    }
}
