namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ITracerTestSetupProfile
    {
        ITracerTestProfile TestProfile { get; }
        /// <summary>
        /// Name is settable here, while the test profile's name is read-only.
        /// </summary>
        string Name { get; set; }
    }
}
