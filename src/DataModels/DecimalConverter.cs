using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Turns doubles into decimal text, culture independent. A value is first rounded to a
    /// multiple of its resolution (when the resolution is not 0), then to its significant digits,
    /// where no more digits are kept than the resolution's decade allows. int.MaxValue digits (none
    /// given), or more than a double holds, means 10 digits, the module's own fallback (Utility):
    /// the last of the 15 a double keeps are mostly arithmetic noise or a leakage of femtoamperes
    /// on a reading of milliamperes, which a reader does not expect ("6.08350000001mA").
    /// </summary>
    public static class DecimalConverter
    {
        private const int doubleDigits = 15;
        private const int unlimitedDigits = 10;

        /// <summary>
        /// Scientific form with the digit count kept, e.g. 0.0015 at 6 digits gives
        /// "1.50000E-03". NaN and infinities give "NaN", "Infinity", "-Infinity".
        /// </summary>
        public static string ConvertToScientificString(double value, int significantDigits, double resolution)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return value.ToString(CultureInfo.InvariantCulture);
            }

            string digits;
            int exponent;
            bool negative = Decompose(value, significantDigits, resolution, out digits, out exponent);

            string mantissa = digits.Length > 1 ? digits.Substring(0, 1) + "." + digits.Substring(1) : digits;
            return (negative ? "-" : "") + mantissa + "E" + (exponent < 0 ? "-" : "+")
                + Math.Abs(exponent).ToString("00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The rounded value as an ordinary number, e.g. "0.0015" or "1E-07".
        /// </summary>
        internal static string ConvertToPlainString(double value, int significantDigits, double resolution)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return value.ToString(CultureInfo.InvariantCulture);
            }

            string digits;
            int exponent;
            bool negative = Decompose(value, significantDigits, resolution, out digits, out exponent);

            double rounded = double.Parse(digits.Substring(0, 1) + "." + digits.Substring(1) + "E" + exponent.ToString(CultureInfo.InvariantCulture),
                NumberStyles.Float, CultureInfo.InvariantCulture);
            return (negative ? -rounded : rounded).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rounds a finite value and splits it into its sign, its decimal digits (the first one
        /// not 0 unless the value is 0) and the decimal exponent of the first digit. Returns
        /// whether the rounded value is negative.
        /// </summary>
        internal static bool Decompose(double value, int significantDigits, double resolution, out string digits, out int exponent)
        {
            if (resolution > 0)
            {
                value = Math.Round(value / resolution) * resolution;
            }

            int count = significantDigits > doubleDigits ? unlimitedDigits : Math.Max(1, significantDigits);
            Split(Math.Abs(value), count, out digits, out exponent);

            if (resolution > 0 && value != 0)
            {
                string resolutionDigits;
                int resolutionExponent;
                Split(resolution, 1, out resolutionDigits, out resolutionExponent);

                // The last digit shown is the one of the resolution's decade.
                int allowed = Math.Max(1, exponent - resolutionExponent + 1);
                if (allowed < count)
                {
                    Split(Math.Abs(value), allowed, out digits, out exponent);
                }
            }
            return value < 0;
        }

        private static void Split(double magnitude, int count, out string digits, out int exponent)
        {
            // "E" format rounds to the digit count, e.g. "1.50000E-003".
            string text = magnitude.ToString("E" + (count - 1).ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            int e = text.IndexOf('E');
            digits = text.Substring(0, e).Replace(".", "");
            exponent = int.Parse(text.Substring(e + 1), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }
    }
}
