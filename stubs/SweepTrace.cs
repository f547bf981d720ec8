// Stands in for the instrument's readings handed out one step at a time.
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The samples of one step with the range the caller should show; StepIndex -1 and no
    /// samples end a run.
    /// </summary>
    internal class SweepTrace : ITrace<double, double>
    {
        private readonly Sample<double, double>[] samples;

        public SweepTrace(Sample<double, double>[] samples, int stepIndex, IRange<double, double> range)
        {
            this.samples = samples;
            StepIndex = stepIndex;
            Range = range;
        }

        /// <summary>A trace whose range spans its own samples.</summary>
        public SweepTrace(Sample<double, double>[] samples, int stepIndex)
            : this(samples, stepIndex, Span(samples))
        {
        }

        public static SweepTrace End
        {
            get { return new SweepTrace(new Sample<double, double>[0], -1); }
        }

        public IRange<double, double> Range { get; private set; }

        public int StepIndex { get; private set; }

        public int Count
        {
            get { return samples.Length; }
        }

        public ISample<double, double> this[int index]
        {
            get { return samples[index]; }
        }

        /// <summary>The smallest range holding the samples (NaN skipped); zero without any.</summary>
        public static Range<double, double> Span(Sample<double, double>[] samples)
        {
            double x0 = double.MaxValue, y0 = double.MaxValue, x1 = double.MinValue, y1 = double.MinValue;
            foreach (Sample<double, double> s in samples)
            {
                if (!double.IsNaN(s.X)) { x0 = Math.Min(x0, s.X); x1 = Math.Max(x1, s.X); }
                if (!double.IsNaN(s.Y)) { y0 = Math.Min(y0, s.Y); y1 = Math.Max(y1, s.Y); }
            }
            return Bounds(x0, y0, x1, y1);
        }

        /// <summary>The range from the least to the greatest values read; zero on an axis with none read (least above greatest).</summary>
        public static Range<double, double> Bounds(double x0, double y0, double x1, double y1)
        {
            if (x0 > x1) { x0 = x1 = 0; }
            if (y0 > y1) { y0 = y1 = 0; }
            return new Range<double, double>(new Sample<double, double>(x0, y0), new Sample<double, double>(x1, y1));
        }
    }
}
