namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceData
    {
        /// <summary>
        /// 
        /// </summary>
        GraphTraceStepData this[int index] { get; }

        /// <summary>
        /// 
        /// </summary>
        int Count { get; }
    }
}
