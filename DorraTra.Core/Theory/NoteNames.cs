namespace DorraTra.Core.Theory;

/// <summary>
/// Note-name parsing/formatting — the same presentation job Alsaro's <c>ChordLetters</c>
/// table does, kept separate from the theory itself.
/// </summary>
public static class NoteNames
{
    /// <summary>
    /// Each index is a pitch class. Both tables hold 12 entries and differ only on black keys.
    /// </summary>
    private static readonly string[] Sharps =
    [
        "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B",
    ];

    private static readonly string[] Flats =
    [
        "C", "Db", "D", "Eb", "E", "F", "Gb", "G", "Ab", "A", "Bb", "B",
    ];

    /// <summary>
    /// Parses a note name (e.g. "C", "F#", "Bb"/"B♭") into a pitch class 0–11.
    /// </summary>
    public static bool TryParsePitchClass(string s, out int pc)
    {
        pc = 0;
        if (string.IsNullOrEmpty(s)) return false;
        // Surrounding whitespace is ignored. A whitespace-only string fails the length check that
        // follows.
        s = s.Trim();
        if (s.Length == 0) return false;
        int consumed = ReadNote(s, 0, out pc);
        // The whole string must be one note. "C#m" fails, and so does "H", because ReadNote
        // consumes 0 characters.
        return consumed == s.Length;
    }

    /// <summary>
    /// Reads one note name at <paramref name="start"/>, returning the pitch class and
    /// the number of characters consumed (0 if none). Recognizes # / ♯ and b / ♭.
    /// </summary>
    internal static int ReadNote(string s, int start, out int pc)
    {
        pc = 0;
        if (start >= s.Length) return 0;

        // The letter match ignores case. A lowercase 'b' is the note B here, but a flat sign after
        // a letter, so "bb" parses as 10.
        int basePc = char.ToUpperInvariant(s[start]) switch
        {
            'C' => 0,
            'D' => 2,
            'E' => 4,
            'F' => 5,
            'G' => 7,
            'A' => 9,
            'B' => 11,
            _ => -1,
        };
        if (basePc < 0) return 0;

        int i = start + 1;
        int alt = 0;
        if (i < s.Length)
        {
            // At most one accidental is read. In "C##" the second '#' stays unconsumed.
            if (s[i] == '#' || s[i] == '♯') { alt = 1; i++; }
            else if (s[i] == 'b' || s[i] == '♭') { alt = -1; i++; }
        }
        // Wraps across C: "Cb" gives -1, which becomes 11, and "B#" gives 12, which becomes 0.
        pc = ((basePc + alt) % 12 + 12) % 12;
        return i - start;
    }

    /// <summary>
    /// The zero-based pitch-class name for a pitch class, using sharps or flats.
    /// <paramref name="preferFlats"/> chooses the flat spelling for black keys.
    /// </summary>
    public static string Name(int pitchClass, bool preferFlats)
    {
        int pc = ((pitchClass % 12) + 12) % 12;
        return preferFlats ? Flats[pc] : Sharps[pc];
    }

    /// <summary>
    /// Whether a major key with the given root pitch class is spelled with flats
    /// (Db, Eb, F, Gb, Ab, Bb).
    /// </summary>
    public static bool PrefersFlats(int keyRootPc)
    {
        int pc = ((keyRootPc % 12) + 12) % 12;
        // F (5) is a white key but still counts as a flat key.
        return pc switch
        {
            1 or 3 or 5 or 6 or 8 or 10 => true, // Db, Eb, F, Gb, Ab, Bb
            _ => false,
        };
    }
}
