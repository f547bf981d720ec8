/*
 * Writes one track as an XML Spreadsheet workbook: a Workbook whose default namespace is the
 * spreadsheet URI, with an ss prefix bound to it, holding one Worksheet named from the key and one
 * Table. WriteTrack first writes a header Row from the key. Then, for each row of samples, it
 * writes one Row per sample through WriteSample, followed by an empty Row as a separator. Numbers
 * go through Format before writing. The result is the layout XmlssTrackReader parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public sealed class XmlssTrackWriter : TrackWriter
    {
        /// <summary>
        /// Created with CloseOutput set, so closing it in Dispose also closes the caller's stream.
        /// </summary>
        private readonly XmlWriter writer;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlssTrackWriter"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public XmlssTrackWriter(System.IO.Stream stream)
        {
            this.writer = XmlWriter.Create(Typesafe.ThrowForNull(stream), new XmlWriterSettings { CloseOutput = true });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.writer.Close();
            }
        }

        protected override void WriteTrack(KeyValuePair<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey, Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][]> track)
        {
            Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey key = track.Key;
            Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][] values = track.Value;

            // A null sample array writes nothing, not even an empty Workbook.
            if (values == null)
            {
                return;
            }

            this.writer.WriteStartElement(XmlssTrackTraits.Element.Workbook, XmlssTrackTraits.Attribute.Xmlns.Value);
            this.writer.WriteAttributeString(XmlssTrackTraits.Attribute.Xmlns.Key, XmlssTrackTraits.Attribute.Ss.Key, null, XmlssTrackTraits.Attribute.Ss.Value);
            this.writer.WriteStartElement(XmlssTrackTraits.Element.Worksheet);
            // The sheet name is the key as formatted by TraceTitleFormatter.
            this.writer.WriteAttributeString(XmlssTrackTraits.Attribute.Ss.Key, XmlssTrackTraits.Attribute.SsNameKey, null, TraceTitleFormatter.Format(key));
            this.writer.WriteStartElement(XmlssTrackTraits.Element.Table);

            WriteHeader(this.writer, key);

            for (int i = 0; i < values.Length; i++)
            {
                Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<Agilent.B1500.DataModels.IQualifiedDouble>[] row = values[i];
                // A null row is skipped together with its empty Row marker, so when read back it
                // does not form a row list of its own.
                if (row != null)
                {
                    for (int j = 0; j < row.Length; j++)
                    {
                        Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<Agilent.B1500.DataModels.IQualifiedDouble> sample = row[j];
                        WriteSample(this.writer, sample);
                    }

                    // This empty Row closes one row of samples, and the reader starts a new row
                    // list on it. For two rows of three samples, the Table holds the header, three
                    // Rows, an empty Row, three Rows and an empty Row.
                    this.writer.WriteStartElement(XmlssTrackTraits.Element.Row);
                    this.writer.WriteEndElement();
                }
            }

            // Closes Table, Worksheet and Workbook in that order.
            this.writer.WriteEndElement();
            this.writer.WriteEndElement();
            this.writer.WriteEndElement();
        }

        /// <summary>
        /// Each key name gives two String cells, the name and "Status( name )". Key "Id" gives "Id"
        /// and "Status( Id )", and the reader keeps only the first cell of each pair.
        /// </summary>
        private static void WriteHeader(XmlWriter writer, Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey key)
        {
            writer.WriteStartElement(XmlssTrackTraits.Element.Row);
            for (int i = 0; i < key.Keys.Count; i++)
            {
                // data key
                writer.WriteStartElement(XmlssTrackTraits.Element.Cell);
                writer.WriteStartElement(XmlssTrackTraits.Element.Data);
                writer.WriteAttributeString(XmlssTrackTraits.Attribute.Ss.Key, XmlssTrackTraits.Attribute.SsTypeKey, null, XmlssTrackTraits.Attribute.SsTypeString);
                writer.WriteValue(key.Keys[i]);
                writer.WriteEndElement();
                writer.WriteEndElement();

                // status key
                writer.WriteStartElement(XmlssTrackTraits.Element.Cell);
                writer.WriteStartElement(XmlssTrackTraits.Element.Data);
                writer.WriteAttributeString(XmlssTrackTraits.Attribute.Ss.Key, XmlssTrackTraits.Attribute.SsTypeKey, null, XmlssTrackTraits.Attribute.SsTypeString);
                writer.WriteValue(string.Concat("Status( ", key.Keys[i], " )"));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one Row per sample, with a Number cell and then a String cell for each qualified
        /// value, matching the even/odd cell order the reader expects.
        /// </summary>
        private static void WriteSample(XmlWriter writer, Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<Agilent.B1500.DataModels.IQualifiedDouble> sample)
        {
            writer.WriteStartElement(XmlssTrackTraits.Element.Row);
            for (int i = 0; i < sample.Data.Length; i++)
            {
                // data
                writer.WriteStartElement(XmlssTrackTraits.Element.Cell);
                writer.WriteStartElement(XmlssTrackTraits.Element.Data);
                writer.WriteAttributeString(XmlssTrackTraits.Attribute.Ss.Key, XmlssTrackTraits.Attribute.SsTypeKey, null, XmlssTrackTraits.Attribute.SsTypeNumber);

                writer.WriteValue(Format(sample.Data[i].Value));
                writer.WriteEndElement();
                writer.WriteEndElement();

                // status
                writer.WriteStartElement(XmlssTrackTraits.Element.Cell);
                writer.WriteStartElement(XmlssTrackTraits.Element.Data);
                writer.WriteAttributeString(XmlssTrackTraits.Attribute.Ss.Key, XmlssTrackTraits.Attribute.SsTypeKey, null, XmlssTrackTraits.Attribute.SsTypeString);

                writer.WriteValue(sample.Data[i].Validity.Description);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        private static string Format(double value)
        {
            // Values that fail InRange are written as empty cell content. Other values use the
            // invariant "E" format, so 1.5 becomes 1.500000E+000 whatever the current culture.
            if (!InRange(value))
            {
                return string.Empty;
            }

            return value.ToString("E", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static bool InRange(double value)
        {
            // Both comparisons are strict, so double.MinValue, double.MaxValue, both infinities
            // and NaN all fail.
            return value > double.MinValue && value < double.MaxValue;
        }
    }
}
