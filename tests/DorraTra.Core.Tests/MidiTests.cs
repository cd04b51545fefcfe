/*
 * Exercises MIDI both ways. Arrangements written by MidiWriter are read back through MidiReader,
 * and a generated file imports into a song. Each test gets its own temporary folder, deleted with
 * its contents when the test is disposed. The track helpers build notes as off and on events at
 * absolute ticks, and ToTrackChunk orders them by time.
 */
using DorraTra.Core.Arrangement;
using DorraTra.Core.Import;
using DorraTra.Core.Midi;
using DorraTra.Core.Model;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;

namespace DorraTra.Core.Tests;

public sealed class MidiTests : IDisposable
{
    /// <summary>
    /// Each test instance gets a fresh folder, so written files never clash between tests.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory("dorratra-midi").FullName;

    public void Dispose() => Directory.Delete(_dir, true);

    private static TimedEvent On(int channel, int note, int velocity, long tick) =>
        new(new NoteOnEvent((SevenBitNumber)note, (SevenBitNumber)velocity) { Channel = (FourBitNumber)channel }, tick);

    private static TimedEvent Off(int channel, int note, long tick) =>
        new(new NoteOffEvent((SevenBitNumber)note, (SevenBitNumber)0) { Channel = (FourBitNumber)channel }, tick);

    /// <summary>
    /// The name and program sit at tick 0. Each note's off is listed before its on, and
    /// ToTrackChunk orders events by time keeping that order on ties, so a note ending where the
    /// same pitch starts is closed first.
    /// </summary>
    private static TrackChunk Track(string name, int channel, int program, IEnumerable<(int Note, long Start, long Length)> notes) =>
        new TimedEvent[] { new(new SequenceTrackNameEvent(name), 0), new(new ProgramChangeEvent((SevenBitNumber)program) { Channel = (FourBitNumber)channel }, 0) }
            .Concat(notes.SelectMany(n => new[] { Off(channel, n.Note, n.Start + n.Length), On(channel, n.Note, 96, n.Start) }))
            .ToTrackChunk();

    /// <summary>Eight bars at 96 ticks a quarter: drums, a bass line and a piano on C–Am–F–G twice, at 100 bpm, with a marker.</summary>
    internal static string MakeSong(string dir)
    {
        // 96 ticks per quarter, so one 4/4 bar is 384 ticks.
        const int q = 96, bar = 4 * q;
        int[][] chords = [[60, 64, 67], [57, 60, 64], [53, 57, 60], [55, 59, 62]];
        int[] roots = [36, 33, 29, 31];
        var bars = Enumerable.Range(0, 8).ToList();
        // 600,000 microseconds per quarter is 100 quarters a minute, the tempo the import test
        // expects back.
        var tempo = new TimedEvent[] { new(new SetTempoEvent(600_000), 0), new(new MarkerEvent("verse"), 0) }.ToTrackChunk();
        // Drums on channel 9: kick 36 on beats 1 and 3, snare 38 on beats 2 and 4, and closed hat
        // 42 on every eighth (every 48 ticks). Each hit is 24 ticks long.
        var drums = Track("Kit", 9, 0, bars.SelectMany(b => new[] { (36, 0L), (38, q), (36, 2L * q), (38, 3L * q) }
            .Concat(Enumerable.Range(0, 8).Select(e => (42, e * q / 2L)))
            .Select(h => (h.Item1, b * (long)bar + h.Item2, 24L))));
        // Bass plays the root, then the fifth (root + 7) half a bar later. Each note is 182 ticks
        // (2 × 96 − 10), so the notes never touch; eight bars give 16 notes.
        var bass = Track("Bass", 0, 33, bars.SelectMany(b => new[] { (roots[b % 4], b * (long)bar, 2L * q - 10), (roots[b % 4] + 7, b * (long)bar + 2 * q, 2L * q - 10) }));
        // Whole-bar triads 374 ticks long, cycling C, Am, F, G over the eight bars.
        var piano = Track("Piano", 1, 0, bars.SelectMany(b => chords[b % 4].Select(n => (n, b * (long)bar, bar - 10L))));
        var path = Path.Combine(dir, "song.mid");
        new MidiFile(tempo, drums, bass, piano) { TimeDivision = new TicksPerQuarterNoteTimeDivision(q) }.Write(path);
        return path;
    }

