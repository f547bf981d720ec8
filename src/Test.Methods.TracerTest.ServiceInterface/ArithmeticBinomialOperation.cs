using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A derived datum ID = Lhs (Arithmetic) Rhs, measured in Unit.
    /// </summary>
    public class ArithmeticBinomialOperation
    {
        public enum Arithmetics
        {
            Add,
            Subtract,
            Multiply,
            Divide
        }

        /// <summary>
        /// An addition of empty operands in no unit, not enabled.
        /// </summary>
        public ArithmeticBinomialOperation(string id)
        {
            ID = id;
            Unit = PhysicalUnit.None;
            Lhs = string.Empty;
            Arithmetic = Arithmetics.Add;
            Rhs = string.Empty;
        }

        public string ID { get; set; }

        public PhysicalUnit Unit { get; set; }

        public string Lhs { get; set; }

        public Arithmetics Arithmetic { get; set; }

        public string Rhs { get; set; }

        /// <summary>
        /// Whether the operation is in use (switched from the option menu).
        /// </summary>
        public bool Enabled { get; set; }
    }
}
