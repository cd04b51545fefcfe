/*
 * Arranges small songs end to end and checks the result bar by bar. It covers chord display and
 * repeat passes, bass roots and keys chords, style program changes, bad-chord errors, fill and
 * ending drum bars, twelve-step 3/4 and 6/8 bars, and a clip taking over its part's bars. The
 * tests assume 1920 ticks per 4/4 bar and 120 ticks per step.
 */
using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;
using DorraTra.Core.Theory;

namespace DorraTra.Core.Tests;

public class ArrangerTests
{
    /// <summary>
    /// Builds the arranger from the real chord parser and built-in styles, so these tests run the
    /// full pipeline; MidiTests reuses it.
    /// </summary>
    internal static ArrangementResult Arrange(Song song) => new Arranger(ChordParser.Parse, BuiltInStyles.Get).Arrange(song);

    /// <summary>
    /// Every song here runs at a tempo of 100 unless a test changes it.
    /// </summary>
    internal static Song SongOf(string timeSignature, string style, params Section[] sections) =>
        new() { TimeSignature = timeSignature, StyleId = style, Tempo = 100, Sections = [.. sections] };

    /// <summary>A bar's drum hits as (note, step), humanised timing taken back to the step.</summary>
    private static string DrumsOfBar(ArrangementResult result, int bar) => string.Join(",", result.Notes
        .Where(n => n.Part == Part.Drums && n.StartTick >= result.Bars[bar].StartTick - 60
            && n.StartTick < result.Bars[bar].StartTick + result.BarTicks - 60)
        .Select(n => (n.Note, (n.StartTick - result.Bars[bar].StartTick + 60) / 120)).Order());

    /// <summary>
    /// Drum hits are keyed as (note, step). The window and the step are both shifted by 60 ticks,
    /// half a step, so a hit humanised up to 60 ticks early still belongs to its bar and rounds to
    /// the nearest step.
    /// </summary>
    [Fact]
    public void A_two_section_song_arranges_into_every_generated_part_bar_by_bar()
    {
        // The verse plays twice, so its three bars appear as passes 0 and 1 before the chorus's
        // two bars at pass 0, eight bars in all.
        var song = SongOf("4/4", "pop",
            new Section { Name = "Verse", Chords = "| C | Am | F G |", Repeats = 2 },
            new Section { Name = "Chorus", Chords = "| F | C |", StyleId = "rock", Energy = 3 });

        var result = Arrange(song);

        Assert.Empty(result.Errors);
        Assert.Equal(["C", "Am", "F G", "C", "Am", "F G", "F", "C"], result.Bars.Select(b => b.Display));
        Assert.Equal([0, 0, 0, 1, 1, 1, 0, 0], result.Bars.Select(b => b.Pass));
        // Eight 4/4 bars of 1920 ticks each.
        Assert.Equal(8 * 1920, result.LengthTicks);
        foreach (var part in new[] { Part.Drums, Part.Bass, Part.Keys, Part.Pad })
            Assert.Contains(result.Notes, n => n.Part == part);
        // The bass lands on each bar's root; the rock chorus takes the rock bass sound.
        Assert.Equal([0, 9, 5, 0, 9, 5, 5, 0], result.Bars.Select(b =>
            result.Notes.First(n => n.Part == Part.Bass && n.StartTick >= b.StartTick - 60).Note % 12));
        // The chorus begins after six verse bars (three bars played twice), so its rock bass
        // program is expected at tick 6 × 1920 = 11520.
        Assert.Contains(result.Programs, p => p.Part == Part.Bass && p.Program == BuiltInStyles.Get("rock").BassProgram && p.Tick == 6 * 1920);
        // Keys sound the chord of the bar they are in.
        var am = result.Notes.Where(n => n.Part == Part.Keys && n.StartTick >= 1920 && n.StartTick < 2 * 1920).Select(n => n.Note % 12).ToHashSet();
        // Bar 1 is Am, ticks 1920 up to 3840, whose pitch classes are A=9, C=0 and E=4.
        Assert.Subset(new HashSet<int> { 9, 0, 4 }, am);
    }

