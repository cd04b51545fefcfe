using DorraTra.Core.Model;

namespace DorraTra.Core.Import;

public static class TrackClassifier
{
    /// <summary>Stamps Guess (the pick) and Role (the same pick, until the user changes it). Both left Ignore when there's nothing to go on.</summary>
    public static void Classify(ImportedTrack t)
    {
        var (role, reason) = Decide(t);
        t.Guess = role;
        t.GuessReason = reason;
        t.Role = role;
    }

    /// <summary>
    /// Checks run top to bottom and the first match wins, so reordering changes the result.
    /// </summary>
    private static (TrackRole Role, string Reason) Decide(ImportedTrack t)
    {
        // Without this an empty track would fall through the later checks and get a role.
        if (t.Notes.Count == 0) return (TrackRole.Ignore, "no notes");

        // These say exactly what they are; believe them first
        if (t.Channel == 9) return (TrackRole.Drums, "channel 10");
        string name = (t.Name ?? "").ToLowerInvariant();
        if (HasAny(name, "drum", "kit", "perc", "beat")) return (TrackRole.Drums, "name says drums");
        if (HasAny(name, "bass")) return (TrackRole.Bass, "name says bass");
        if (HasAny(name, "pad", "string", "choir")) return (TrackRole.Pad, "name says pad");
        if (HasAny(name, "melody", "lead", "vocal", "voice", "sing", "flute", "sax", "trumpet")) return (TrackRole.Melody, "name says melody");
        if (HasAny(name, "piano", "keys", "organ", "guitar", "rhodes")) return (TrackRole.Keys, "name says keys");

        var (density, pitch, dur) = Stats(t.Notes);
        int prog = t.Program;
        if (prog is >= 32 and <= 39) return (TrackRole.Bass, "bass sound");
        // In patterns "and" binds tighter than "or", so these are two ranges, 48–55 and 88–95.
        if (prog is >= 88 and <= 95 or >= 48 and <= 55) return (TrackRole.Pad, "pad or string sound");
        if (prog is >= 56 and <= 79) return (TrackRole.Melody, "horn or reed sound");
        if (prog is >= 112 and <= 119 && dur < 120) return (TrackRole.Drums, "percussion sound");

        // Last, the notes alone. 35 is the lowest a drum is and 81 the highest General MIDI puts one.
        int drumy = t.Notes.Count(n => n.Note is >= 35 and <= 81);
        bool hasKit = t.Notes.Any(n => n.Note is 36 or 38 or 42);
        if (drumy > 0.8 * t.Notes.Count && dur < 120 && hasKit) return (TrackRole.Drums, "sounds like a drum kit");

        if (pitch < 52 && density < 1.4) return (TrackRole.Bass, "low, one note at a time");
        if (density >= 2.2 && dur >= 960) return (TrackRole.Pad, "long held chords");
        if (density >= 1.8) return (TrackRole.Keys, "chords");
        if (pitch >= 60 && density < 1.4) return (TrackRole.Melody, "high single line");
        return (TrackRole.Keys, "mixed notes");
    }

    // True when the name contains any of the words.
    private static bool HasAny(string s, params string[] words) => words.Any(s.Contains);

    /// <summary>How busy, the usual pitch and how long each note lasts across one track.</summary>
    public static (double Density, int MedianPitch, long MedianDur) Stats(IReadOnlyList<ClipNote> notes)
    {
        if (notes.Count == 0) return (0, 0, 0);
        var sorted = notes.OrderBy(n => n.Start).ToList();

        // How many notes are sounding at each note's start, averaged
        var ends = new PriorityQueue<long, long>();
        double at = 0;
        foreach (var n in sorted)
        {
            while (ends.Count > 0 && ends.Peek() <= n.Start) ends.Dequeue();
            // Ends are dequeued by earliest end, so a note ending exactly where the next starts is
            // no longer counted. The count includes the note itself, so density is at least 1:
            // notes at 0 and 50, each 100 long, give 1 then 2, averaging 1.5.
            ends.Enqueue(n.Start + n.Length, n.Start + n.Length);
            at += ends.Count;
        }

        var pitches = notes.Select(n => n.Note).OrderBy(x => x).ToList();
        var lengths = notes.Select(n => n.Length).OrderBy(x => x).ToList();
        // Index Count/2 takes the upper middle on an even count: lengths 10, 20, 30, 40 give 30.
        return (at / notes.Count, pitches[pitches.Count / 2], lengths[lengths.Count / 2]);
    }
}
