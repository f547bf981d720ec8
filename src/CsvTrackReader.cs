namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    /// <summary>
    /// Provides ability to read track from CSV file.
    /// </summary>
    public sealed class CsvTrackReader : TrackReader
    {
        /// <summary>
        /// Supported column separators.
        /// </summary>
        private static readonly char[] separators = new[] { '\t', ',' };

        /// <summary>
        /// Will read lines from the file.
        /// </summary>
        private readonly TextReader reader;

        /// <summary>
        /// Separator of columns.
        /// </summary>
        private char separator;

        /// <summary>
        /// Initializes a new instance of the <see cref="CsvTrackReader"/> class.
        /// </summary>
        /// <param name="stream">Will read lines from the stream.</param>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is null.</exception>
        /// <exception cref="ArgumentException">
        /// Invalid <paramref name="stream"/>.
        /// </exception>
        public CsvTrackReader(Stream stream)
        {
            this.reader = new StreamReader(Typesafe.ThrowForNull(stream));
            this.separator = '\t';
        }

        /// <summary>
        /// Clears the resources.
        /// </summary>
        /// <param name="disposing">Whether is clearing managed objects.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closing the reader also closes the stream passed to the constructor.
                this.reader.Close();
            }
        }

        /// <summary>
        /// Reads track from the initialized stream.
        /// </summary>
        /// <returns>
        /// Track read from the CSV file. Could be empty but never null.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// Is trying to read after has disposed.
        /// </exception>
        protected override KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> ReadTrack()
        {
            var first = this.reader.ReadLine();
            if (first == null)
            {
                return TrackReader.CreateTrack("X", "Y", new List<List<ExtendedSample<IQualifiedDouble>>>());
            }

            var header = this.Split(first);
            // A header of four or more tokens means value and status columns alternate, as written
            // by the status-carrying writers; two or three tokens are read as plain X and Y, and a
            // first line of numbers is then taken as data rather than names.
            return header.Length < 1 + 3 ? this.ReadData(header) : this.ReadDataAndStatus(header);
        }

        /// <summary>
        /// Splits the line to tokens with predicated separator.
        /// </summary>
        /// <param name="line">Will split this.</param>
        /// <returns>Tokens in the line.</returns>
        private string[] Split(string line)
        {
            // The separator is detected again on every header, and the field keeps it so that the
            // data lines that follow are split the same way; a line holding neither tab nor comma
            // falls back to tab.
            return line.Split(new[] { this.separator = PredicateSeparator(line) });
        }

        /// <summary>
        /// Reads track from the initialized stream.
        /// </summary>
        /// <param name="initial">Initial tokens of a sample.</param>
        /// <returns>
        /// Track read from the CSV file with X, Y and validity qualifiers.
        /// </returns>
        private KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> ReadDataAndStatus(string[] initial)
        {
            var sample = new ExtendedSample<IQualifiedDouble>(
                new FullScaleQualifiedDouble(double.NaN),
                new FullScaleQualifiedDouble(double.NaN));
            var key = new TraceTrackKey();
            // Only the even tokens are names; the odd ones are their status headings, so "V,
            // Status( V ), I, Status( I )" yields the keys V and I.
            for (var i = 0; i < initial.Length; i += 2)
            {
                key.Keys.Add(initial[i]);
            }

            var data = new List<List<ExtendedSample<IQualifiedDouble>>>();
            var line = string.Empty;
            // Each pass starts a new trace; an empty line ends the current trace and end of file
            // ends the whole track, which can leave a trailing empty trace.
            while (line != null)
            {
                var buffer = new List<ExtendedSample<IQualifiedDouble>>();
                data.Add(buffer);
                while (true)
                {
                    line = this.reader.ReadLine();
                    if (string.IsNullOrEmpty(line))
                    {
                        break;
                    }

                    // The first row that fails to parse ends reading, and any lines after it are
                    // ignored without error.
                    if (!ParseAsSampleWithStatus(line.Split(this.separator), ref sample))
                    {
                        return TrackReader.CreateTrack(key, data);
                    }

                    buffer.Add(sample);
                }
            }

            return TrackReader.CreateTrack(key, data);
        }

        /// <summary>
        /// Reads track from the initialized stream.
        /// </summary>
        /// <param name="initial">Initial tokens of a sample.</param>
        /// <returns>
        /// Track read from the CSV file. It has not any validity qualifiers.
        /// </returns>
        private KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> ReadData(string[] initial)
        {
            var xName = "X";
            var yName = "Y";
            var sample = new ExtendedSample<IQualifiedDouble>(
                new FullScaleQualifiedDouble(double.NaN),
                new FullScaleQualifiedDouble(double.NaN));
            // If the first line already parses as two numbers the names stay "X" and "Y" and that
            // row is added as the first sample of the data.
            var firstIsData = ParseAsSampleWithoutStatus(initial, ref sample);
            if (!firstIsData)
            {
                // A non-numeric header needs at least two tokens here; a single-token header would
                // fail on the second index.
                xName = initial[0];
                yName = initial[1];
            }

            var data = new List<List<ExtendedSample<IQualifiedDouble>>>();
            var line = string.Empty;
            while (line != null)
            {
                var buffer = new List<ExtendedSample<IQualifiedDouble>>();
                data.Add(buffer);
                if (firstIsData)
                {
                    buffer.Add(sample);
                    firstIsData = false;
                }

                while (true)
                {
                    line = this.reader.ReadLine();
                    if (string.IsNullOrEmpty(line))
                    {
                        break;
                    }

                    if (!ParseAsSampleWithoutStatus(line.Split(this.separator), ref sample))
                    {
                        return TrackReader.CreateTrack(xName, yName, data);
                    }

                    buffer.Add(sample);
                }
            }

            return TrackReader.CreateTrack(xName, yName, data);
        }

        /// <summary>
        /// Predicates separator in the file which has read for the first time.
        /// </summary>
        /// <param name="line">Matches separator of the line.</param>
        /// <returns>Matched.</returns>
        private static char PredicateSeparator(string line)
        {
            for (var i = 0; i < separators.Length; i++)
            {
                var separator = separators[i];
                if (line.IndexOf(separator) >= 0)
                {
                    return separator;
                }
            }

            // With no separator found, the line becomes a single token, which sends it down the
            // plain X and Y path.
            return '\t';
        }

        /// <summary>
        /// Parses the tokens to a sample.
        /// </summary>
        /// <param name="line">Tokens of a sample with validity qualifiers.</param>
        /// <param name="sample">Object to store the parsing result or <see langword="null"/>.</param>
        /// <returns><see langword="true"/> if parsing succeeded.</returns>
        private static bool ParseAsSampleWithStatus(string[] line, ref ExtendedSample<IQualifiedDouble> sample)
        {
            // Fewer than four tokens cannot hold two value and status pairs, so such a row is
            // rejected.
            if (line == null || line.Length < 1 + 3)
            {
                return false;
            }

            // An odd trailing token is dropped by the integer division: five tokens give two
            // values.
            var data = new IQualifiedDouble[line.Length / 2];
            for (var i = 0; i < line.Length / 2; i++)
            {
                // Only the value token must parse; the status text is passed on unchecked.
                var validity = line[i * 2 + 1];
                var parser = new Parser();
                double value;
                if (!parser.TryParse(line[i * 2], out value))
                {
                    return false;
                }

                data[i] = TrackReader.CreateQualifiedDouble(value, validity);
            }

            sample = new ExtendedSample<IQualifiedDouble>(data);
            return true;
        }

        /// <summary>
        /// Parses the tokens to a sample without validity qualifiers.
        /// </summary>
        /// <param name="line">Tokens of a sample.</param>
        /// <param name="sample">Object to store the parsing result or <see langword="null"/>.</param>
        /// <returns><see langword="true"/> if parsing succeeded.</returns>
        private static bool ParseAsSampleWithoutStatus(string[] line, ref ExtendedSample<IQualifiedDouble> sample)
        {
            // Columns beyond the first two are ignored.
            if (line == null || line.Length < 2)
            {
                return false;
            }

            var parser = new Parser();
            double x, y;
            if (!parser.TryParse(line[0], out x) || !parser.TryParse(line[1], out y))
            {
                return false;
            }

            sample = new ExtendedSample<IQualifiedDouble>(
                new FullScaleQualifiedDouble(x),
                new FullScaleQualifiedDouble(y));
            return true;
        }

        /// <summary>
        /// Parses the formatted string to a value.
        /// </summary>
        private class Parser
        {
            /// <summary>
            /// Parses the value.
            /// </summary>
            private Parsing parsing;

            /// <summary>
            /// Initializes a new instance of the Parser class.
            /// </summary>
            public Parser()
            {
                // A new parser always starts with the invariant culture, so each row gets a fresh
                // chance at the locale-independent format.
                this.parsing = ParseInDefaultFormat;
            }

            /// <summary>
            /// Attempts to parse.
            /// </summary>
            /// <param name="formatted">Will parse this.</param>
            /// <param name="value">Stores the parsing result if succeeded.</param>
            /// <returns><see langword="true"/> if succeeded.</returns>
            public bool TryParse(string formatted, out double value)
            {
                // Once the invariant culture fails, the parser switches to the current culture for
                // every later token and never switches back, so one instance follows the format of
                // the first value that needed it.
                return this.parsing(formatted, out value)
                    || (this.parsing = ParseInUserFormat)(formatted, out value);
            }

            /// <summary>
            /// Parses the value.
            /// </summary>
            /// <param name="formatted">Will parse this.</param>
            /// <param name="value">Stores the parsing result if succeeded.</param>
            /// <returns><see langword="true"/> if succeeded.</returns>
            private static bool ParseInDefaultFormat(string formatted, out double value)
            {
                return double.TryParse(formatted, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            }

            /// <summary>
            /// Parses the value.
            /// </summary>
            /// <param name="formatted">Will parse this.</param>
            /// <param name="value">Stores the parsing result if succeeded.</param>
            /// <returns><see langword="true"/> if succeeded.</returns>
            private static bool ParseInUserFormat(string formatted, out double value)
            {
                return double.TryParse(formatted, out value);
            }

            /// <summary>
            /// Prototype of the routine to parse the value.
            /// </summary>
            /// <param name="formatted">Will parse this.</param>
            /// <param name="value">Stores the parsing result if succeeded.</param>
            /// <returns><see langword="true"/> if succeeded.</returns>
            private delegate bool Parsing(string formatted, out double value);
        }
    }
}
