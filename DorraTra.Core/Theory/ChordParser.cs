using System.Text;

namespace DorraTra.Core.Theory;

/// <summary>
/// Parses human chord symbols ("Cmaj7", "Am9", "F#m7b5", "G7sus4", "Dbmaj7/Ab", "Cmaj7(#11)") into degrees.
/// </summary>
public static class ChordParser
{
    /// <summary>
    /// Alteration tokens, ORDER MATTERS: specific before general ("sus4" before "sus").
    /// </summary>
    private static readonly string[] AlterationTokens =
    [
        "alt", "sus4", "sus2", "sus", "add13", "add11", "add9", "add6", "add4", "add2",
        "#11", "b13", "#5", "b5", "#9", "b9",
    ];

    /// <summary>
    /// Throws a FormatException carrying the same message that TryParse discards.
    /// </summary>
    public static Chord Parse(string symbol) =>
        TryParseCore(symbol, out var chord, out var error)
            ? chord
            : throw new FormatException(error);

    public static bool TryParse(string symbol, out Chord? chord) =>
        TryParseCore(symbol, out chord, out _);

    private static bool TryParseCore(string symbol, out Chord? chord, out string error)
    {
        chord = null;
        error = "";
        if (string.IsNullOrWhiteSpace(symbol))
        {
            error = "Chord symbol is empty.";
            return false;
        }

        var text = symbol.Trim();
        // "No chord" is accepted in three spellings, in any case, and is checked before the root
        // would fail on "N".
        if (text.Equals("N.C.", StringComparison.OrdinalIgnoreCase)
            || text.Equals("N.C", StringComparison.OrdinalIgnoreCase)
            || text.Equals("NC", StringComparison.OrdinalIgnoreCase))
        {
            chord = Chord.NoChord;
            return true;
        }

        // p is the index just past the root; 0 means no root note was read.
        var p = NoteNames.ReadNote(text, 0, out int root);
        if (p == 0)
        {
            error = $"Invalid chord '{text}': expected a root note A-G (optionally # or b) at the start.";
            return false;
        }

        // Work with a copy that has spaces and common separators removed: "Cmaj 7", "Db (#11)".
        var body = new StringBuilder();
        for (int i = p; i < text.Length; i++)
        {
            char c = text[i];
            // Brackets and commas are dropped, so "Cmaj7(#11)" parses exactly as "Cmaj7#11".
            if (char.IsWhiteSpace(c) || c is '(' or ')' or ',') continue;
            body.Append(c);
        }
        // "6/9" is a single compound chord in lead sheets, NOT a slash bass: protect it
        // before the bass-note split, which would turn "Dm6/9" into "Dm6" over bass A.
        var s = body.ToString().Replace("6/9", "69");
        int? bass = null;
        // Only the text after the last slash is taken as the bass: "Dbmaj7/Ab" gives bass Ab under
        // "Dbmaj7".
        var slash = s.LastIndexOf('/');
        if (slash >= 0)
        {
            var bassText = s[(slash + 1)..];
            if (!NoteNames.TryParsePitchClass(bassText, out var bpc))
            {
                error = $"Invalid chord '{text}': '{bassText}' after '/' is not a note name.";
                return false;
            }

            bass = bpc;
            s = s[..slash];
        }

        int i0 = 0;
        bool minor = false, dim = false, halfDim = false, aug = false, major7 = false;
        bool deltaMarker = false;

        // 1) Quality prefix. Accepts "Cmin7", "C-7", "Cmi", "Cm", "CM", "Cmaj", "CΔ", or just "C7".
        if (TryReadMarker(s, ref i0, out deltaMarker)) major7 = true;
        else if (At(s, i0, "min")) { minor = true; i0 += 3; }
        else if (At(s, i0, "mi")) { minor = true; i0 += 2; }
        else if (At(s, i0, "m") || At(s, i0, "-") || At(s, i0, "−")) { minor = true; i0 += 1; }
        else if (At(s, i0, "dim")) { dim = true; i0 += 3; }
        else if (At(s, i0, "°") || At(s, i0, "o")) { dim = true; i0 += 1; }
        else if (At(s, i0, "ø") || At(s, i0, "Ø")) { halfDim = true; i0 += 1; }
        else if (At(s, i0, "aug")) { aug = true; i0 += 3; }
        else if (At(s, i0, "+")) { aug = true; i0 += 1; }

        // A minor chord may carry a major-seventh marker after the minor marker:
        // "Dmmaj7" (or "Dm maj7") is D-minor with a major seventh.
        if (minor && TryReadMarker(s, ref i0, out bool minorDelta))
        {
            major7 = true;
            deltaMarker = minorDelta;
        }

        // 2) Extension number.
        int? extension = null;
        // Two-digit tokens come first. "69" must win over "6", or "C69" would leave a "9" that no
        // alteration token matches.
        foreach (var token in new[] { "13", "11", "69", "9", "7", "6", "5" })
        {
            if (At(s, i0, token)) { extension = int.Parse(token); i0 += token.Length; break; }
        }

        // 3) Build degrees. Quality sets the 3rd, 5th and 7th.
        // Triad qualities already fix the 3rd and 5th; the rest comes from the marker and extension.
        // m7b5 and dim7 differ (b7 vs bb7), hence the halfDim flag.
        int third = (minor || dim || halfDim) ? 3 : 4;
        // 6 is the flat fifth and 8 the sharp fifth.
        int fifth = (dim || halfDim) ? 6 : aug ? 8 : 7;
        // 9 is the double-flat seventh of dim7, 10 the minor seventh and 11 the major seventh. For
        // example, "Cm7b5" reads as minor with a 7 (0,3,7,10), then b5 swaps the 7 for a 6.
        int seventh = dim ? 9 : halfDim ? 10 : major7 ? 11 : 10;
        bool bare = !minor && !dim && !halfDim && !aug && !major7;

        var degrees = new SortedSet<int> { 0 };
        void Triad() { degrees.Add(third); degrees.Add(fifth); }

        switch (extension)
        {
            case null:
                Triad();
                if (halfDim) degrees.Add(10);
                // With a marker but no number, "CΔ" and "CmM" get the major seventh, while "Cmaj"
                // and "CM" stay plain triads.
                if (deltaMarker || (minor && major7)) degrees.Add(11); // mMaj7
                break;
            case 5: degrees.Add(7); break;            // power chord
            case 6: Triad(); degrees.Add(9); break;
            // Degrees above 12 are extensions: 14 is the ninth, 17 the eleventh and 21 the
            // thirteenth.
            case 69: Triad(); degrees.Add(9); degrees.Add(14); break;
            case 7: Triad(); degrees.Add(seventh); break;
            case 9: Triad(); degrees.Add(seventh); degrees.Add(14); break;
            // Only a plain dominant 11 loses its major third: "C11" gives 0,7,10,14,17, while
            // "Cm11" keeps its 3.
            case 11: Triad(); degrees.Add(seventh); degrees.Add(14); degrees.Add(17); if (bare) degrees.Remove(4); break;
            case 13: Triad(); degrees.Add(seventh); degrees.Add(14); degrees.Add(21); break;
        }

        while (i0 < s.Length)
        {
            string? hit = null;
            foreach (var token in AlterationTokens)
            {
                // Symbol tokens such as "#11" and "b9" still have to match exactly.
                bool ignoreCase = char.IsLetter(token[0]); // letter tokens like "add9" match in any case
                if (At(s, i0, token, ignoreCase)) { hit = token; break; }
            }
            if (hit == null)
            {
                error = $"Invalid chord '{text}': unrecognized text '{s[i0..]}'.";
                return false;
            }

            i0 += hit.Length;
            // Tokens apply in written order, so a later one can undo an earlier one: "Cadd9b9"
            // ends with 13 and no 14.
            Apply(degrees, hit);
        }

        chord = new Chord(text, root, [.. degrees.Where(i => i >= 0)], bass);
        return true;
    }

