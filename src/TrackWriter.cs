namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    /// <summary>
    /// Provides ability to write track.
    /// </summary>
    public abstract class TrackWriter : IDisposable
    {
        /// <summary>
        /// Clears the resources.
        /// </summary>
        /// <param name="disposing">Whether is clearing managed objects.</param>
        protected abstract void Dispose(bool disposing);

        /// <summary>
        /// Writes the track.
        /// </summary>
        /// <param name="track">Will write this.</param>
        protected abstract void WriteTrack(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track);

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Subclasses release their writer here; no finalizer exists, so callers must dispose
            // explicitly to flush output.
            this.Dispose(true);
        }

        /// <summary>
        /// Writes the track.
        /// </summary>
        /// <param name="track">Will write this.</param>
        public void Write(KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track)
        {
            // Callers write through this public method while each format supplies its own
            // WriteTrack.
            this.WriteTrack(track);
        }
    }
}
