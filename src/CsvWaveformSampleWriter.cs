namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Agilent.B1500.DataModels;

    /// <summary>
    /// Provides ability to write waveform samples to CSV file.
    /// </summary>
    public sealed class CsvWaveformSampleWriter : WaveformSampleWriter
    {
        /// <summary>
        /// Will write lines to the file.
        /// </summary>
        private readonly TextWriter writer;

        /// <summary>
        /// Separator of columns.
        /// </summary>
        private readonly char separator;

        /// <summary>
        /// Initializes a new instance of the <see cref="CsvWaveformSampleWriter"/> class.
        /// </summary>
        /// <param name="stream">Will write lines to the stream.</param>
        /// <param name="separator">Column separator to save.</param>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is null.</exception>
        /// <exception cref="ArgumentException">
        /// <paramref name="stream"/> does not support writing.
        /// </exception>
        public CsvWaveformSampleWriter(Stream stream, char separator)
        {
            this.writer = new StreamWriter(Typesafe.ThrowForNull(stream));
            this.separator = separator;
        }

        /// <summary>
        /// Clears the resources.
        /// </summary>
        /// <param name="disposing">Whether is clearing managed objects.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closing flushes the buffered text and also closes the stream passed to the
                // constructor.
                this.writer.Close();
            }
        }

        /// <summary>
        /// Writes a header to the next line.
        /// </summary>
        /// <param name="names">Names of data in a row.</param>
        protected override void WriteHeader(string[] names)
        {
            // An empty name list writes nothing, not even a blank line.
            if (names.Length < 1)
            {
                return;
            }

            // Name fields.
            var line = new StringBuilder(names[0]);
            for (var i = 1; i < names.Length; i++)
            {
                line.Append(this.separator);
                line.Append(names[i]);
            }

            this.writer.WriteLine(line.ToString());
        }

        /// <summary>
        /// Writes a sample to the next line.
        /// </summary>
        /// <param name="values">Qualified values of a sample.</param>
        protected override void WriteValue(IQualifiedDouble[] values)
        {
            // An empty row writes no line, so the row count can fall below the header's.
            if (values.Length < 1)
            {
                return;
            }

            // Qualified values.
            var line = new StringBuilder(Format(values[0].Value));
            for (var i = 1; i < values.Length; i++)
            {
                line.Append(this.separator);
                line.Append(Format(values[i].Value));
            }

            this.writer.WriteLine(line.ToString());
        }

        /// <summary>
        /// Formats the specific value to a string for comma-separating.
        /// </summary>
        /// <param name="value">Will format this.</param>
        /// <returns>Formatted.</returns>
        /// <remarks>Formatted like "1.234567E-004" independent of current locale.</remarks>
        private static string Format(double value)
        {
            // Invariant "E" formatting gives the same text on every locale, for example
            // "1.234567E-004", and keeps six decimals.
            return value.ToString("E", CultureInfo.InvariantCulture);
        }
    }
}
