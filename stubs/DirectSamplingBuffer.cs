// Stands in for the instrument's buffer of a channel's directly sampled voltage and current.
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The voltage and current of the channel against time from the last sampling; empty before
    /// one. Values between sampling times are interpolated; outside the window they are NaN.
    /// </summary>
    internal class DirectSamplingBuffer : ISmuDirectSamplingBuffer
    {
        private double[] times = new double[0], voltages = new double[0], currents = new double[0];

        public void Fill(double[] times, double[] voltages, double[] currents)
        {
            lock (this)
            {
                this.times = times;
                this.voltages = voltages;
                this.currents = currents;
            }
        }

        public ITrace<double, double> GetVoltageTrace()
        {
            return Trace(false);
        }

        public ITrace<double, double> GetCurrentTrace()
        {
            return Trace(true);
        }

        public IQualifiedDouble QualifyVoltageAt(double time)
        {
            return At(time, false);
        }

        public IQualifiedDouble QualifyCurrentAt(double time)
        {
            return At(time, true);
        }

        private ITrace<double, double> Trace(bool current)
        {
            lock (this)
            {
                double[] values = current ? currents : voltages;
                Sample<double, double>[] samples = new Sample<double, double>[times.Length];
                for (int i = 0; i < samples.Length; i++)
                {
                    samples[i] = new Sample<double, double>(times[i], values[i]);
                }
                return new SweepTrace(samples, 0);
            }
        }

        private IQualifiedDouble At(double time, bool current)
        {
            lock (this)
            {
                double[] values = current ? currents : voltages;
                int i = Array.BinarySearch(times, time);
                if (i >= 0)
                {
                    return Quantities.Reading(values[i]);
                }
                i = ~i;
                if (i == 0 || i == times.Length)
                {
                    return Quantities.Reading(double.NaN);
                }
                double f = (time - times[i - 1]) / (times[i] - times[i - 1]);
                return Quantities.Reading(values[i - 1] + f * (values[i] - values[i - 1]));
            }
        }
    }
}
