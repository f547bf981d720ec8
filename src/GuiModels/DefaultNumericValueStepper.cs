using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The stepping a numeric field uses when its proxy has no stepper of its own. Stepper moves
    /// the last significant digit (or the resolution, when the value has one); FullScaleStepper
    /// moves a tenth of the value's decade. Results are clones of the given value with only the
    /// number changed.
    /// </summary>
    public class DefaultNumericValueStepper : INumericValueStepper
    {
        // Used when the value has no digit limit (or more digits than a double holds).
        private const int DefaultSignificantDigits = 3;

        private DigitStepper stepper = new DigitStepper();
        private FullScaleStepperImpl fullScaleStepper = new FullScaleStepperImpl();

        public IFullScaleQualifiedDoubleStepper FullScaleStepper
        {
            get { return this.fullScaleStepper; }
        }

        public IQualifiedDoubleStepper Stepper
        {
            get { return this.stepper; }
        }

        private static double Decade(double value)
        {
            return Math.Pow(10.0, Math.Floor(Math.Log10(Math.Abs(value))));
        }

        /// <summary>
        /// Moves value by step units after rounding it onto the unit grid.
        /// </summary>
        private static IQualifiedDouble Move(IQualifiedDouble value, double unit, double step, out Boolean rounded)
        {
            double units = value.Value / unit;
            double grid = Math.Round(units);
            rounded = Math.Abs(units - grid) > 1e-9;
            IQualifiedDouble next = value.Clone<IQualifiedDouble>();
            next.Value = (grid + step) * unit;
            return next;
        }

        private class DigitStepper : IQualifiedDoubleStepper
        {
            public IQualifiedDouble Increment(IQualifiedDouble value, uint step, out Boolean rounded)
            {
                return Move(value, Unit(value), step, out rounded);
            }

            public IQualifiedDouble Decrement(IQualifiedDouble value, uint step, out Boolean rounded)
            {
                return Move(value, Unit(value), -(double)step, out rounded);
            }

            private static double Unit(IQualifiedDouble value)
            {
                if (value.Resolution > 0) return value.Resolution;
                int digits = value.SignificantDigits > 0 && value.SignificantDigits <= 15 ? value.SignificantDigits : DefaultSignificantDigits;
                double decade = value.Value == 0 ? 1.0 : Decade(value.Value);
                return decade * Math.Pow(10.0, 1 - digits);
            }
        }

        private class FullScaleStepperImpl : IFullScaleQualifiedDoubleStepper
        {
            public IQualifiedDouble Increment(IQualifiedDouble value, uint step)
            {
                Boolean rounded;
                return Move(value, Unit(value), step, out rounded);
            }

            public IQualifiedDouble Decrement(IQualifiedDouble value, uint step)
            {
                Boolean rounded;
                return Move(value, Unit(value), -(double)step, out rounded);
            }

            private static double Unit(IQualifiedDouble value)
            {
                double unit = (value.Value == 0 ? 1.0 : Decade(value.Value)) / 10.0;
                return Math.Max(unit, value.Resolution);
            }
        }
    }
}
