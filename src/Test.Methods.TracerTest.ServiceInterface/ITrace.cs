namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// The samples of one step of a sweep.
    /// </summary>
    public interface ITrace<TX, TY>
    {
        IRange<TX, TY> Range { get; }
        int StepIndex { get; }
        int Count { get; }
        ISample<TX, TY> this[int index] { get; }
    }
}
