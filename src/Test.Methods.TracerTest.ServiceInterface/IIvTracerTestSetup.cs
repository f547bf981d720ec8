namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// The I-V tracer setup the host hands to the setup editor.
    /// </summary>
    public interface IIvTracerTestSetup
    {
        ITracerTestSetupProfile Profile { get; }
        IIvTracer<double, double> Tracer { get; }
    }
}
