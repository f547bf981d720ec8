namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceDataReplaySetting
    {
        /// <summary>
        /// 
        /// </summary>
        int Interval { get; set; }
    }
}
