namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.Serialization.Formatters.Binary;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    /// <summary>
    /// Writes tracks as a gzip-compressed sequence of serialized byte arrays, each holding one
    /// track as spreadsheet XML.
    /// </summary>
    public sealed class TrackListWriter : System.IDisposable
    {
        // TrackListWriter class

        private readonly Stream stream;

        // Constructs an instance of TrackListWriter class by specifying arguments.
        public TrackListWriter(
            string path
            ) : this(File.Open(Typesafe.ThrowForNull(path), FileMode.Create, FileAccess.Write))
        {
            // Does nothing.
        }

        // Constructs an instance of TrackListWriter class by specifying arguments.
        public TrackListWriter(
            Stream stream)
        {
            // The GZipStream owns the given stream; closing it also closes the file.
            this.stream = new GZipStream(Typesafe.ThrowForNull(stream), CompressionMode.Compress);
        }

        // Releases the unmanaged resources that are used by the component and optionally released the managed resources.
        private void Dispose(
            bool disposing
            )
        {
            if (disposing)
            {
                // Closing the GZipStream writes its final block. A writer that is never disposed
                // leaves an incomplete file.
                this.stream.Close();
            }
        }

        // Releases the resources that are used by the class. 
        public void Dispose()
        {
            this.Dispose(true);
        }

        // Writes a track-list to the stream
        public void Write(
            KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track
            )
        {
            using (MemoryStream data = new MemoryStream())
            {
                // The XML writer is disposed before ToArray, so its output is complete in the
                // buffer.
                using (TrackWriter writer = new XmlssTrackWriter(data))
                {
                    writer.Write(track);
                }
                BinaryFormatter formatter = new BinaryFormatter();
                // Each call appends one record, and TrackListReader.Read returns exactly one of
                // them.
                formatter.Serialize(this.stream, data.ToArray());
            }
        }
    }
}
