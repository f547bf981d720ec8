// Stands in for the instrument's value rules: resolutions, limits and candidate lists of its settings.
using System;
using Agilent.B1500.DataModels;

namespace TracerHost
{
    internal static class Quantities
    {
        public const double MaxVoltage = 100;
        public const double MaxCurrent = 0.1;
        public const double VoltageResolution = 1e-4;
        public const double CurrentResolution = 1e-12;
        public const double TimeResolution = 1e-6;
        public const double PowerResolution = 1e-3;

        private static readonly IValidityQualifier valid = new ValidValidityQualifier();

        /// <summary>
        /// The value rounded to a multiple of the resolution (0: no rounding) and clamped to
        /// [min, max]; NaN stays NaN (a switched-off value).
        /// </summary>
        public static IQualifiedDouble Make(double value, double resolution, double min, double max)
        {
            if (!double.IsNaN(value))
            {
                value = Math.Max(min, Math.Min(max, value));
                if (resolution > 0)
                {
                    double k = Math.Round(1 / resolution);
                    value = Math.Round(value * k) / k;
                }
            }
            return new QualifiedDouble(value, int.MaxValue, resolution, valid);
        }

        public static IQualifiedDouble Count(double value, int min, int max)
        {
            return Make(value, 1, min, max);
        }

        public static IQualifiedDouble[] List(double resolution, params double[] values)
        {
            IQualifiedDouble[] list = new IQualifiedDouble[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                list[i] = Make(values[i], resolution, double.MinValue, double.MaxValue);
            }
            return list;
        }

        /// <summary>A value the editor passes; null or no number leaves the old value.</summary>
        public static double Of(IQualifiedDouble value, double old)
        {
            return value == null || double.IsNaN(value.Value) ? old : value.Value;
        }

        public static IQualifiedDouble Reading(double value)
        {
            return new FullScaleQualifiedDouble(value);
        }
    }
}
