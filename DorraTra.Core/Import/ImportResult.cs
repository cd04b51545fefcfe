using DorraTra.Core.Model;

namespace DorraTra.Core.Import;

/// <summary>What import produced plus the guesser's audit trail.</summary>
/// <param name="ChordCount">How many chords were recognized.</param>
/// <param name="UnsureCount">How many of those the guesser wasn't confident about.</param>
public sealed record ImportResult(
    Song Song,
    KeyGuess Key,
    IReadOnlyList<string> Warnings,
    int ChordCount,
    int UnsureCount)
{
    /// <summary>Matched styles; empty unless set.</summary>
    public IReadOnlyList<StyleMatch> StyleMatches { get; init; } = Array.Empty<StyleMatch>();

    /// <summary>Whether the style was identified from drums.</summary>
    public bool StyleFromDrums { get; init; }
}
