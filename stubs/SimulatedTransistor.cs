// Stands in for the device on the bench: an n-channel transistor (drain, gate, source, substrate) wired to the instrument's channels.
using System;

namespace TracerHost
{
    /// <summary>
    /// A square-law n-channel transistor with channel-length modulation, body effect, a smooth
    /// subthreshold region, gate leakage and the two substrate junction diodes. Terminal currents
    /// are positive into the device; they sum to zero.
    /// </summary>
    internal static class SimulatedTransistor
    {
        public const int Drain = 0, Gate = 1, Source = 2, Substrate = 3;

        private const double Transconductance = 2e-3;   // A/V^2
        private const double Threshold = 0.7;           // V
        private const double BodyEffect = 0.4;          // V^0.5
        private const double SurfacePotential = 0.7;    // V, twice the Fermi potential
        private const double Slope = 1.5;               // subthreshold slope factor
        private const double LengthModulation = 0.05;   // 1/V
        private const double GateLeakage = 1e-12;       // S, gate to drain and to source
        private const double JunctionSaturation = 1e-14; // A
        private const double ThermalVoltage = 0.02585;  // V

        /// <summary>The currents into the four terminals at the given terminal voltages.</summary>
        public static double[] Currents(double[] v)
        {
            double[] i = new double[4];
            double channel = ChannelCurrent(v[Drain], v[Gate], v[Source], v[Substrate]);
            i[Drain] += channel;
            i[Source] -= channel;

            double gd = GateLeakage * (v[Gate] - v[Drain]);
            double gs = GateLeakage * (v[Gate] - v[Source]);
            i[Gate] += gd + gs;
            i[Drain] -= gd;
            i[Source] -= gs;

            double bd = Junction(v[Substrate] - v[Drain]);
            double bs = Junction(v[Substrate] - v[Source]);
            i[Substrate] += bd + bs;
            i[Drain] -= bd;
            i[Source] -= bs;
            return i;
        }

        /// <summary>The current from drain to source; the device is symmetric.</summary>
        private static double ChannelCurrent(double d, double g, double s, double b)
        {
            if (d < s)
            {
                return -ChannelCurrent(s, g, d, b);
            }
            double vds = d - s;
            double vsb = Math.Max(s - b, -SurfacePotential / 2);
            double vth = Threshold + BodyEffect * (Math.Sqrt(SurfacePotential + vsb) - Math.Sqrt(SurfacePotential));
            double nvt = Slope * ThermalVoltage;
            double x = (g - s - vth) / nvt;
            // Soft-plus overdrive: the square law above threshold, exponential below it.
            double overdrive = nvt * (x > 40 ? x : Math.Log(1 + Math.Exp(x)));
            double id = vds < overdrive
                ? Transconductance * (overdrive * vds - vds * vds / 2)
                : Transconductance / 2 * overdrive * overdrive;
            return id * (1 + LengthModulation * vds);
        }

        private static double Junction(double forward)
        {
            double x = forward / ThermalVoltage;
            // Continued linearly beyond 40 thermal voltages, where the exponential would overflow.
            return x > 40
                ? JunctionSaturation * Math.Exp(40) * (1 + x - 40)
                : JunctionSaturation * (Math.Exp(x) - 1);
        }
    }
}
