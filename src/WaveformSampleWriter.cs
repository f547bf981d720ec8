namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using Agilent.B1500.DataModels;

    /// <summary>
    /// Provides ability to write waveform samples.
    /// </summary>
    public abstract class WaveformSampleWriter : IDisposable
    {
        /// <summary>
        /// Clears the resources.
        /// </summary>
        /// <param name="disposing">Whether is clearing managed objects.</param>
        protected abstract void Dispose(bool disposing);

        /// <summary>
        /// Writes a header to the next line.
        /// </summary>
        /// <param name="names">Names of data in a row.</param>
        protected abstract void WriteHeader(string[] names);

        /// <summary>
        /// Writes a sample to the next line.
        /// </summary>
        /// <param name="values">Qualified values of a sample.</param>
        protected abstract void WriteValue(IQualifiedDouble[] values);

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Writes a sampling.
        /// </summary>
        /// <param name="sampling">Will write this.</param>
        public void Write(KeyValuePair<WaveformSamplingDuration, IList<IWaveformScopeTraceSource>> sampling)
        {
            Typesafe.ThrowForNull(sampling);
            var duration = sampling.Key;
            var traces = sampling.Value;
            var headers = new string[traces.Count + 1];
            // Time is always the first column, followed by one column per trace in list order.
            headers[0] = "TIME";
            for (var i = 1; i < headers.Length; i++)
            {
                // Each header is the key of the trace's option.
                headers[i] = traces[i - 1].Option.Key;
            }

            this.WriteHeader(headers);
            var start = duration.Start;
            var stop = duration.Stop;
            var separation = duration.Interval;
            // The number of intervals is the span divided by the interval, rounded; 0 to 1e-3 at
            // 1e-4 gives 10 intervals and 11 rows. When start is not before stop, one interval is
            // used and both rows repeat the start.
            var separations = start < stop ? Math.Round((stop - start) / separation) : 1;
            var time = Qualify(start, separation);
            // One array is reused for every row, so WriteValue must not keep a reference to it.
            var values = new IQualifiedDouble[traces.Count + 1];
            for (var i = 0; i <= separations; i++)
            {
                // Each time is interpolated between start and stop rather than summed from
                // interval steps, so rounding never drifts and the last row is exactly stop.
                time.Value = ((i * stop) + ((separations - i) * start)) / separations;
                values[0] = time;
                var at = time.Value;
                for (var j = 1; j < values.Length; j++)
                {
                    values[j] = traces[j - 1].QualifyAt(at);
                }

                this.WriteValue(values);
            }
        }

        /// <summary>
        /// Qualifies the value.
        /// </summary>
        /// <param name="value">Will qualify this.</param>
        /// <param name="resolution">Used to qualify the value.</param>
        /// <returns>Qualified.</returns>
        private static IQualifiedDouble Qualify(double value, double resolution)
        {
            // The time column is always marked valid, with the interval as its resolution.
            return new QualifiedDouble(value, int.MaxValue, resolution, new ValidValidityQualifier());
        }
    }
}
