// Stands in for the instrument's arithmetic operations: up to six data columns computed from the readings.
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// Six operations A1..A6, none in use at first. An operand is a data name (a channel's voltage
    /// or current, or the ID of an earlier operation) or a number such as "2", "1m" or "1E-3".
    /// </summary>
    internal class ArithmeticSetting : IArithmeticOperationSetting
    {
        private readonly ArithmeticBinomialOperation[] operations = new ArithmeticBinomialOperation[6];

        public ArithmeticSetting()
        {
            for (int i = 0; i < operations.Length; i++)
            {
                operations[i] = new ArithmeticBinomialOperation("A" + (i + 1));
            }
        }

        public int Count
        {
            get { return operations.Length; }
        }

        /// <summary>Hands out and takes copies, so an edit takes effect (and is seen as a change) only once it is set back.</summary>
        public ArithmeticBinomialOperation this[int index]
        {
            get { return Copy(operations[index]); }
            set { operations[index] = Copy(value); }
        }

        /// <summary>The operations in use that have an ID.</summary>
        public List<ArithmeticBinomialOperation> InUse()
        {
            return new List<ArithmeticBinomialOperation>(Array.FindAll(operations, x => x.Enabled && !string.IsNullOrEmpty(x.ID)));
        }

        /// <summary>
        /// The value of an operation given the values of the named data; an unknown name or a
        /// division by zero gives NaN.
        /// </summary>
        public static double Compute(ArithmeticBinomialOperation operation, Func<string, double> value)
        {
            double lhs = Operand(operation.Lhs, value), rhs = Operand(operation.Rhs, value);
            switch (operation.Arithmetic)
            {
                case ArithmeticBinomialOperation.Arithmetics.Add: return lhs + rhs;
                case ArithmeticBinomialOperation.Arithmetics.Subtract: return lhs - rhs;
                case ArithmeticBinomialOperation.Arithmetics.Multiply: return lhs * rhs;
                default: return rhs == 0 ? double.NaN : lhs / rhs;
            }
        }

        private static ArithmeticBinomialOperation Copy(ArithmeticBinomialOperation x)
        {
            return new ArithmeticBinomialOperation(x.ID) { Unit = x.Unit, Lhs = x.Lhs, Arithmetic = x.Arithmetic, Rhs = x.Rhs, Enabled = x.Enabled };
        }

        private static double Operand(string operand, Func<string, double> value)
        {
            double named = value(operand);
            if (!double.IsNaN(named))
            {
                return named;
            }
            try
            {
                return UnitPrefixConverter.ConvertFromString(operand);
            }
            catch (FormatException)
            {
                return double.NaN;
            }
        }
    }
}
