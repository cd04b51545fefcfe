/*
 * Pins the chord-sheet text rules: how bars land on a step grid for each meter, how the bar and
 * run editors rewrite a sheet, and how per-bar fill marks read, write and map to step spans.
 * Expectations are literal strings, so the formatting is fixed as well as the values.
 */
using DorraTra.Core.Model;

namespace DorraTra.Core.Tests;

public class SheetRulesTests
{
    /// <summary>
    /// Renders parsed bars as Symbol@StartStep+LengthSteps, with spaces inside a bar and " | "
    /// between bars, so one string compares a whole layout.
    /// </summary>
    private static string Slots(List<List<BarSlot>> bars) =>
        string.Join(" | ", bars.Select(b => string.Join(" ", b.Select(s => $"{s.Symbol}@{s.StartStep}+{s.LengthSteps}"))));

    /// <summary>
    /// A 4/4 bar is 16 steps, while 3/4 and 6/8 are 12. A "/" extends the previous chord, "%"
    /// repeats the previous bar, and a leading "%" with nothing to repeat yields no bar.
    /// </summary>
    [Theory]
    [InlineData("| C | Am F |", "4/4", "C@0+16 | Am@0+8 F@8+8")]
    [InlineData("C Am", "4/4", "C@0+16 | Am@0+16")]
    [InlineData("| C F G |", "4/4", "C@0+8 F@8+4 G@12+4")]
    [InlineData("| C / G / |", "4/4", "C@0+8 G@8+8")]
    [InlineData("| C | % | / F |", "4/4", "C@0+16 | C@0+16 | C@0+8 F@8+8")]
    [InlineData("| C G |", "3/4", "C@0+8 G@8+4")]
    [InlineData("| C G |", "6/8", "C@0+6 G@6+6")]
    [InlineData("| % | C |", "4/4", "C@0+16")]
    public void Chord_sheets_lay_chords_on_the_meter_grid(string text, string meter, string expected)
    {
        Assert.Equal(expected, Slots(ChordSheet.Parse(text, Meter.Parse(meter))));
    }

    [Fact]
    public void Meters_parse_by_id_and_map_their_tempo()
    {
        Assert.Same(Meter.SixEight, Meter.Parse(" 6/8 "));
        Assert.Same(Meter.FourFour, Meter.Parse("5/4"));
        Assert.Same(Meter.FourFour, Meter.Parse(null));
        Assert.Equal(3, Meter.ThreeFour.BeatsPerBar);
        // 6/8 counts two dotted-quarter beats, so 60 of them a minute become 90 quarters a minute
        // (60 × 1.5).
        Assert.Equal(2, Meter.SixEight.BeatsPerBar);
        Assert.Equal(90, Meter.SixEight.QuarterBpm(60));
        Assert.Equal([0, 4, 8], Meter.ThreeFour.SlotBoundaries(3));
        Assert.Equal([0, 4, 8, 12], Meter.FourFour.SlotBoundaries(4));
    }

    [Fact]
    public void The_bar_editor_rewrites_the_sheet_four_bars_a_line()
    {
        const string sheet = "| C | F | G | Am | Em |";
        // Each of these results is re-laid four bars to a line, joined by "\n". Bar indexes are
        // zero-based.
        Assert.Equal("| C | F | G | Am |\n| Em | D |", ChordSheetEditor.AppendBar(sheet, "D"));
        Assert.Equal("| C | F | Dm | Am |\n| Em |", ChordSheetEditor.ReplaceBar(sheet, 2, "Dm"));
        Assert.Equal("| C | F G7 | G | Am |\n| Em |", ChordSheetEditor.AddToBar(sheet, 1, "G7"));
        // A bar that already holds four chords has its last chord replaced instead of gaining a
        // fifth.
        Assert.Equal("| C A B D7 |", ChordSheetEditor.AddToBar("| C A B D |", 0, "D7"));
        Assert.Equal("| Bb | C | F | G |\n| Am | Em |", ChordSheetEditor.InsertBar(sheet, -3, "Bb"));
        Assert.Equal("| C | G | Am | Em |", ChordSheetEditor.RemoveBar(sheet, 1));
        Assert.Equal("| F | G | C | Am |\n| Em |", ChordSheetEditor.MoveBar(sheet, 0, 2));
        // An out-of-range index returns the sheet unchanged, and a null sheet starts empty.
        Assert.Equal(sheet, ChordSheetEditor.RemoveBar(sheet, 9));
        Assert.Equal("| C |", ChordSheetEditor.AppendBar(null, "C"));
    }

