using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Shows values with an engineering unit prefix: the mantissa lies in 1..999 and the power of
    /// a thousand is a prefix letter, e.g. 0.0015 gives "1.5m" and 150E-6 gives "150u". Values
    /// beyond the prefixes are shown in scientific form. Rounding follows DecimalConverter.
    /// </summary>
    public static class UnitPrefixConverter
    {
        // Index i stands for the power 10^(3 * (i - 6)).
        private const string prefixes = "afpnum\0kMGTP";
        private const int unity = 6;

        private static readonly Regex number = new Regex(
            @"^([+-]?(?:\d+\.?\d*|\.\d+))(?:[eE]([+-]?\d+))?\s*(.*)$", RegexOptions.CultureInvariant);

        /// <summary>
        /// Compact form: rounded to the value's digits and resolution, trailing zeros dropped,
        /// e.g. "1.5m".
        /// </summary>
        public static string ConvertToString(IQualifiedDouble value)
        {
            return Convert(value, true);
        }

        /// <summary>
        /// Fixed form: as many digits as the value's significant digits (fewer when its resolution
        /// limits them), trailing zeros kept, e.g. "1.50000m" at 6 digits.
        /// </summary>
        public static string ConvertToEngineeringString(IQualifiedDouble value)
        {
            return Convert(value, value.SignificantDigits > 15);
        }

        /// <summary>
        /// Reads text as shown or typed: a number, optionally in E notation, optionally followed by
        /// one prefix letter and a unit, with or without a space ("1.5m", "1.5mV", "2 V", "1E-3").
        /// "u", the micro sign and the Greek mu all stand for micro. Throws FormatException for other text.
        /// </summary>
        public static double ConvertFromString(string text)
        {
            string trimmed = text.Trim();

            double special;
            if (double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out special))
            {
                return special;
            }

            Match match = number.Match(trimmed);
            if (!match.Success)
            {
                throw new FormatException("Not a number: " + text);
            }

            int exponent = match.Groups[2].Success ? int.Parse(match.Groups[2].Value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture) : 0;
            string rest = match.Groups[3].Value;

            if (rest.Length > 0)
            {
                int index = prefixes.IndexOf(rest[0] == '\u00b5' || rest[0] == '\u03bc' ? 'u' : rest[0]);
                if (index >= 0)
                {
                    exponent += 3 * (index - unity);
                    rest = rest.Substring(1);
                }
            }

            // What follows the prefix is a unit, which holds no digits or signs.
            foreach (char c in rest)
            {
                if (char.IsDigit(c) || char.IsWhiteSpace(c) || c == '.' || c == '+' || c == '-')
                {
                    throw new FormatException("Not a number: " + text);
                }
            }

            return double.Parse(match.Groups[1].Value + "E" + exponent.ToString(CultureInfo.InvariantCulture),
                NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static string Convert(IQualifiedDouble value, bool trim)
        {
            double x = value.Value;
            if (double.IsNaN(x) || double.IsInfinity(x))
            {
                return x.ToString(CultureInfo.InvariantCulture);
            }

            string digits;
            int exponent;
            bool negative = DecimalConverter.Decompose(x, value.SignificantDigits, value.Resolution, out digits, out exponent);

            int power = (int)Math.Floor(exponent / 3.0);
            int index = power + unity;
            if (index < 0 || index >= prefixes.Length)
            {
                string rest = trim ? digits.Substring(1).TrimEnd('0') : digits.Substring(1);
                return (negative ? "-" : "") + digits.Substring(0, 1) + (rest.Length > 0 ? "." + rest : "")
                    + "E" + (exponent < 0 ? "-" : "+") + Math.Abs(exponent).ToString("00", CultureInfo.InvariantCulture);
            }

            int integral = exponent - 3 * power + 1;
            if (digits.Length < integral)
            {
                digits = digits.PadRight(integral, '0');
            }

            string fraction = digits.Substring(integral);
            if (trim)
            {
                fraction = fraction.TrimEnd('0');
            }

            return (negative ? "-" : "") + digits.Substring(0, integral)
                + (fraction.Length > 0 ? "." + fraction : "")
                + (index == unity ? "" : prefixes[index].ToString());
        }
    }
}
