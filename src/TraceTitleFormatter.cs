/*
 * Builds a trace title from X and Y labels with Y first, e.g. x "V1" and y "I1" give "I1 - V1";
 * the key overload takes both labels from the key's Datum.
 */
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class TraceTitleFormatter
    {
        public const string Formatting = "{1} - {0}";

        public static string Format(string x, string y)
        {
            return String.Format(Formatting, x, y);
        }

        public static string Format(TraceTrackKey key)
        {
            return String.Format(Formatting, key.Datum.X, key.Datum.Y);
        }
    }
}
