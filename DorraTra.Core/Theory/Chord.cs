/*
 * Represents a chord as a root pitch class, semitone intervals above that root and an optional
 * bass note; the accessors derive the chord's third, fifth and seventh from those intervals.
 */
namespace DorraTra.Core.Theory;

public sealed record Chord(string Symbol, int Root, int[] Intervals, int? Bass)
{
    public static readonly Chord NoChord = new("N.C.", -1, [], null);

    public bool IsNoChord => Root < 0;
    public int BassPitchClass => Bass ?? Root;

    public bool Has(int interval) => Intervals.Contains(interval);

    public int[] PitchClassIntervals =>
        Intervals.Select(i => i % 12).Distinct().OrderBy(x => x).ToArray();

    /// <summary>
    /// With no 4 or 3, this falls back to 5, then 2 or the ninth 14, and finally to 4.
    /// </summary>
    public int ThirdInterval => Has(4) ? 4 : Has(3) ? 3 : Has(5) ? 5 : Has(2) ? 2 : Has(14) ? 2 : 4;

    public int FifthInterval => Has(7) ? 7 : Has(6) ? 6 : Has(8) ? 8 : 7;

    public int? SeventhInterval =>
        Has(10) ? 10
        : Has(11) ? 11
        : Has(9) && Has(6) && Has(3) ? 9
        : Has(9) ? 9
        : null;

    public override string ToString() => Symbol;
}
