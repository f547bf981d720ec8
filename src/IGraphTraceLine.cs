namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceLine
    {
        /// <summary>
        /// 
        /// </summary>
        IGraphTraceTangentLine Tangent { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphTraceRegressionLine Regression { get; }
    }
}
