/*
 * Names the elements, attributes, type values and namespace that XmlssTrackReader and
 * XmlssTrackWriter share for the spreadsheet layout.
 */
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public static class XmlssTrackTraits
    {
        public static class Attribute
        {
            /// <summary>
            /// Ss pairs the ss prefix with the spreadsheet namespace URI. Xmlns pairs xmlns with
            /// the same URI, which the writer uses as Workbook's default namespace.
            /// </summary>
            public static readonly KeyValuePair<string, string> Ss = new KeyValuePair<string, string>("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            public static readonly KeyValuePair<string, string> Xmlns = new KeyValuePair<string, string>("xmlns", "urn:schemas-microsoft-com:office:spreadsheet");

            public const string SsNameKey = "Name";

            public const string SsTypeKey = "Type";
            public const string SsTypeString = "String";
            public const string SsTypeNumber = "Number";
        }

        public static class Element
        {
            public const string Workbook = "Workbook";
            public const string Worksheet = "Worksheet";
            public const string Table = "Table";
            public const string Row = "Row";
            public const string Cell = "Cell";
            public const string Data = "Data";
        }
    }
}