    /// <summary>Applies one alteration token to the degree set.</summary>
    private static void Apply(SortedSet<int> set, string token)
    {
        switch (token)
        {
            case "alt":
                // Altered dominant: drop the 5th, add a b7 if there is no 7th, then b9 #9 #11 b13.
                set.Remove(7);
                // 9 counts as a seventh here, as it does in dim7. For example, "C7alt" gives
                // 0,4,10,13,15,18,20.
                if (!set.Contains(10) && !set.Contains(11) && !set.Contains(9)) set.Add(10);
                set.Add(13); set.Add(15); set.Add(18); set.Add(20);
                break;
            case "sus":
            case "sus4":
                set.Remove(3); set.Remove(4); set.Add(5);
                if (!set.Contains(7)) set.Add(7);
                break;
            case "sus2":
                set.Remove(3); set.Remove(4); set.Add(2);
                if (!set.Contains(7)) set.Add(7);
                break;
            case "add13": set.Add(21); break;
            case "add11": set.Add(17); break;
            case "add9": set.Add(14); break;
            case "add6": set.Add(9); break;
            case "add4": set.Add(5); break;
            case "add2": set.Add(2); break;
            // This replaces a natural 11 if there is one; otherwise it only adds the sharp:
            // "Cmaj7#11" gives 0,4,7,11,18.
            case "#11": set.Remove(17); set.Add(18); break;
            case "b13": set.Remove(21); set.Add(20); break;
            case "#5": set.Remove(7); set.Add(8); break;
            case "b5": set.Remove(7); set.Add(6); break;
            case "#9": set.Remove(14); set.Add(15); break;
            case "b9": set.Remove(14); set.Add(13); break;
        }
    }

    /// <summary>
    /// Reads a major-seventh marker at position p: "maj" in any case, "ma" followed by a digit
    /// (Cma9), a capital "M" ("CM"), or a triangle ("CΔ"), which also sets <paramref name="delta"/>.
    /// </summary>
    private static bool TryReadMarker(string s, ref int p, out bool delta)
    {
        delta = false;
        if (At(s, p, "maj", ignoreCase: true)) { p += 3; return true; }
        // Without a digit after it, "ma" is not a marker: "Cma" then reads as minor and fails on
        // the leftover "a".
        if (At(s, p, "ma") && p + 2 < s.Length && char.IsDigit(s[p + 2])) { p += 2; return true; }
        if (At(s, p, "M")) { p += 1; return true; }
        if (At(s, p, "Δ") || At(s, p, "∆")) { p += 1; delta = true; return true; }
        return false;
    }

    private static bool At(string s, int p, string token, bool ignoreCase = false)
    {
        // Positions out of range give false, so callers can probe past the end.
        if (p < 0 || p + token.Length > s.Length) return false;
        return string.Compare(s, p, token, 0, token.Length,
            ignoreCase
                ? StringComparison.OrdinalIgnoreCase
                : StringComparison.Ordinal) == 0;
    }
}
