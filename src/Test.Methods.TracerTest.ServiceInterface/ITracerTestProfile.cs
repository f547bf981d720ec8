namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ITracerTestProfile
    {
        /// <summary>
        /// Both are read-only and describe the test.
        /// </summary>
        string Name { get; }
        string Description { get; }
    }
}
