/*
 * Checks the next-chord suggestions and the key guess behind them: their order and reasons,
 * seventh chords, flat spelling, the default suggestions when there is no usable harmony, a cap on
 * how many come back, and never repeating the last chord played.
 */
using DorraTra.Core.Theory;

namespace DorraTra.Core.Tests;

public class ChordSuggesterTests
{
    /// <summary>
    /// Parses each symbol with the real parser, in order, so tests can write progressions as plain
    /// symbols.
    /// </summary>
    private static List<Chord> Chords(params string[] symbols) => [.. symbols.Select(ChordParser.Parse)];

    [Fact]
    public void After_C_F_G_the_home_chord_comes_first_and_G_not_at_all()
    {
        var suggestions = ChordSuggester.Suggest(Chords("C", "F", "G"));

        Assert.Equal(new Suggestion("C", "home chord"), suggestions[0]);
        Assert.Equal(["C", "Am", "F"], suggestions.Select(s => s.Symbol));
        // With sevenths: true the same home chord comes back as its major-seventh form.
        Assert.Equal("Cmaj7", ChordSuggester.Suggest(Chords("C", "F", "G"), sevenths: true)[0].Symbol);
    }

    [Fact]
    public void Flat_keys_are_spelled_with_flats()
    {
        // F, Bb and C guess F, pitch class 5, a key signed with a flat, so Bb is spelled with a
        // flat.
        Assert.Equal(5, ChordSuggester.GuessKey(Chords("F", "Bb", "C")));
        Assert.Equal(["F", "Dm", "Bb"], ChordSuggester.Suggest(Chords("F", "Bb", "C")).Select(s => s.Symbol));
        Assert.Equal(["Ebmaj7", "Cm7", "Abmaj7"], ChordSuggester.Suggest(Chords("Eb", "Ab", "Bb7"), sevenths: true).Select(s => s.Symbol));
    }

    [Fact]
    public void With_no_chords_the_default_moves_in_C_come_back_capped_at_max()
    {
        Assert.Equal(["C", "F", "G", "Am", "Dm"], ChordSuggester.Suggest([]).Select(s => s.Symbol));
        // A lone N.C. gives the same default order as no chords at all; max: 2 keeps only the
        // first two.
        Assert.Equal(["C", "F"], ChordSuggester.Suggest(Chords("N.C."), max: 2).Select(s => s.Symbol));
    }

    [Fact]
    public void The_chord_just_played_is_never_offered_again()
    {
        // F was played last, so it is excluded; G leads as the tension chord.
        var suggestions = ChordSuggester.Suggest(Chords("C", "G", "C", "F"));

        Assert.DoesNotContain(suggestions, s => s.Symbol == "F");
        Assert.Equal("G", suggestions[0].Symbol);
        Assert.Equal("tension builds", suggestions[0].Reason);
    }
}
