namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISample<TX, TY>
    {
        /// <summary>
        /// One point of a trace, given by its X and Y values.
        /// </summary>
        TX X { get; }
        TY Y { get; }
    }
}
