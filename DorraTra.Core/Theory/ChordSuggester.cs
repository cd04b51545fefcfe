namespace DorraTra.Core.Theory;

public sealed record Suggestion(string Symbol, string Reason);

/// <summary>
/// Suggests the next chord in a progression from the guessed key (by diatonic fit of the chords)
/// and the usual moves away from the previous chord's scale degree.
/// </summary>
public static class ChordSuggester
{
    /// <summary>
    /// Keys are scored against the major scale only, so "Am Dm Em" comes out as 0, not 9.
    /// </summary>
    private static readonly int[] MajorScaleOffsets = [0, 2, 4, 5, 7, 9, 11];

    /// <summary>Most likely key (0 = C, 1 = Db, …) using the chords as evidence.</summary>
    public static int GuessKey(IEnumerable<Chord> chords)
    {
        var list = chords.Where(c => c != null && !c.IsNoChord).ToList();
        // No chords, or only no-chords, give C.
        if (list.Count == 0) return 0; // C

        int bestKey = 0, bestScore = int.MinValue;
        for (int key = 0; key < 12; key++)
        {
            int score = 0;
            foreach (var chord in list) score += ScoreChord(chord, key);
            // Tie-break toward the key with fewest accidentals (C major preferred).
            if (score > bestScore || (score == bestScore && Accidentals(key) < Accidentals(bestKey)))
            {
                bestKey = key;
                bestScore = score;
            }
        }
        return bestKey;
    }

    /// <summary>
    /// The chords that usually come next after <paramref name="chords"/>, each with its reason: the moves
    /// from the last chord's degree in the guessed key, or the default moves when there is no chord yet.
    /// At most <paramref name="max"/>, each symbol once, never the chord just played.
    /// </summary>
    public static List<Suggestion> Suggest(IReadOnlyList<Chord> chords, int max = 5, bool sevenths = false)
    {
        var played = chords.Where(c => c != null && !c.IsNoChord).ToList();
        var state = new SuggestState
        {
            result = [],
            max = max,
            key = GuessKey(played),
            seventh = sevenths,
            seen = [],
            hasPrev = played.Count > 0,
            prevRoot = played.Count > 0 ? played[^1].Root : 0,
            previous = played.Count > 0 ? played[^1] : Chord.NoChord,
        };
        // The previous root's distance above the key picks the table. A root outside the scale,
        // such as offset 1, falls back to the default moves.
        var moves = state.hasPrev ? MovesFrom(Mod12(state.prevRoot - state.key)) : DefaultMoves;
        foreach (var (offset, quality, reason) in moves)
            AddCandidate(offset, quality, reason, ref state);
        return state.result;
    }

    private enum Quality { Major, Minor, Dim, Dominant }

    private static readonly (int Offset, Quality Quality, string Reason)[] DefaultMoves =
    [
        (0, Quality.Major, "home chord"),
        (5, Quality.Major, "warm lift"),
        (7, Quality.Major, "classic move to the 5"),
        (9, Quality.Minor, "sad turn"),
        (2, Quality.Minor, "smooth step"),
    ];

    /// <summary>
    /// Both the input offset and the target offsets are semitones above the key's root.
    /// </summary>
    private static IEnumerable<(int Offset, Quality Quality, string Reason)> MovesFrom(int offset) => offset switch
    {
        0 => // After the I: go to the IV, V, vi, ii or iii
        [
            (5, Quality.Major, "warm lift"),
            (7, Quality.Major, "classic move to the 5"),
            (9, Quality.Minor, "sad turn"),
            (2, Quality.Minor, "smooth step"),
            (4, Quality.Minor, "gentle detour"),
        ],
        2 => // After the ii: straight to the V or the vii°
        [
            (7, Quality.Major, "classic move to the 5"),
            (11, Quality.Dim, "tense step"),
            (5, Quality.Major, "warm lift"),
        ],
        4 => // After the iii: go to the vi or the IV
        [
            (9, Quality.Minor, "sad turn"),
            (5, Quality.Major, "warm lift"),
            (2, Quality.Minor, "smooth step"),
        ],
        5 => // After the IV: build to the V, or the home I
        [
            (7, Quality.Major, "tension builds"),
            (0, Quality.Major, "home chord"),
            (2, Quality.Minor, "smooth step"),
            (5, Quality.Minor, "dark borrowed shade"),
        ],
        7 => // After the V: resolve home, or a deceptive move to the vi
        [
            (0, Quality.Major, "home chord"),
            (9, Quality.Minor, "surprise (deceptive)"),
            (5, Quality.Major, "warm lift"),
        ],
        9 => // After the vi: go to the ii, IV, V or iii
        [
            (2, Quality.Minor, "smooth step"),
            (5, Quality.Major, "warm lift"),
            (7, Quality.Major, "classic move to the 5"),
            (4, Quality.Minor, "gentle detour"),
        ],
        11 => // After the vii°: back to the home chord
        [
            (0, Quality.Major, "home chord"),
            (4, Quality.Minor, "gentle detour"),
        ],
        _ => DefaultMoves,
    };

