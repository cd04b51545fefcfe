/*
 * Drives the song-editing calls with indexes taken from a real arrangement, then re-arranges to
 * check that the edited song plays as expected.
 */
using DorraTra.Core.Arrangement;
using DorraTra.Core.Import;
using DorraTra.Core.Model;

namespace DorraTra.Core.Tests;

/// <summary>The library's edits as the main window makes them, from the bars of the current arrangement.</summary>
public sealed class WindowEditsTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("dorratra-window").FullName;

    public void Dispose() => Directory.Delete(_dir, true);

    [Fact]
    public void Dragging_the_boundary_between_two_passes_unrolls_the_repeat_and_moves_it()
    {
        var song = ArrangerTests.SongOf("4/4", "pop",
            new Section { Name = "Intro", Chords = "| C | G |" },
            new Section { Name = "Verse", Chords = "| Am | F |", Repeats = 2 });
        var bars = ArrangerTests.Arrange(song).Bars;
        // Bars 0-1 are the intro and bars 2-5 the two verse passes, so boundary 4 lies between
        // pass 0 and pass 1. A delta of -1 pulls it one bar earlier.
        const int boundary = 4, delta = -1;

        SectionEdit.MoveBoundary(song.Sections, bars[boundary - 1].SectionIndex, bars[boundary - 1].Pass,
            bars[boundary].SectionIndex, bars[boundary].Pass, delta, Meter.FourFour);

        // The repeat is unrolled into plain sections with one repeat each, yet the played bar
        // order is unchanged.
        Assert.Equal(["| C | G |", "| Am |", "| F | Am | F |"], song.Sections.Select(s => s.Chords));
        Assert.All(song.Sections, s => Assert.Equal(1, s.Repeats));
        Assert.Equal(["C", "G", "Am", "F", "Am", "F"], ArrangerTests.Arrange(song).Bars.Select(b => b.Display));
    }

    [Fact]
    public void A_track_dropped_on_a_lane_plays_from_the_bar_it_was_dropped_on()
    {
        var song = ArrangerTests.SongOf("4/4", "pop", new Section { Chords = "| C | Am | F | G |" });
        var arrangement = ArrangerTests.Arrange(song);
        var midi = MidiReader.Read(MidiTests.MakeSong(_dir));
        var bass = midi.Tracks.Single(t => t.Role == TrackRole.Bass);

        var past = SongImporter.PlaceInLane(song, arrangement, bass, Part.Bass, 1, midi.FileName);

        Assert.Equal(10, past);
        var clip = Assert.Single(song.Sections[0].Clips);
        // A 4/4 bar here is 1920 ticks, so dropping on bar 1 starts the clip at 1920, and it ends
        // where the four-bar section ends.
        Assert.Equal((Part.Bass, 1920L, 4 * 1920L, "song.mid · Bass"), (clip.Part, clip.Start, clip.End, clip.Name));
        var played = ArrangerTests.Arrange(song).Notes.Where(n => n.Part == Part.Bass).ToList();
        Assert.Equal(0, played.First().Note % 12);
        // From tick 1920 on, only the clip's six notes sound in the bass lane.
        Assert.Equal([36, 43, 33, 40, 29, 36], played.Where(n => n.StartTick >= 1920).Select(n => n.Note));
    }
}
