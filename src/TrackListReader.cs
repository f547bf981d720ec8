namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    /// <summary>
    /// Reads tracks one by one from a gzip-compressed file in which each track is stored as a
    /// serialized byte array holding spreadsheet XML.
    /// </summary>
    public sealed class TrackListReader : System.IDisposable
    {
        // TrackListReader class

        private readonly Stream stream;

        // Constructs an instance of TrackListReader class by specifying arguments.
        public TrackListReader(
            string path
            ) : this(File.OpenRead(Typesafe.ThrowForNull(path)))
        {
            // Does nothing.
        }

        // Constructs an instance of TrackListReader class by specifying arguments.
        public TrackListReader(
            Stream stream)
        {
            // The GZipStream owns the given stream; closing it also closes the file.
            this.stream = new GZipStream(Typesafe.ThrowForNull(stream), CompressionMode.Decompress);
        }

        // Releases the unmanaged resources that are used by the component and optionally released the managed resources.
        private void Dispose(
            bool disposing
            )
        {
            if (disposing)
            {
                // No finalizer exists, so the file stays open until Dispose is called.
                this.stream.Close();
            }
        }

        // Releases the resources that are used by the class. 
        public void Dispose()
        {
            this.Dispose(true);
        }

        // Reads a track-list from the stream.
        public bool Read(
            ref KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track
            )
        {
            // Each call consumes one record, so repeated calls walk the list in the order it was
            // written.
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new NoTypeBinder();
                // BinaryFormatter reports end of stream as SerializationException, so Read returns
                // false once the list is exhausted.
                byte[] buffer = (byte[])formatter.Deserialize(this.stream);
                using (MemoryStream data = new MemoryStream(buffer))
                using (TrackReader reader = new XmlssTrackReader(data))
                {
                    // track is assigned only on success; on false it keeps the caller's value.
                    // Exceptions other than SerializationException propagate.
                    track = reader.Read();
                }
            }
            catch (SerializationException)
            {
                return false;
            }
            return true;
        }

        // Rejects every non-primitive type so that only the stored byte array can be read.
        private sealed class NoTypeBinder : SerializationBinder
        {
            public override System.Type BindToType(
                string assemblyName,
                string typeName)
            {
                throw new SerializationException();
            }
        }
    }
}
