namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface IStopCondition<TX, TY>
    {
        Range<TX, TY> StopRange { get; set; }
        bool IsNull { get; }
        /// <summary>
        /// Nullify clears the condition, after which IsNull reports true.
        /// </summary>
        void Nullify();
    }
}
