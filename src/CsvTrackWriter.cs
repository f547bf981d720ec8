namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    /// <summary>
    /// Provides ability to write track to CSV file.
    /// </summary>
    public sealed class CsvTrackWriter : TrackWriter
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
        /// Initializes a new instance of the <see cref="CsvTrackWriter"/> class.
        /// </summary>
        /// <param name="stream">Will write lines to the stream.</param>
        /// <param name="separator">Column separator to save.</param>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is null.</exception>
        /// <exception cref="ArgumentException">
        /// <paramref name="stream"/> does not support writing.
        /// </exception>
        public CsvTrackWriter(Stream stream, char separator)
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
        /// Writes comma-separated traces to the output stream.
        /// </summary>
        /// <param name="track">Will write this.</param>
        public void WriteTrackXY(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
        {
            var key = track.Key;
            var data = track.Value;
            if (data == null)
            {
                return;
            }

            // Only the X and Y names of the datum form the header, each followed by its status
            // heading, giving four columns that the reader parses as value and status pairs.
            writer.WriteLine(
                new StringBuilder()
                .Append(key.Datum.X).Append(this.separator).Append("Status( ").Append(key.Datum.X).Append(" )").Append(this.separator)
                .Append(key.Datum.Y).Append(this.separator).Append("Status( ").Append(key.Datum.Y).Append(" )")
                .ToString());

            for (var i = 0; i < data.Length; i++)
            {
                // Null traces are skipped and write no blank separator line.
                var heap = data[i];
                if (heap == null)
                {
                    continue;
                }

                for (var j = 0; j < heap.Length; j++)
                {
                    var stack = heap[j];
                    writer.WriteLine(
                        new StringBuilder()
                        .Append(Format(stack.X.Value)).Append(this.separator).Append(stack.X.Validity.Description).Append(this.separator)
                        .Append(Format(stack.Y.Value)).Append(this.separator).Append(stack.Y.Validity.Description)
                        .ToString());
                }

                // The blank line ends the trace, which is how the reader splits the track back
                // into traces.
                writer.WriteLine();
            }
        }

        /// <summary>
        /// Writes comma-separated traces to the output stream.
        /// </summary>
        /// <param name="track">Will write this.</param>
        protected override void WriteTrack(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
        {
            var key = track.Key;
            var data = track.Value;
            if (data == null)
            {
                return;
            }

            var headers = new StringBuilder();
            for (var i = 0; i < key.Keys.Count; i++)
            {
                if (i != 0)
                {
                    headers.Append(this.separator);
                }

                // The status heading repeats the key, for example "V" followed by "Status( V )",
                // so on reading every even column is a name.
                headers.Append(key.Keys[i]).Append(this.separator).Append("Status( ").Append(key.Keys[i]).Append(" )");
            }

            writer.WriteLine(headers.ToString());

            for (var i = 0; i < data.Length; i++)
            {
                var heap = data[i];
                if (heap == null)
                {
                    continue;
                }

                for (var j = 0; j < heap.Length; j++)
                {
                    var stack = heap[j];
                    var values = new StringBuilder();
                    for (var k = 0; k < stack.Data.Length; k++)
                    {
                        if (k != 0)
                        {
                            values.Append(this.separator);
                        }

                        // Each value is followed by its status, so a row has twice as many fields
                        // as the sample has values.
                        values.Append(Format(stack.Data[k].Value)).Append(this.separator).Append(stack.Data[k].Validity.Description);
                    }

                    writer.WriteLine(values.ToString());
                }

                writer.WriteLine();
            }
        }

        /// <summary>
        /// Formats the specific value to a string for comma-separating.
        /// </summary>
        /// <param name="value">Will format this.</param>
        /// <returns>Formatted.</returns>
        /// <remarks>Formatted like "1.234567E-004" independent of current locale.</remarks>
        private static string Format(double value)
        {
            // The "E" format keeps six decimals, so 0.0001234567 is written as "1.234567E-004" and
            // precision beyond that is lost.
            return value.ToString("E", CultureInfo.InvariantCulture);
        }
    }
}
