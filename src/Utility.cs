/*
 * Formats IQualifiedDouble values as display strings, with or without a unit suffix. The plain
 * overloads defer to the value's own ToString or to UnitPrefixConverter. The format-aware overload
 * picks engineering or scientific notation, after replacing an unlimited count of significant
 * digits with the fallback. The fixed overloads wrap a number with a digit count the caller
 * chooses. A null IQualifiedDouble yields an empty string.
 */
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class Utility
    {
        // Engineering format can not adjust significant digits,
        // but scientific format can not set infinite digits.
        // so, 10 is used as it.
        private const int fallbackSignificantDigits = 10;

        /// <summary>
        /// QualifiedValueを指定された数値と単位を使って文字表記へ変換します。
        /// </summary>
        public static string GetValueString(IQualifiedDouble value)
        {
            return GetValueString(value, "");
        }

        /// <summary>
        /// QualifiedValueを指定された数値と単位を使って文字表記へ変換します．
        /// </summary>
        public static string GetValueString(IQualifiedDouble value, string unit)
        {
            if (value == null)
            {
                return string.Empty;
            }

            string str ;

            // An empty unit selects the value's own ToString with no suffix. A non-empty unit goes
            // through UnitPrefixConverter and is appended only when the value is valid, so an
            // invalid value shows no unit.
            if (unit == "")
            {
                str = value.ToString();
            }
            else
            {
                str = UnitPrefixConverter.ConvertToString(value);
                if (value.Validity.Valid)
                {
                    str += unit;
                }
            }
            return str;
        }

        public static string GetValueString(IQualifiedDouble value, string unit,
            bool unitSuffix, NumberDisplayFormat numberFormat)
        {
            if (value != null)
            {
                // Any format other than EngineeringFormat falls through to scientific notation,
                // which puts a space before the unit and so leaves a trailing space when the unit
                // is suppressed.
                if (!numberFormat.Equals(NumberDisplayFormat.EngineeringFormat))
                {
                    return ToScientificFormat(
                        AdjustSignificantDigits(value), (unitSuffix) ? unit : "");
                }

                return ToEngineeringFormat(
                    AdjustSignificantDigits(value), (unitSuffix) ? unit : "");
            }
            return string.Empty;
        }

        public static string GetFixedValueString(double value, int digits, string unit)
        {
            return GetFixedValueString(new QualifiedDouble(value), digits, unit);
        }

        public static string GetFixedValueString(IQualifiedDouble value, int digits, string unit)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // Rebuilds the value with the requested digits and a valid qualifier, dropping the
            // input's own digits and validity, before passing it to the unit overload.
            QualifiedDouble x = new QualifiedDouble(value.Value, digits, 0.0, new ValidValidityQualifier());
            return GetValueString(x, unit);
        }

        private static string ToEngineeringFormat(IQualifiedDouble value, string unit)
        {
            return UnitPrefixConverter.ConvertToEngineeringString(value) + unit;
        }

        private static string ToScientificFormat(IQualifiedDouble value, string unit)
        {
            return DecimalConverter.ConvertToScientificString(value.Value, value.SignificantDigits, value.Resolution) + " " + unit;
        }

        private static IQualifiedDouble AdjustSignificantDigits(IQualifiedDouble x)
        {
            // Int32.MaxValue stands for unlimited digits; only then is a new value built with 10
            // digits, and x itself is left unchanged.
            if (x.SignificantDigits != Int32.MaxValue)
            {
                return x;
            }

            return CreateQualifiedDouble(x, fallbackSignificantDigits);
        }

        private static QualifiedDouble CreateQualifiedDouble(IQualifiedDouble x, int significantDigits)
        {
            QualifiedDouble y = new QualifiedDouble(x);
            y.SignificantDigits = significantDigits;
            return y;
        }   
    }
}
