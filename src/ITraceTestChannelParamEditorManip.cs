namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Channel parameter editor of the tracer test.
    /// </summary>
    public interface ITraceTestChannelParamEditorManip
    {
    }
}
