namespace Agilent.B1500.Test.Bench.ServiceInterface
{

    /// <summary>
    /// Declares no members; the type parameter T appears in no signature.
    /// </summary>
    public interface IMethodExecutor<T>
    {
    }
}
