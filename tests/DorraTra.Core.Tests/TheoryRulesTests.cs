/*
 * Checks the music-theory rules: chord symbols parsed into a root pitch class, semitone intervals
 * above it and an optional bass; rejection of bad symbols; no-chord spellings; voicing held in
 * range with small moves; and key palettes spelled by key signature.
 */
using DorraTra.Core.Theory;

namespace DorraTra.Core.Tests;

public class TheoryRulesTests
{
    /// <summary>
    /// Intervals past the octave stay compound (#11 is 18, the 9 of 6/9 is 14), "6/9" is an
    /// extension rather than a slash bass, and a slash bass is a pitch class (Ab is 8).
    /// </summary>
    [Theory]
    [InlineData("C", 0, new[] { 0, 4, 7 }, null)]
    [InlineData("F#m7b5", 6, new[] { 0, 3, 6, 10 }, null)]
    [InlineData("Dbmaj7/Ab", 1, new[] { 0, 4, 7, 11 }, 8)]
    [InlineData("G7sus4", 7, new[] { 0, 5, 7, 10 }, null)]
    [InlineData("Cmaj7(#11)", 0, new[] { 0, 4, 7, 11, 18 }, null)]
    [InlineData("Dm6/9", 2, new[] { 0, 3, 7, 9, 14 }, null)]
    [InlineData("Dmmaj7", 2, new[] { 0, 3, 7, 11 }, null)]
    [InlineData("Bdim7", 11, new[] { 0, 3, 6, 9 }, null)]
    [InlineData("E5", 4, new[] { 0, 7 }, null)]
    [InlineData("A7alt", 9, new[] { 0, 4, 10, 13, 15, 18, 20 }, null)]
    public void Chord_symbols_parse_into_root_degrees_and_bass(string symbol, int root, int[] intervals, int? bass)
    {
        var chord = ChordParser.Parse(symbol);

        Assert.Equal(root, chord.Root);
        Assert.Equal(intervals, chord.Intervals);
        Assert.Equal(bass, chord.Bass);
    }

    [Theory]
    [InlineData("")]
    [InlineData("H7")]
    [InlineData("C/X")]
    [InlineData("Cmaj7q")]
    public void Bad_chord_symbols_throw_and_fail_TryParse(string symbol)
    {
        // Parse and TryParse must agree on each rejected symbol.
        Assert.Throws<FormatException>(() => ChordParser.Parse(symbol));
        Assert.False(ChordParser.TryParse(symbol, out _));
    }

    [Fact]
    public void No_chord_spellings_are_the_silent_chord()
    {
        Assert.All(new[] { "N.C.", "nc", "N.C" }, s => Assert.True(ChordParser.Parse(s).IsNoChord));
    }

    [Fact]
    public void The_voicer_keeps_four_chord_tones_in_range_and_moves_little()
    {
        // The two arguments are the lowest and highest notes allowed, which the InRange check
        // below enforces.
        var voicer = new Voicer(52, 79);

        var c = voicer.Voice(ChordParser.Parse("Cmaj7"));
        var f = voicer.Voice(ChordParser.Parse("Fmaj7"));

        Assert.Equal([0, 4, 7, 11], c.Select(n => n % 12).Order());
        Assert.Equal([0, 4, 5, 9], f.Select(n => n % 12).Order());
        Assert.All(c.Concat(f), n => Assert.InRange(n, 52, 79));
        // Pairing notes in order, the total movement from Cmaj7 to Fmaj7 stays within 6 semitones.
        Assert.True(c.Zip(f).Sum(p => Math.Abs(p.First - p.Second)) <= 6);
        Assert.Empty(voicer.Voice(Chord.NoChord));
    }

    [Fact]
    public void Key_palettes_and_names_spell_by_the_key_signature()
    {
        // For takes a tonic pitch class and a minor flag. Palette 0 holds the seven diatonic
        // chords, and palette 3 of G major contains the borrowed bIII, Bb.
        var f = KeyChords.For(5, false);
        Assert.Equal(["F", "Gm", "Am", "Bb", "C", "Dm", "Edim"], f[0].Chords.Select(c => c.Symbol));
        Assert.Equal(["Am", "Bdim", "C", "Dm", "Em", "F", "G"], KeyChords.For(9, true)[0].Chords.Select(c => c.Symbol));
        Assert.Contains(KeyChords.For(7, false)[3].Chords, c => c.Symbol == "Bb" && c.Numeral == "bIII");
        Assert.Equal("Eb major", KeyChords.KeyName(3, false));
        Assert.Equal("F# minor", KeyChords.KeyName(6, true));
    }
}
