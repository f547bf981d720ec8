using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Keeps a scale value on the 1-2-5 steps of each decade, e.g. 3E-4 becomes 2E-4 and 4E-4
    /// becomes 5E-4 (the nearest step on a log scale). Zero, NaN and infinities are left as they
    /// are; the sign is kept.
    /// </summary>
    public class DecadeRegulator
    {
        public void Regulate(ref double value)
        {
            if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
            {
                return;
            }

            double magnitude = Math.Abs(value);
            int decade = (int)Math.Floor(Math.Log10(magnitude));
            double mantissa = magnitude / Math.Pow(10, decade);

            // The bounds between steps are the geometric means sqrt(2), sqrt(10) and sqrt(50).
            int step;
            if (mantissa < Math.Sqrt(2))
            {
                step = 1;
            }
            else if (mantissa < Math.Sqrt(10))
            {
                step = 2;
            }
            else if (mantissa < Math.Sqrt(50))
            {
                step = 5;
            }
            else
            {
                step = 1;
                decade += 1;
            }

            // Parsed from text so that e.g. 2E-4 is the double nearest to 0.0002.
            double regulated = double.Parse(step.ToString(CultureInfo.InvariantCulture) + "E" + decade.ToString(CultureInfo.InvariantCulture),
                NumberStyles.Float, CultureInfo.InvariantCulture);
            value = value < 0 ? -regulated : regulated;
        }

        public T Clone<T>()
        {
            return (T)MemberwiseClone();
        }
    }
}
