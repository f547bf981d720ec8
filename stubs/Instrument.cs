// Stands in for the instrument's four source/measure channels (SMU1..SMU4, wired to drain, gate, source and substrate).
using System;

namespace TracerHost
{
    /// <summary>
    /// What one channel forces: a voltage with a current compliance or a current with a voltage
    /// compliance (magnitudes). An unused channel leaves its terminal open (0 A forced).
    /// </summary>
    internal struct Force
    {
        public bool Current;
        public double Value;
        public double Compliance;
        public double PowerCompliance;

        public static Force Open
        {
            get { return new Force { Current = true, Value = 0, Compliance = Quantities.MaxVoltage, PowerCompliance = double.NaN }; }
        }
    }

    internal static class Instrument
    {
        public const int Channels = 4;

        /// <summary>
        /// Applies the forces to the device and returns the (voltage, current) each channel
        /// measures. A voltage source whose current exceeds its compliance turns into a current
        /// source at the compliance, and a current source stops at its voltage compliance, as a
        /// source/measure unit does.
        /// </summary>
        public static double[,] Measure(Force[] forces)
        {
            double[] v = new double[Channels];
            for (int k = 0; k < Channels; k++)
            {
                v[k] = forces[k].Current ? 0 : forces[k].Value;
            }
            for (int pass = 0; pass < 60; pass++)
            {
                double change = 0;
                for (int k = 0; k < Channels; k++)
                {
                    double old = v[k];
                    Force f = forces[k];
                    if (f.Current)
                    {
                        v[k] = Solve(v, k, f.Value, -f.Compliance, f.Compliance);
                    }
                    else
                    {
                        v[k] = f.Value;
                        double i = SimulatedTransistor.Currents(v)[k];
                        double limit = f.Compliance;
                        if (!double.IsNaN(f.PowerCompliance) && f.Value != 0)
                        {
                            limit = Math.Min(limit, f.PowerCompliance / Math.Abs(f.Value));
                        }
                        if (i > limit)
                        {
                            v[k] = Solve(v, k, limit, -Quantities.MaxVoltage, f.Value);
                        }
                        else if (i < -limit)
                        {
                            v[k] = Solve(v, k, -limit, f.Value, Quantities.MaxVoltage);
                        }
                    }
                    change = Math.Max(change, Math.Abs(v[k] - old));
                }
                if (change < 1e-9)
                {
                    break;
                }
            }
            double[] currents = SimulatedTransistor.Currents(v);
            double[,] readings = new double[Channels, 2];
            for (int k = 0; k < Channels; k++)
            {
                readings[k, 0] = v[k];
                readings[k, 1] = currents[k];
            }
            return readings;
        }

        /// <summary>
        /// The voltage of terminal k in [low, high] at which its current is the target, the others
        /// held; the current rises with the terminal's own voltage, so bisection finds it, and a
        /// target out of reach gives the nearer end.
        /// </summary>
        private static double Solve(double[] v, int k, double target, double low, double high)
        {
            double[] x = (double[])v.Clone();
            x[k] = low;
            if (SimulatedTransistor.Currents(x)[k] >= target)
            {
                return low;
            }
            x[k] = high;
            if (SimulatedTransistor.Currents(x)[k] <= target)
            {
                return high;
            }
            for (int n = 0; n < 64; n++)
            {
                x[k] = (low + high) / 2;
                if (SimulatedTransistor.Currents(x)[k] < target)
                {
                    low = x[k];
                }
                else
                {
                    high = x[k];
                }
            }
            return (low + high) / 2;
        }
    }
}
