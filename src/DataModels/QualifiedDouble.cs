using System;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A double with its significant digits, resolution and validity. Without those the value
    /// has no digit or resolution limit and is valid; the parameterless constructor gives NaN,
    /// a value that holds no number.
    /// </summary>
    public class QualifiedDouble : IQualifiedDouble
    {
        private double value;
        private int significantDigits;
        private readonly double resolution;
        private readonly IValidityQualifier validity;

        public QualifiedDouble()
            : this(double.NaN)
        {
        }

        public QualifiedDouble(double value)
            : this(value, int.MaxValue, 0, new ValidValidityQualifier())
        {
        }

        public QualifiedDouble(IQualifiedDouble x)
            : this(x.Value, x.SignificantDigits, x.Resolution, x.Validity)
        {
        }

        public QualifiedDouble(double value, int significantDigits, double resolution, IValidityQualifier validity)
        {
            this.value = value;
            this.significantDigits = significantDigits;
            this.resolution = resolution;
            this.validity = validity;
        }

        public double Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public int SignificantDigits
        {
            get { return this.significantDigits; }
            set { this.significantDigits = value; }
        }

        public double Resolution
        {
            get { return this.resolution; }
        }

        public IValidityQualifier Validity
        {
            get { return this.validity; }
        }

        object ICloneable.Clone()
        {
            return new QualifiedDouble(this);
        }

        public T Clone<T>()
        {
            return (T)(object)new QualifiedDouble(this);
        }

        public T Cast<T>()
        {
            return (T)(object)this;
        }

        /// <summary>
        /// The plain number (no unit prefix), rounded to the digits and resolution.
        /// </summary>
        public override string ToString()
        {
            return DecimalConverter.ConvertToPlainString(this.value, this.significantDigits, this.resolution);
        }
    }
}
