/*
 * Picks a track file format from the path's extension and reads or writes one track, a key plus
 * arrays of samples, in that format. Both methods throw for a null path before looking at the
 * extension. Each opens the file, hands the stream to a format-specific reader or writer inside a
 * using block, and disposes it before returning.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System.Collections.Generic;
    using System.IO;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    // Provides the IO of TraceTracker.
    public static class TrackIO
    {
        // TrackIO class

        // Reads track from the file.
        public static KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> LoadFrom(
            string path
            )
        {
            // The string switch is an exact, case-sensitive match, so '.CSV', '.XML' or a path
            // with no extension all fall to the CSV reader.
            switch (Path.GetExtension(Typesafe.ThrowForNull(path)))
            {
                case ".csv":
                case ".txt":
                default:
                    using (CsvTrackReader reader = new CsvTrackReader(File.OpenRead(path)))
                    {
                        return reader.Read();
                    }
                // Only an exact '.xml' extension selects XmlssTrackReader.
                case ".xml":
                    using (TrackReader reader = new XmlssTrackReader(File.OpenRead(path)))
                    {
                        return reader.Read();
                    }
            }
        }

        // Writes track to the file.
        public static void StoreTo(
            string path,
            KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> track
            )
        {
            // FileMode.Create replaces any existing file. '.csv' gets comma separators, while
            // '.txt' and every other extension, including none, get tab separators.
            switch (Path.GetExtension(Typesafe.ThrowForNull(path)))
            {
                case ".csv":
                    using (TrackWriter writer = new CsvTrackWriter(File.Open(path, FileMode.Create, FileAccess.Write), ','))
                    {
                        writer.Write(track);
                    }
                    break;
                case ".txt":
                default:
                    using (TrackWriter writer = new CsvTrackWriter(File.Open(path, FileMode.Create, FileAccess.Write), '\t'))
                    {
                        writer.Write(track);
                    }
                    break;
                case ".xml":
                    using (TrackWriter writer = new XmlssTrackWriter(File.Open(path, FileMode.Create, FileAccess.Write)))
                    {
                        writer.Write(track);
                    }
                    break;
            }
        }
    }
}