    [Fact]
    public void An_arrangement_written_as_MIDI_reads_back_with_its_notes_tempo_and_meter()
    {
        // A 6/8 song with a fill marked on bar 3.
        var song = ArrangerTests.SongOf("6/8", BuiltInStyles.DefaultFor("6/8").Id,
            new Section { Chords = "| C | Am | F | G |", Fills = "3:1" });
        song.Tempo = 80;
        var arrangement = ArrangerTests.Arrange(song);
        var path = Path.Combine(_dir, "out.mid");

        MidiWriter.Build(arrangement, "Round trip").Write(path, overwriteFile: true);
        var midi = MidiReader.Read(path);

        // A 6/8 song at 80 comes back as 120 quarter-note bpm, 80 × 1.5 for the dotted quarter,
        // checked to three decimal places.
        Assert.Equal(120, midi.QuarterBpm, 3);
        Assert.Equal((6, 8), (midi.Numerator, midi.Denominator));
        foreach (var part in new[] { Part.Drums, Part.Bass, Part.Keys, Part.Pad })
        {
            // Each part must be on exactly one track, on its fixed channel, with the same notes
            // once both sides are sorted.
            var track = Assert.Single(midi.Tracks, t => t.Channel == MidiWriter.Channels[part]);
            Assert.Equal(arrangement.Notes.Where(n => n.Part == part).Select(n => (n.Note, n.StartTick, n.LengthTicks)).Order(),
                track.Notes.Select(n => (n.Note, n.Start, n.Length)).Order());
        }
        // Without custom part names, the track is named by the part itself.
        Assert.Equal(9, midi.Tracks.Single(t => t.Name == "Drums").Channel);
        Assert.Equal(TrackRole.Drums, midi.Tracks.Single(t => t.Name == "Drums").Role);
        Assert.Equal(BuiltInStyles.DefaultFor("6/8").BassProgram, midi.Tracks.Single(t => t.Name == "Bass").Program);
    }

    [Fact]
    public void An_exported_file_starts_each_part_at_its_mixer_volume()
    {
        // A two-bar song is enough to produce tracks for the bass and drum parts.
        var arrangement = ArrangerTests.Arrange(ArrangerTests.SongOf("4/4", "pop", new Section { Chords = "| C | G |" }));
        var mix = new Mix();
        mix.Volumes[Part.Bass] = 40;
        var path = Path.Combine(_dir, "mixed.mid");

        MidiWriter.Build(arrangement, "Mixed", mix).Write(path, overwriteFile: true);
        using var stream = File.OpenRead(path);
        // Collects every volume controller (7), keyed by channel. ToDictionary throws on a
        // repeated channel, so this also checks one volume event per track.
        var volumes = MidiFile.Read(stream).GetTrackChunks().SelectMany(t => t.GetTimedEvents())
            .Where(e => e.Event is ControlChangeEvent c && c.ControlNumber == 7)
            .ToDictionary(e => (int)((ControlChangeEvent)e.Event).Channel, e => (e.Time, (int)((ControlChangeEvent)e.Event).ControlValue));

        // The bass takes the 40 set in the mix, at tick 0.
        Assert.Equal((0L, 40), volumes[MidiWriter.Channels[Part.Bass]]);
        // The drums were never set, so they get the default of 100.
        Assert.Equal((0L, 100), volumes[MidiWriter.Channels[Part.Drums]]);
    }

    [Fact]
    public void A_MIDI_file_imports_into_a_song_with_chords_key_clips_and_a_style_match()
    {
        var midi = MidiReader.Read(MakeSong(_dir));

        // matchDrums: true lets the drum clip choose the song's style, checked below through
        // StyleFromDrums and StyleId.
        var result = SongImporter.Build(midi, "pop", "Imported", matchDrums: true);

        var song = result.Song;
        Assert.Equal(100, song.Tempo);
        Assert.Equal("C major", result.Key.Name);
        var section = Assert.Single(song.Sections);
        Assert.Equal("Verse", section.Name);
        // Eight bars of chords come back as two lines of four.
        Assert.Equal("| C | Am | F | G |\n| C | Am | F | G |", section.Chords);
        // The piano track imports as the Keys part, so there are three clips and no Pad clip.
        Assert.Equal([Part.Drums, Part.Bass, Part.Keys], section.Clips.Select(c => c.Part).Order());
        // Eight bars of root and fifth give 16 bass notes.
        Assert.Equal(16, section.Clips.Single(c => c.Part == Part.Bass).Notes.Count);
        Assert.Equal(33, section.Clips.Single(c => c.Part == Part.Bass).Program);
        Assert.NotEmpty(result.StyleMatches);
        Assert.True(result.StyleFromDrums);
        Assert.Equal(result.StyleMatches[0].Style.Id, song.StyleId);
        var arrangement = ArrangerTests.Arrange(song);
        Assert.Empty(arrangement.Errors);
        Assert.Equal(8, arrangement.Bars.Count);
        // Pad has no clip, so it is still generated, while the three clips each leave an imported
        // span.
        Assert.Contains(arrangement.Notes, n => n.Part == Part.Pad);
        Assert.Equal(3, arrangement.ImportedSpans.Count);
    }

    [Fact]
    public void A_file_that_is_not_MIDI_is_refused_as_invalid_data()
    {
        var path = Path.Combine(_dir, "notes.mid");
        // Plain text saved under a .mid name.
        File.WriteAllText(path, "These are not the notes you are looking for.");

        var error = Assert.Throws<InvalidDataException>(() => MidiReader.Read(path));
        Assert.StartsWith("That doesn't look like a MIDI file", error.Message);
    }
}