    [Fact]
    public void The_timeline_reads_runs_of_chords_and_writes_them_back_in_bars()
    {
        // Read joins "/" continuations into one run across bars (16 + 8 = 24 steps for C) but
        // keeps a "%" repeat as a separate block.
        Assert.Equal([new ChordBlock("C", 0, 24), new ChordBlock("G", 24, 8)], ChordTimeline.Read("| C | / G |"));
        Assert.Equal([new ChordBlock("C", 0, 16), new ChordBlock("C", 16, 16)], ChordTimeline.Read("| C | % |"));
        Assert.Equal("| C | / G |", ChordTimeline.Write([("C", 24), ("G", 8)]));
        Assert.Equal("| C | G |", ChordTimeline.Write([("C", 16), ("G", 5)]));
        Assert.Equal("| C / / G |", ChordTimeline.Write([("C", 12), ("G", 4)]));
        Assert.Equal("| C G |", ChordTimeline.Write([("C", 6), ("G", 6)], Meter.SixEight));
        Assert.Equal("", ChordTimeline.Write([]));
    }

    [Fact]
    public void The_timeline_edits_one_run_at_a_time()
    {
        const string sheet = "| C | F |";
        Assert.Equal("| C | Dm G |", ChordTimeline.SetSymbol(sheet, 1, "Dm G"));
        Assert.Equal("| C | F G |", ChordTimeline.Split(sheet, 1, "G"));
        Assert.Equal("| C | Am |", ChordTimeline.SetSymbol(sheet, 1, "Am"));
        Assert.Equal("| F |", ChordTimeline.Remove(sheet, 0));
        Assert.Equal("| C | F | G |", ChordTimeline.Append(sheet, "G"));
        // Indexes count runs, not bars. An inserted 8-step G pushes the 16-step F across the bar
        // line, where its tail is written as "/".
        Assert.Equal("| C | G F | / |", ChordTimeline.Insert(sheet, 1, "G", 8));
        Assert.Equal("| C / / F | / |", ChordTimeline.Resize(sheet, 0, 12));
        Assert.Equal("| F | C |", ChordTimeline.Move(sheet, 0, 1));
        Assert.Equal("| C | F | G |", ChordTimeline.Append(sheet, "G", meter: Meter.ThreeFour));
        Assert.Equal(sheet, ChordTimeline.Remove(sheet, 5));
    }

    [Fact]
    public void Section_fills_read_and_write_bar_marks()
    {
        // Entries are bar:value pairs split on ";" and trimmed. "e" reads as Ending, while a
        // non-numeric bar, a negative bar and the value 9 are dropped.
        Assert.Equal(new SortedDictionary<int, int> { [0] = 2, [3] = SectionFills.Ending },
            SectionFills.Parse(" 3:e ; 0:2 ; x:1 ; 4:9 ; -1:2 "));
        Assert.Equal("1:4;2:E", SectionFills.Set("2:E", 1, 4));
        Assert.Equal("0:1", SectionFills.Remove("0:1;2:2;3:E", 2, 5));
        // A span is the last value beats of the bar, in steps. Bar 1 of 4/4 is 16..32, so 2 beats
        // give (24, 32) and Ending takes the whole bar; one 6/8 beat is the last 6 steps of
        // 12..24.
        Assert.Equal((24, 32), SectionFills.Span(1, 2));
        Assert.Equal((16, 32), SectionFills.Span(1, SectionFills.Ending));
        Assert.Equal((18, 24), SectionFills.Span(1, 1, Meter.SixEight));
    }
}
