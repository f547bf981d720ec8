namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Indexed set of data to choose from.
    /// </summary>
    public interface IDataSelector<T>
    {
        /// <summary>
        /// Number of data.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Returns the data at the index.
        /// </summary>
        T Select(int index);
    }
}