    /// <summary>
    /// Offset 11 always gets m7b5 and offset 0 maj7, whatever quality the move names. In C, (9,
    /// Minor) gives "Am7".
    /// </summary>
    private static string SeventhSuffix(int semis, Quality q)
    {
        if (q == Quality.Dominant) return "7";
        return semis switch
        {
            0 => "maj7",
            5 => q == Quality.Major ? "maj7" : "m7", // IVmaj7, ivm7
            7 => "7",                                 // V7
            10 => "7",                                // bVII7
            11 => "m7b5",                             // viim7b5
            _ => "m7",                                // iim7, vim7, iiim7
        };
    }

    private static string TriadSuffix(Quality q) => q switch
    {
        Quality.Minor => "m",
        Quality.Dim => "dim",
        Quality.Dominant => "7",
        _ => "",
    };

    /// <summary>
    /// Each pitch class counts once, and an in-scale root scores 2. For example, E major in key C
    /// scores 2 (E) + 0 (G#) + 1 (B) = 3.
    /// </summary>
    private static int ScoreChord(Chord chord, int key)
    {
        var pitchClasses = new HashSet<int> { Mod12(chord.Root) };
        foreach (var interval in chord.PitchClassIntervals) pitchClasses.Add(Mod12(chord.Root + interval));

        int score = 0;
        foreach (var pc in pitchClasses)
        {
            // The root counts double.
            if (InScale(pc, key)) score += pc == Mod12(chord.Root) ? 2 : 1;
        }
        return score;
    }

    private struct SuggestState
    {
        public List<Suggestion> result;
        public int max;
        public int key;
        public bool seventh;
        public HashSet<string> seen;
        public bool hasPrev;
        public int prevRoot;
        public Chord previous;
    }

    private static void AddCandidate(int semis, Quality q, string reason, ref SuggestState state)
    {
        // Moves past the cap are dropped in table order, so earlier entries win.
        if (state.result.Count >= state.max) return;
        int root = ((state.key + semis) % 12 + 12) % 12;
        string suffix = state.seventh ? SeventhSuffix(semis, q) : TriadSuffix(q);
        // Flat keys and borrowed degrees spell their roots with flats.
        bool flats = NoteNames.PrefersFlats(state.key)
            || semis is 1 or 3 or 8 or 10; // bII / bIII / bVI / bVII
        string symbol = NoteNames.Name(root, flats) + suffix;
        // The symbol is added to seen before the repeat check, so a symbol rejected as a repeat
        // stays blocked as well.
        if (!state.seen.Add(symbol)) return; // same symbol only once
        var candidate = ChordParser.Parse(symbol);
        // Chords are compared by root and intervals, not by their written text.
        if (state.hasPrev && candidate.Root == state.prevRoot && candidate.PitchClassIntervals.SequenceEqual(state.previous.PitchClassIntervals)) return; // do not repeat
        state.result.Add(new(symbol, reason));
    }

    private static bool InScale(int pc, int key) =>
        MajorScaleOffsets.Contains(Mod12(pc - key));

    private static int Accidentals(int key)
    {
        for (int n = 0; n < 12; n++)
            if (Mod12(n * 7) == key) return Math.Min(n, 12 - n);
        return 0;
    }

    private static int Mod12(int x) => ((x % 12) + 12) % 12;
}
