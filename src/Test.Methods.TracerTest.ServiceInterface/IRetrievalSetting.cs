namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface IRetrievalSetting
    {
        /// <summary>
        /// Describes how samples are picked from the results of each step.
        /// </summary>
        bool Traceable { get; }
        int SampleDivision { get; }
        int SampleAlignment { get; }
        int SampleIndexGain { get; }
        int StepCount { get; }
    }
}
