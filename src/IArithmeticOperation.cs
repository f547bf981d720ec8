namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Turns the arithmetic operations of a setup on and off.
    /// </summary>
    public interface IArithmeticOperation
    {
        /// <summary>
        /// Returns, for each operation, whether it is in use.
        /// </summary>
        bool[] GetOperabilities();

        /// <summary>
        /// Turns the operation at the index on or off.
        /// </summary>
        void SetOperability(int index, bool value);
    }
}
