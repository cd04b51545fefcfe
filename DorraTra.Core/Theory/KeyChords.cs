using DorraTra.Core.Model;

namespace DorraTra.Core.Theory;

/// <summary>
/// A "kit" of chord symbols that fit a key, grouped by musical purpose — so the
/// chord-symbol dropdown shows a manageable number of <em>relevant</em> chords instead of
/// all ~180 of them. Mirrors upstream Alsaro's <c>MidigenData.GenerateChordsForKey</c>
/// (triads / sevenths / colour, plus borrowed chords and secondary dominants), but every
/// symbol is produced by <em>naming a target harmony</em> and computing its voicing with
/// our own theory — not stitched from the chart.
/// </summary>
public static class KeyChords
{
    /// <summary>
    /// Chord groups (each with a heading) for the given key.
    /// <paramref name="root"/> is the key's tonic pitch class (0 = C ... 11 = B);
    /// <paramref name="minor"/> selects a minor tonic (the relative-major key signature is
    /// used for enharmonic spelling).
    /// </summary>
    public static IReadOnlyList<PaletteGroup> For(int root, bool minor)
    {
        // Wrap any integer root into 0–11 first, so -3 and 9 name the same key.
        root = Normalize(root);
        // The key signature uses sharps or flats — decided by the relative major for minor keys.
        int keyTonic = minor ? Normalize(root + 3) : root;
        // Minor keys borrow the spelling of their relative major: D minor (2) checks F (5), so it
        // spells with flats; A minor checks C, so it spells with sharps.
        bool keyPrefersFlats = NoteNames.PrefersFlats(keyTonic);

        // The static tables are shared by every call and are only read, never modified.
        var groups = minor ? MinorGroups : MajorGroups;
        var result = new List<PaletteGroup>(groups.Length);
        foreach (var group in groups)
        {
            var chords = group.Entries
                .Select(e =>
                {
                    // Offsets wrap past B. In Bb major (10), offset 7 gives 17 % 12 = 5, which is
                    // F.
                    int pc = Normalize(root + e.Offset);
                    // Borrowed degrees always spell with flats, even in a sharp key. So bIII in C
                    // major is "Eb", not "D#". Other entries follow the key signature.
                    bool flats = e.FlatDegree || keyPrefersFlats;
                    // The symbol is the note name plus the suffix. The numeral and hint pass
                    // through unchanged.
                    return new PaletteChord(NoteNames.Name(pc, flats) + e.Suffix, e.Numeral, e.Hint);
                })
                .ToList();
            result.Add(new PaletteGroup(group.Title, chords));
        }
        return result;
    }

    /// <summary>The key's name, e.g. "G major" / "A# minor" (for status text).</summary>
    public static string KeyName(int root, bool minor)
    {
        root = Normalize(root);
        // This uses the same relative-major spelling rule as For. Eb minor (3) checks 6, which
        // prefers flats, so it reads "Eb minor".
        bool flats = NoteNames.PrefersFlats(minor ? Normalize(root + 3) : root);
        return NoteNames.Name(root, flats) + (minor ? " minor" : " major");
    }

    /// <summary>
    /// C# % keeps the sign of the dividend, so -1 % 12 is -1. Adding 12 and reducing again makes it
    /// 11.
    /// </summary>
    private static int Normalize(int pc) => (pc % 12 + 12) % 12;

    // ---------- group definitions ----------

    /// <summary>Diatonic symbol offsets from the tonic, with a roman-numeral hint.</summary>
    private sealed record Entry(int Offset, string Suffix, string Numeral, string Hint, bool FlatDegree = false);

    /// <summary>A titled group of entries.</summary>
    private sealed record GroupDef(string Title, Entry[] Entries);

    /// <summary>Major key (any mode): diatonic triads/7ths/colour + borrowed major chords + secondary dominants.</summary>
    private static readonly GroupDef[] MajorGroups =
    [
        new("Chords in the key", [
            new(0, "", "I", "home"),
            new(2, "m", "ii", "soft, leads on"),
            new(4, "m", "iii", "gentle, dark"),
            new(5, "", "IV", "bright lift"),
            new(7, "", "V", "tension → home"),
            new(9, "m", "vi", "sad, tender"),
            new(11, "dim", "vii°", "tense, unstable"),
        ]),
        new("Sevenths", [
            new(0, "maj7", "Imaj7", "dreamy home"),
            new(2, "m7", "ii7", "smooth, soft"),
            new(4, "m7", "iii7", "gentle, wistful"),
            new(5, "maj7", "IVmaj7", "warm lift"),
            new(7, "7", "V7", "strong pull home"),
            new(9, "m7", "vi7", "sad, rich"),
            new(11, "m7b5", "viiø7", "tense, jazzy"),
        ]),
        new("Colour", [
            new(0, "sus2", "Isus2", "open, floating"),
            new(0, "add9", "Iadd9", "shimmer home"),
            new(5, "add9", "IVadd9", "airy lift"),
            new(7, "sus4", "Vsus4", "hanging tension"),
            new(7, "7sus4", "V7sus4", "suspended pull"),
            new(9, "m9", "vi9", "wistful, rich"),
        ]),
        new("Borrowed & secondary", [
            new(5, "m", "iv", "sad, borrowed"),
            new(3, "", "bIII", "bright, borrowed", FlatDegree: true),
            new(8, "", "bVI", "dramatic, borrowed", FlatDegree: true),
            new(10, "", "bVII", "rock, borrowed", FlatDegree: true),
            new(2, "7", "II7", "pulls to V"),
            new(4, "7", "III7", "pulls to vi"),
            new(9, "7", "VI7", "pulls to ii"),
        ]),
    ];

    /// <summary>Minor key: natural diatonic (harmonic-minor V and raised leading tone) + borrowed major chords + secondary dominants.</summary>
    private static readonly GroupDef[] MinorGroups =
    [
        new("Chords in the key", [
            new(0, "m", "i", "home, dark"),
            new(2, "dim", "ii°", "tense, unstable"),
            new(3, "", "bIII", "bright lift", FlatDegree: true),
            new(5, "m", "iv", "sad, leaning"),
            new(7, "m", "v", "darker pull"),
            new(8, "", "bVI", "sweet lift", FlatDegree: true),
            new(10, "", "bVII", "rock, open", FlatDegree: true),
        ]),
        new("Sevenths", [
            new(0, "m7", "im7", "moody home"),
            new(2, "m7b5", "iiø7", "tense, jazzy"),
            new(3, "maj7", "bIIImaj7", "dreamy lift", FlatDegree: true),
            new(5, "m7", "ivm7", "sad, smooth"),
            new(7, "7", "V7", "strong pull home"),
            new(8, "maj7", "bVImaj7", "warm, wistful", FlatDegree: true),
            new(10, "7", "bVII7", "bluesy, rock", FlatDegree: true),
        ]),
        new("Colour", [
            new(0, "madd9", "iadd9", "shimmer, moody"),
            new(0, "m9", "i9", "rich, moody"),
            new(5, "m9", "iv9", "sad, lush"),
            new(7, "7sus4", "V7sus4", "suspended pull"),
            new(8, "maj9", "bVImaj9", "bright, airy", FlatDegree: true),
        ]),
        new("Borrowed & secondary", [
            new(7, "", "V", "bright pull home"),
            new(5, "", "IV", "bright, borrowed"),
            new(1, "", "bII", "sweet, dramatic", FlatDegree: true),
            new(0, "7", "V7/iv", "pulls to iv"),
        ]),
    ];
}
