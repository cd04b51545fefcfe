using DorraTra.Core.Theory;

namespace DorraTra.Core.Import;

/// <summary>A guessed key: its tonic pitch class, major or minor, and how far it led the next guess.</summary>
public sealed record KeyGuess(int Root, bool Minor, double Confidence)
{
    /// <summary>
    /// Semitone offsets of the scale degrees from the tonic. Scale adds them to Root modulo 12, so
    /// a Root of 0 to 11 yields pitch classes 0 to 11.
    /// </summary>
    private static readonly int[] MajorSteps = [0, 2, 4, 5, 7, 9, 11];
    private static readonly int[] MinorSteps = [0, 2, 3, 5, 7, 8, 10];

    /// <summary>The pitch classes of the key's scale (natural minor for a minor key).</summary>
    public HashSet<int> Scale => [.. (Minor ? MinorSteps : MajorSteps).Select(s => (Root + s) % 12)];

    /// <summary>Whether the key signature is spelled with flats (a minor key by its relative major).</summary>
    public bool PrefersFlats => NoteNames.PrefersFlats(Minor ? Root + 3 : Root);

    public string Name => KeyChords.KeyName(Root, Minor);
}
