using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// Names the columns of a track and tells when it was measured and how it is shown as a
    /// reference.
    /// </summary>
    public class TraceTrackKey
    {
        private readonly List<string> keys;
        private readonly DateTime timeStamp;
        private readonly bool exposing;
        private readonly bool inverting;

        /// <summary>
        /// A key without column names; the reader adds them to Keys.
        /// </summary>
        public TraceTrackKey()
        {
            this.keys = new List<string>();
            this.timeStamp = DateTime.Now;
        }

        /// <summary>
        /// A key of two columns named X and Y of the datum.
        /// </summary>
        public TraceTrackKey(Sample<string, string> datum)
            : this()
        {
            this.keys.Add(datum.X);
            this.keys.Add(datum.Y);
        }

        /// <summary>
        /// A copy of the key with Exposing set to the given value; the names, the time stamp and
        /// Inverting stay those of the key.
        /// </summary>
        public TraceTrackKey(TraceTrackKey key, bool exposing)
        {
            this.keys = new List<string>(key.keys);
            this.timeStamp = key.timeStamp;
            this.exposing = exposing;
            this.inverting = key.inverting;
        }

        /// <summary>
        /// A copy of the key with Exposing and Inverting set to the given values.
        /// </summary>
        public TraceTrackKey(TraceTrackKey key, bool exposing, bool inverting)
            : this(key, exposing)
        {
            this.inverting = inverting;
        }

        /// <summary>
        /// The column names in the order of ExtendedSample.Data.
        /// </summary>
        public IList<string> Keys
        {
            get { return keys; }
        }

        /// <summary>
        /// The names of the first two columns (X and Y); a missing name is empty.
        /// </summary>
        public Sample<string, string> Datum
        {
            get
            {
                return new Sample<string, string>(
                    keys.Count > 0 ? keys[0] : string.Empty,
                    keys.Count > 1 ? keys[1] : string.Empty);
            }
        }

        public DateTime TimeStamp
        {
            get { return timeStamp; }
        }

        /// <summary>
        /// True when the track is shown on the graph as a reference.
        /// </summary>
        public bool Exposing
        {
            get { return exposing; }
        }

        /// <summary>
        /// True when the track is shown with X and Y negated.
        /// </summary>
        public bool Inverting
        {
            get { return inverting; }
        }
    }
}
