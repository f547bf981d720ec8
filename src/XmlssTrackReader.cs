/*
 * Reads one track back from an XML Spreadsheet stream laid out the way XmlssTrackWriter writes it.
 * ReadTrack hands off to ReadDataAndStatus, which makes two passes over the same forward-only
 * XmlReader. The first pass reads the first non-empty Row as the header and fills the track key.
 * The second pass turns each later non-empty Row into one sample and starts a new row list at each
 * empty Row. Cells come in value/status pairs throughout, and the key and row lists finally go to
 * CreateTrack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public sealed class XmlssTrackReader : TrackReader
    {
        /// <summary>
        /// Created with CloseInput set, so closing it in Dispose also closes the caller's stream.
        /// </summary>
        private readonly XmlReader reader;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlssTrackReader"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public XmlssTrackReader(System.IO.Stream stream)
        {
            reader = XmlReader.Create(Typesafe.ThrowForNull(stream), new XmlReaderSettings { CloseInput = true });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.reader.Close();
            }
        }

        protected override KeyValuePair<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey, Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][]> ReadTrack()
        {
            return this.ReadDataAndStatus();
        }

        private KeyValuePair<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey, Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][]> ReadDataAndStatus()
        {
            Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey key = new Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey();
            List<List<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>>> rows = new List<List<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>>>();
            List<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>> currentRow = new List<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>>();
            // rows holds one list from the start, so samples read before any empty Row still have
            // a row list to go into.
            rows.Add(currentRow);

            while (this.reader.Read())
            {
                // Empty Rows before the header are passed over. The first non-empty Row is taken
                // as the header, and the break leaves this loop so the second loop carries on from
                // the node after it.
                if (this.reader.IsStartElement(XmlssTrackTraits.Element.Row) && !this.reader.IsEmptyElement)
                {
                    int i = 0;
                    
                    string key1 = null;
                    string key2 = null;

                    // Steps from the Row start tag onto its first child so IsStartElement can test
                    // for Cell. Each Parse call consumes one whole Cell and leaves the reader on
                    // the next sibling.
                    this.reader.Read();
                    while (this.reader.IsStartElement(Agilent.B1500.Test.Operation.TracerTest.XmlssTrackTraits.Element.Cell))
                    {
                        // Header cells alternate between a name and its status label, and each
                        // completed pair adds only the even cell's text to key.Keys. Cells "V" and
                        // "Status( V )" add just "V".
                        if (i % 2 == 0)
                        {
                            ParseCellDataAsString(this.reader, ref key1);
                        }
                        else
                        {
                            ParseCellDataAsString(this.reader, ref key2);
                            key.Keys.Add(key1);
                        }

                        i++;
                    }

                    break;
                }
            }

            while (this.reader.Read())
            {
                if (this.reader.IsStartElement(XmlssTrackTraits.Element.Row))
                {
                    // An empty Row ends one row of samples, and later samples go into the freshly
                    // added list.
                    if (this.reader.IsEmptyElement)
                    {
                        currentRow = new List<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>>();
                        rows.Add(currentRow);
                    }
                    else
                    {
                        int i = 0;

                        double data = double.NaN;
                        string status = string.Empty;
                        List<Agilent.B1500.DataModels.IQualifiedDouble> samples = new List<Agilent.B1500.DataModels.IQualifiedDouble>();

                        this.reader.Read();
                        while (this.reader.IsStartElement(Agilent.B1500.Test.Operation.TracerTest.XmlssTrackTraits.Element.Cell))
                        {
                            // Even cells carry the number and odd cells its status. A qualified
                            // value is created only when the status cell is reached, so an
                            // unpaired last cell adds nothing, and data or status not reassigned
                            // keep the earlier pair's value.
                            if (i % 2 == 0)
                            {
                                ParseCellDataAsDouble(this.reader, ref data);
                            }
                            else
                            {
                                ParseCellDataAsString(this.reader, ref status);
                                samples.Add(CreateQualifiedDouble(data, status));
                            }

                            i++;
                        }

                        // All pairs of one XML Row become one ExtendedSample in the current row
                        // list.
                        currentRow.Add(new Methods.TracerTest.ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>(samples.ToArray()));
                    }
                }
            }

            return CreateTrack(key, rows);
        }

        /// <summary>
        /// Consumes one Cell/Data pair and leaves the reader after the closing Cell tag. value is
        /// assigned only when GetAttribute for ss:Type in the spreadsheet namespace does not return
        /// the String type; otherwise the caller's value stays as it was.
        /// </summary>
        private static void ParseCellDataAsString(XmlReader reader, ref string value)
        {
            reader.ReadStartElement(XmlssTrackTraits.Element.Cell);
            reader.ReadStartElement(XmlssTrackTraits.Element.Data);
            if (reader.GetAttribute(XmlssTrackTraits.Attribute.SsTypeKey, XmlssTrackTraits.Attribute.Ss.Value) != XmlssTrackTraits.Attribute.SsTypeString)
            {
                value = reader.ReadContentAsString();
            }
            reader.ReadEndElement();
            reader.ReadEndElement();
        }

        private static void ParseCellDataAsDouble(XmlReader reader, ref double value)
        {
            reader.ReadStartElement(XmlssTrackTraits.Element.Cell);
            reader.ReadStartElement(XmlssTrackTraits.Element.Data);
            // Same cell walk as ParseCellDataAsString, tested against the Number type.
            if (reader.GetAttribute(XmlssTrackTraits.Attribute.SsTypeKey, XmlssTrackTraits.Attribute.Ss.Value) != XmlssTrackTraits.Attribute.SsTypeNumber)
            {
                try
                {
                    // Conversion failures of the three caught kinds become NaN, so one unreadable
                    // cell does not stop reading the track.
                    value = reader.ReadContentAsDouble();
                }
                catch (XmlException)
                {
                    value = double.NaN;
                }
                catch (InvalidCastException)
                {
                    value = double.NaN;
                }
                catch (FormatException)
                {
                    value = double.NaN;
                }
            }

            reader.ReadEndElement();
            reader.ReadEndElement();
        }
    }
}
