using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.Test.Operation.TracerTest;
using Xunit;

using Track = System.Collections.Generic.KeyValuePair<
    Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.TraceTrackKey,
    Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.ExtendedSample<Agilent.B1500.DataModels.IQualifiedDouble>[][]>;

public class TrackFileTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "track-tests-" + Guid.NewGuid().ToString("N"));

    public TrackFileTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    // A working track of two traces (two secondary steps): voltage, current and time columns,
    // one current in compliance.
    private static Track WorkingTrack(double step)
    {
        var key = new TraceTrackKey();
        key.Keys.Add("V1 (V)");
        key.Keys.Add("I1 (A)");
        key.Keys.Add("Time (s)");
        return new Track(key, new[]
        {
            new[] { Row(0, 0, 1e-3), Row(0.5, 1.5e-3 * step, 2e-3) },
            new[] { Row(0, -2.5e-9, 3e-3), Row(0.5, 100e-3 * step, 4e-3, "C") },
        });
    }

    private static ExtendedSample<IQualifiedDouble> Row(double v, double i, double t, string status = "")
    {
        IValidityQualifier validity = status.Length == 0 ? (IValidityQualifier)new ValidValidityQualifier() : new InvalidValidityQualifier(status);
        return new ExtendedSample<IQualifiedDouble>(new IQualifiedDouble[]
        {
            new QualifiedDouble(v), new QualifiedDouble(i, int.MaxValue, 0, validity), new QualifiedDouble(t),
        });
    }

    private static void AssertSameTrack(Track expected, Track actual)
    {
        Assert.Equal(expected.Key.Keys, actual.Key.Keys);
        Assert.Equal(Flatten(expected), Flatten(actual));
    }

    private static IEnumerable<string> Flatten(Track track)
    {
        return track.Value.Select(trace => string.Join("; ", trace.Select(sample =>
            string.Join(" ", sample.Data.Select(x => x.Value.ToString("R") + "/" + x.Validity.Valid + "/" + x.Validity.Description)))));
    }

    [Theory]
    [InlineData("track.csv", "V1 (V),Status( V1 (V) ),I1 (A)")]
    [InlineData("track.txt", "V1 (V)\tStatus( V1 (V) )\tI1 (A)")]
    [InlineData("track.xml", "<?xml")]
    public void StoredTrackLoadsBackWithTheSameKeysAndValues(string name, string start)
    {
        string path = Path.Combine(folder, name);
        Track track = WorkingTrack(1);

        TrackIO.StoreTo(path, track);

        Assert.StartsWith(start, File.ReadAllText(path));
        AssertSameTrack(track, TrackIO.LoadFrom(path));
    }

    [Fact]
    public void TrackListLoadsBackEveryTrackInOrder()
    {
        string path = Path.Combine(folder, "list.dat");
        Track[] tracks = { WorkingTrack(1), WorkingTrack(2) };
        using (var writer = new TrackListWriter(path))
        {
            foreach (Track track in tracks)
            {
                writer.Write(track);
            }
        }

        var read = new List<Track>();
        using (var reader = new TrackListReader(path))
        {
            var track = new Track();
            while (reader.Read(ref track))
            {
                read.Add(track);
            }
        }

        Assert.Equal(tracks.Length, read.Count);
        for (int i = 0; i < tracks.Length; i++)
        {
            AssertSameTrack(tracks[i], read[i]);
        }
    }

    [Fact]
    public void CsvReadingStopsAtTheFirstRowThatDoesNotParse()
    {
        string path = Path.Combine(folder, "broken.csv");
        File.WriteAllText(path,
            "V1 (V),Status( V1 (V) ),I1 (A),Status( I1 (A) )\n" +
            "1.0E-001,,2.0E-003,\n" +
            "0.2 V,,3.0E-003,\n" +
            "3.0E-001,,4.0E-003,\n");

        Track track = TrackIO.LoadFrom(path);

        Assert.Equal(new[] { "V1 (V)", "I1 (A)" }, track.Key.Keys);
        Assert.Equal(new[] { "0.1/True/ 0.002/True/" }, Flatten(track));
    }

    [Fact]
    public void CsvWithoutAHeaderKeepsItsFirstRowAndAnEmptyFileGivesAnEmptyTrack()
    {
        string path = Path.Combine(folder, "plain.csv");
        File.WriteAllText(path, "1.0,2.0\n3.0,4.0\n");

        Track track = TrackIO.LoadFrom(path);

        Assert.Equal(new[] { "X", "Y" }, track.Key.Keys);
        Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0 }, track.Value.SelectMany(trace => trace).SelectMany(sample => sample.Data).Select(x => x.Value));

        File.WriteAllText(path, "");
        Assert.Empty(TrackIO.LoadFrom(path).Value.SelectMany(trace => trace));
    }
}
