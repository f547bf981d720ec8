using System;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A valid double with no digit limit and no resolution (shown as DecimalConverter shows those).
    /// Used for values read from files and for computed scale values.
    /// </summary>
    public class FullScaleQualifiedDouble : IQualifiedDouble
    {
        private static readonly IValidityQualifier valid = new ValidValidityQualifier();

        private double value;

        public FullScaleQualifiedDouble(double value)
        {
            this.value = value;
        }

        public double Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public int SignificantDigits
        {
            get { return int.MaxValue; }
        }

        public double Resolution
        {
            get { return 0; }
        }

        public IValidityQualifier Validity
        {
            get { return valid; }
        }

        object ICloneable.Clone()
        {
            return new FullScaleQualifiedDouble(this.value);
        }

        public T Clone<T>()
        {
            return (T)(object)new FullScaleQualifiedDouble(this.value);
        }

        public override string ToString()
        {
            return DecimalConverter.ConvertToPlainString(this.value, int.MaxValue, 0);
        }
    }
}
