/*
 * Edits section boundaries and checks what travels with the bars. Moving a boundary, splitting,
 * joining and unrolling repeats must carry chords, fill marks, unsure marks and clip notes. Their
 * bar positions are rebased to whichever section receives them. Clip notes are placed at bar ×
 * 1920 + 240 ticks in 4/4.
 */
using DorraTra.Core.Model;

namespace DorraTra.Core.Tests;

public class SectionEditTests
{
    /// <summary>
    /// One bass note starting 240 ticks into the given bar and lasting 480 ticks, so each clip
    /// belongs to exactly one bar.
    /// </summary>
    private static Clip BarClip(int bar, int note) =>
        new() { Part = Part.Bass, Name = "f.mid · Bass", Notes = [new ClipNote(note, 100, bar * 1920L + 240, 480)] };

    /// <summary>
    /// A three-bar verse with a fill on bar 2, an unsure mark on bar 1 and clips in bars 0 and 2.
    /// It is followed by a two-bar chorus that opens with "/" and ends on bar 1, with a clip in bar
    /// 1.
    /// </summary>
    private static List<Section> Two() =>
    [
        new() { Name = "Verse", Chords = "| C | F | G |", Fills = "2:2", Unsure = "1:0:F", Clips = [BarClip(0, 36), BarClip(2, 43)] },
        new() { Name = "Chorus", Chords = "| / Am | Dm |", Fills = "1:E", Clips = [BarClip(1, 38)] },
    ];

    [Fact]
    public void Moving_a_boundary_carries_chords_fills_marks_and_clips_across()
    {
        var sections = Two();

        // The boundary moves one bar earlier; the call returns -1, the amount actually moved.
        Assert.Equal(-1, SectionEdit.MoveBoundary(sections, 0, 0, 1, 0, -1, Meter.FourFour));

        Assert.Equal("| C | F |", sections[0].Chords);
        Assert.Equal("| G | N.C. Am | Dm |", sections[1].Chords);   // a leading "/" was silence in its own section
        Assert.Equal("", sections[0].Fills);
        // The verse's fill on bar 2 becomes chorus bar 0, and the chorus ending shifts from bar 1
        // to bar 2.
        Assert.Equal("0:2;2:E", sections[1].Fills);
        Assert.Equal("1:0:F", sections[0].Unsure);
        Assert.Equal([36], sections[0].Clips.SelectMany(c => c.Notes).Select(n => n.Note));
        // Note 43 moves from verse tick 2 × 1920 + 240 to chorus tick 240. The chorus's own note
        // 38 shifts one bar later, to 2 × 1920 + 240.
        Assert.Equal([(43, 240L), (38, 2 * 1920L + 240)],
            sections[1].Clips.SelectMany(c => c.Notes).Select(n => (n.Note, n.Start)).OrderBy(n => n.Start));
    }

    [Fact]
    public void A_boundary_keeps_at_least_one_bar_on_each_side()
    {
        var sections = Two();
        // Asking for 5 bars moves only 1, because the chorus must keep one bar.
        Assert.Equal(1, SectionEdit.MoveBoundary(sections, 0, 0, 1, 0, 5, Meter.FourFour));
        Assert.Equal(4, SectionEdit.Bars(sections[0]));
        Assert.Equal(1, SectionEdit.Bars(sections[1]));
        Assert.Equal(0, SectionEdit.MoveBoundary(sections, 1, 0, 0, 0, 1, Meter.FourFour));
    }

    [Fact]
    public void Split_and_join_undo_each_other()
    {
        var sections = Two();

        // Splits the verse after bar 1; the new second section takes the verse's name, and its
        // bars start again at 0.
        var rest = SectionEdit.SplitOff(sections, 0, 0, 1, Meter.FourFour);

        Assert.NotNull(rest);
        Assert.Equal(["| C |", "| F | G |", "| / Am | Dm |"], sections.Select(s => s.Chords));
        Assert.Equal("Verse", rest!.Name);
        // The unsure mark was on verse bar 1, so it becomes bar 0 of the split-off section.
        Assert.Equal("0:0:F", rest.Unsure);
        // Section 0 now has one bar, so it cannot split again and the call returns false.
        Assert.False(SectionEdit.Split(sections, 0, 0, 1, Meter.FourFour));
        Assert.True(SectionEdit.Join(sections, 0, 0, 1, 0, Meter.FourFour));
        Assert.Equal("| C | F | G |", sections[0].Chords);
        Assert.Equal("1:0:F", sections[0].Unsure);
        Assert.Equal([36, 43], sections[0].Clips.SelectMany(c => c.Notes).Select(n => n.Note).Order());
    }

    [Fact]
    public void Unrolling_a_repeat_gives_each_pass_its_own_clips()
    {
        // The keys clip plays only on pass 1; the bass clip has no pass set.
        var section = new Section
        {
            Name = "Verse", Chords = "| C |", Repeats = 3,
            Clips = [new() { Part = Part.Keys, Pass = 1, Notes = [new ClipNote(60, 90, 0, 100)] }, BarClip(0, 36)],
        };
        List<Section> sections = [section];

        var passes = SectionEdit.Unroll(sections, 0);

        Assert.Equal(3, sections.Count);
        Assert.All(sections, s => Assert.Equal(1, s.Repeats));
        // Each unrolled copy keeps the unpassed bass clip, and only the second copy also takes the
        // pass-1 keys clip.
        Assert.Equal([1, 2, 1], sections.Select(s => s.Clips.Count));
        Assert.All(sections.SelectMany(s => s.Clips), c => Assert.Equal(-1, c.Pass));
        // The first pass stays the original section object.
        Assert.Same(section, passes[0]);
    }

    [Fact]
    public void Splitting_a_repeated_section_unrolls_it_and_splits_the_pass_asked_for()
    {
        List<Section> sections = [new() { Name = "Verse", Chords = "| C | F |", Repeats = 2 }];

        // Asks to split pass 1 after its first bar. The section is unrolled, and only the second
        // copy is split.
        Assert.True(SectionEdit.Split(sections, 0, 1, 1, Meter.FourFour));

        Assert.Equal(["| C | F |", "| C |", "| F |"], sections.Select(s => s.Chords));
    }
}