    [Fact]
    public void A_bad_chord_symbol_is_reported_and_stays_silent()
    {
        // Bar 1 holds an unparseable symbol while bar 0 stays valid.
        var result = Arrange(SongOf("4/4", "pop", new Section { Name = "Verse", Chords = "| C | Qx7 |" }));

        Assert.Single(result.Errors);
        Assert.Contains("Qx7", result.Errors[0]);
        // The bad bar falls silent in the chord-following parts, yet bar 0's bass before tick 1920
        // still sounds.
        Assert.DoesNotContain(result.Notes, n => n.Part is Part.Bass or Part.Keys or Part.Pad && n.StartTick >= 1920);
        Assert.Contains(result.Notes, n => n.Part == Part.Bass && n.StartTick < 1920);
    }

    [Fact]
    public void A_fill_and_an_ending_change_the_drum_bar()
    {
        var plain = Arrange(SongOf("4/4", "pop", new Section { Chords = "| C | C | C |" }));
        // "1:2" marks a fill on bar 1 and "2:E" an ending on bar 2; bar 0 has no mark and must
        // match the unmarked song.
        var marked = Arrange(SongOf("4/4", "pop", new Section { Chords = "| C | C | C |", Fills = "1:2;2:E" }));

        Assert.Equal(DrumsOfBar(plain, 0), DrumsOfBar(marked, 0));
        Assert.NotEqual(DrumsOfBar(plain, 1), DrumsOfBar(marked, 1));
        // The ending is one crash and kick on the downbeat.
        Assert.Equal("(36, 0),(49, 0)", DrumsOfBar(marked, 2));
    }

    [Theory]
    [InlineData("3/4", "C G7")]
    [InlineData("6/8", "C")]
    public void Three_four_and_six_eight_songs_have_twelve_step_bars(string meter, string bar)
    {
        // 3/4 and 6/8 both make twelve 120-tick steps, so each bar is 1440 ticks and the second
        // starts at tick 1440.
        var song = SongOf(meter, BuiltInStyles.DefaultFor(meter).Id, new Section { Chords = $"| {bar} | F |" });

        var result = Arrange(song);

        Assert.Equal(12 * 120, result.BarTicks);
        Assert.Equal([0L, 1440L], result.Bars.Select(b => b.StartTick));
        Assert.Equal(2 * 1440, result.LengthTicks);
        // InRange is inclusive, so a drum note starting exactly at the song's end, 2880, still
        // passes.
        Assert.All(result.Notes.Where(n => n.Part == Part.Drums), n => Assert.InRange(n.StartTick, 0, 2 * 1440));
    }

    [Fact]
    public void A_clip_replaces_its_parts_generated_notes_for_its_bars()
    {
        var section = new Section { Chords = "| C | F |" };
        // The clip covers only bar 0 (End 1920) with two half-bar notes. Bar 1 has no clip, so the
        // bass there is generated on F, pitch class 5.
        section.Clips.Add(new Clip
        {
            Part = Part.Bass, Program = 35, Name = "file.mid · Bass", End = 1920,
            Notes = [new ClipNote(31, 100, 0, 960), new ClipNote(33, 100, 960, 960)],
        });

        var result = Arrange(SongOf("4/4", "pop", section));

        var bass = result.Notes.Where(n => n.Part == Part.Bass).ToList();
        Assert.Equal([31, 33], bass.Where(n => n.StartTick < 1920).Select(n => n.Note));
        Assert.Contains(bass, n => n.StartTick >= 1920 && n.Note % 12 == 5);
        // The arrangement records the clip's span of bass as imported.
        Assert.Equal([new ImportedSpan(Part.Bass, 0, 1920)], result.ImportedSpans);
        Assert.Contains(result.Programs, p => p is { Part: Part.Bass, Program: 35, Tick: 0 });
    }
}
