using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;
using DorraTra.Core.Theory;

namespace DorraTra.Core.Import;

/// <summary>
/// Learns a style from an arranged song. For each energy level the bars that play it are
/// quantised to pattern steps, and the patterns most of them agree on become the style's drums,
/// bass, keys and pad.
/// </summary>
public static class StyleLearner
{
    /// <summary>
    /// Only these parts make up a style variation; melody and the spare lanes are never learned.
    /// </summary>
    public static readonly Part[] Learnable =
        [Part.Drums, Part.Bass, Part.Keys, Part.Pad];

    /// <summary>
    /// Bar windows start half a step early, so a note played just ahead of a downbeat counts in the
    /// bar it leads into.
    /// </summary>
    private const long StepTicksHalf = Arranger.StepTicks / 2;

    /// <summary>
    /// Learns a style from the arranged song. Passing a <paramref name="parse"/> lets the chord
    /// symbols be read with the caller's parser instead of the core one.
    /// </summary>
    public static Style Learn(Song song, ArrangementResult arr, string id, string name,
        IReadOnlyCollection<Part> parts, string genre = "My styles", Func<string, Chord>? parse = null)
    {
        parse ??= ChordParser.Parse;
        var meter = arr.Meter;
        var steps = meter.StepsPerBar;
        long barTicks = arr.BarTicks;
        var builtIn = BuiltInStyles.Get(song.StyleId);
        // The song's own swing, else the built-in style's.
        var swing = song.Swing ?? builtIn.Swing;
        // Quantize places swung offsets by position within a group of four steps, so any other
        // beat division learns straight.
        if (meter.StepsPerBeat != 4) swing = 0; // only an even-quaver meter has an off-beat to move

        // When some section with chords goes above energy 3, the energy-3 sections are left out.
        var anyMax = song.Sections.Any(s => s.Energy >= 4 && !string.IsNullOrWhiteSpace(s.Chords));
        var bars = new List<BarData>();
        foreach (var b in arr.Bars)
        {
            var sec = song.Sections[b.SectionIndex];
            if (anyMax && sec.Energy == 3) continue;
            var grid = ChordSheet.Parse(sec.Chords, meter);
            // Bars past the end of the section's chord sheet have no chords to read and are
            // skipped.
            if (b.BarInSection >= grid.Count) continue;
            var fill = SectionFills.Parse(sec.Fills).TryGetValue(b.BarInSection, out int f) ? f : 0;
            var chords = grid[b.BarInSection]
                .Select(sl =>
                {
                    Chord c;
                    // A symbol the parser rejects becomes no chord rather than stopping the
                    // learning.
                    try { c = parse(sl.Symbol); } catch { c = Chord.NoChord; }
                    // Chords move by the song's transposition so their roots match the arranged
                    // notes. Mod12 keeps the pitch class in 0–11 for a negative shift.
                    if (!c.IsNoChord && song.Transpose != 0)
                        c = c with
                        {
                            Root = Mod12(c.Root + song.Transpose),
                            Bass = c.Bass is { } bb ? Mod12(bb + song.Transpose) : null,
                        };
                    // End is exclusive: the slice covers steps Start to Start + LengthSteps - 1.
                    return (sl.StartStep, sl.StartStep + sl.LengthSteps, c);
                })
                .ToList();
            bars.Add(new BarData(b.StartTick, EnergyLevel.StyleLevel(sec.Energy), fill,
                LastOfSection: b.BarInSection == grid.Count - 1, chords));
        }

        // The arranged notes of each part, by start time.
        var notesByPart = arr.Notes.GroupBy(n => n.Part)
            .ToDictionary(g => g.Key, g => g.OrderBy(n => n.StartTick).ToList());

        List<NoteEvent> Notes(Part p, BarData bar)
        {
            if (!notesByPart.TryGetValue(p, out var all)) return [];
            // The window is [bar start - half step, next bar start - half step).
            long from = bar.Start - StepTicksHalf, to = bar.Start + barTicks - StepTicksHalf;
            return all.Where(n => n.StartTick >= from && n.StartTick < to).ToList();
        }

        int Q(long tick, BarData bar) => Quantize(tick - bar.Start, swing, steps);

        // The program the song used most for a learned part, else the built-in one.
        int Prog(Part p, int fallback) =>
            !parts.Contains(p)
                ? fallback
                : arr.Programs.Where(pc => pc.Part == p).GroupBy(pc => pc.Program)
                    .OrderByDescending(g => g.Count()).Select(g => (int?)g.Key).FirstOrDefault() ?? fallback;

        var variations = new Dictionary<int, StyleVariation>();
        var fills = new Dictionary<int, Dictionary<int, string>>();

        // Only energy levels 1 to 3 get a variation.
        for (int energy = 1; energy <= 3; energy++)
        {
            // Bars of this energy level that are NOT a fill.
            var ofThis = bars.Where(b => b.Energy == energy && b.Fill == 0).ToList();
            var v = builtIn.Energy.TryGetValue(energy, out var iv)
                ? iv
                : builtIn.Energy.Values.First();

            Dictionary<int, string>? drums = null;
            string? bass = null, keys = null, pad = null;
            if (ofThis.Count > 0)
            {
                // A part is learned only when chosen and playing in at least one bar of this
                // level. Its silent bars still count as votes for rests.
                if (parts.Contains(Part.Drums)
                        && ofThis.Any(b => Notes(Part.Drums, b).Count > 0))
                    drums = LearnDrums(ofThis.Select(b =>
                        Notes(Part.Drums, b).Select(n => (Q(n.StartTick, b), n.Note, n.Velocity)).ToList()).ToList(), steps);
                if (parts.Contains(Part.Bass) && ofThis.Any(b => Notes(Part.Bass, b).Count > 0))
                    bass = Majority(ofThis.Select(b => BassBar(Notes(Part.Bass, b), b, Q, steps)).ToList(), steps);
                if (parts.Contains(Part.Keys) && ofThis.Any(b => Notes(Part.Keys, b).Count > 0))
                    keys = Majority(ofThis.Select(b => ChordBar(Notes(Part.Keys, b), b, Q, steps)).ToList(), steps);
                if (parts.Contains(Part.Pad) && ofThis.Any(b => Notes(Part.Pad, b).Count > 0))
                    pad = Majority(ofThis.Select(b => ChordBar(Notes(Part.Pad, b), b, Q, steps)).ToList(), steps);
            }

            // A level with nothing learned stays out here and borrows a neighbour's variation
            // below.
            if (drums == null && bass == null && keys == null && pad == null) continue;

            variations[energy] = new StyleVariation
            {
                Drums = drums ?? v.Drums,
                Bass = bass ?? v.Bass,
                Keys = keys ?? v.Keys,
                Pad = pad ?? v.Pad,
            };

            // Fill bars are those marked as fills, and the last bar of a section whose drums
            // clearly differ from the learned body.
            if (drums != null)
            {
                // Fill bars are marked fills, plus unmarked section endings whose drums share less
                // than 60% of their hits with the learned body. Only bars with drums count.
                var fb = bars.Where(b => b.Energy == energy
                        && (b.Fill > 0
                            || (b.LastOfSection && b.Fill == 0
                                && Overlap(LearnDrums(
                                    [Notes(Part.Drums, b).Select(n => (Q(n.StartTick, b), n.Note, n.Velocity)).ToList()],
                                    steps), drums) < 0.6)))
                    .Where(b => Notes(Part.Drums, b).Count > 0).ToList();
                if (fb.Count > 0)
                    fills[energy] = LearnDrums(fb.Select(b =>
                        Notes(Part.Drums, b).Select(n => (Q(n.StartTick, b), n.Note, n.Velocity)).ToList()).ToList(), steps);
            }
        }

        if (variations.Count == 0)
            throw new InvalidOperationException("There's nothing playing in the song to learn from.");

        // A missing level borrows the nearest learned one, lower first. With only level 3 learned,
        // level 1 takes 3's, then level 2 takes 1's. At least one level is learned, so a candidate
        // is always found.
        for (int e = 1; e <= 3; e++)
            if (!variations.ContainsKey(e))
                variations[e] = variations[new[] { e - 1, e + 1, e - 2, e + 2 }.First(variations.ContainsKey)];

        // Built-in fills stand in only when the drums are not learned.
        foreach (int e in new[] { 1, 2, 3 })
            if (!fills.ContainsKey(e) && builtIn.Fills.TryGetValue(e, out var d)
                    && !parts.Contains(Part.Drums))
                fills[e] = d;

        // Only learned parts take the song's program: the one used most, the first seen winning a
        // tie. The built-in ending is kept only in the same meter. A level with learned drums but
        // no fill bars gets no fill.
        return new Style
        {
            Id = id,
            Name = name,
            Genre = genre,
            TimeSignature = meter.Id,
            Description = "Made from “" + song.Title + "”.",
            DefaultTempo = song.Tempo,
            Swing = System.Math.Round(swing, 2),
            BassProgram = Prog(Part.Bass, builtIn.BassProgram),
            KeysProgram = Prog(Part.Keys, builtIn.KeysProgram),
            PadProgram = Prog(Part.Pad, builtIn.PadProgram),
            Energy = variations,
            Fills = fills,
            Ending = builtIn.TimeSignature == meter.Id ? builtIn.Ending : null,
        };
    }

    /// <summary>
    /// The pattern step nearest to an offset, in the source's own clock. Under swing the steps
    /// are shifted, so the nearest in time is not necessarily the nearest *index*.
    /// </summary>
    public static int Quantize(long offset, double swing, int steps)
    {
        int best = 0;
        double bestD = double.MaxValue;
        // Candidates run one past the bar, so a note just before the next downbeat isn't forced
        // onto an inner step. The clamp then puts it on the last step.
        for (int i = 0; i <= steps; i++)
        {
            // Within each group of four steps, the 2nd moves a quarter step times swing, the 3rd
            // two thirds, the 4th a half. At swing 1, step 2 sits at 2.67 steps.
            double opt = i * Arranger.StepTicks + (i % 4) switch
            {
                1 => swing * Arranger.StepTicks * 0.25,
                2 => swing * (Arranger.StepTicks * 2 / 3.0),
                3 => swing * Arranger.StepTicks * 0.5,
                _ => 0,
            };
            double d = System.Math.Abs(offset - opt);
            if (d < bestD) { bestD = d; best = i; }
        }
        // Negative offsets, from the half-step lead of the bar window, land on step 0.
        return System.Math.Clamp(best, 0, steps - 1);
    }

    private static Dictionary<int, string> LearnDrums(List<List<(int Step, int Note, int Velocity)>> bars, int steps)
    {
        var pattern = new Dictionary<int, string>();
        int n = bars.Count;
        foreach (int note in bars.SelectMany(b => b.Select(h => h.Note)).Distinct().Order())
        {
            var sb = new char[steps];
            bool hit = false;
            for (int step = 0; step < steps; step++)
            {
                // Per bar, the loudest hit of this note on this step, or none.
                var onThisStep = bars.Select(b => b.Where(h => h.Note == note && h.Step == step)
                    .Select(h => h.Velocity).DefaultIfEmpty(-1).Max()).Where(v => v >= 0).ToList();
                // A step is kept when at least half the bars hit it, so 3 of 6 qualifies. n counts
                // bars without drums too.
                if (onThisStep.Count * 2 >= n && onThisStep.Count > 0)
                {
                    double avg = onThisStep.Average();
                    // The average of the per-bar velocities: 108 and above is 'X', 70 and above
                    // 'x', else 'o'.
                    sb[step] = avg >= 108 ? 'X' : avg >= 70 ? 'x' : 'o';
                    hit = true;
                }
                else sb[step] = '.';
            }
            // A drum note with no kept step is left out of the pattern.
            if (hit) pattern[note] = new string(sb);
        }
        return pattern;
    }

    private static double Overlap(Dictionary<int, string> a, Dictionary<int, string> b)
    {
        int same = 0, both = 0;
        foreach (int note in a.Keys.Union(b.Keys))
        {
            string x = a.GetValueOrDefault(note, ""), y = b.GetValueOrDefault(note, "");
            for (int i = 0; i < System.Math.Max(x.Length, y.Length); i++)
            {
                bool sx = i < x.Length && x[i] != '.', sy = i < y.Length && y[i] != '.';
                if (sx && sy) same++;
                if (sx || sy) both++;
            }
        }
        // Shared sounding steps over steps sounding in either, so 3 shared of 5 gives 0.6. Two
        // empty patterns count as identical.
        return both == 0 ? 1 : (double)same / both;
    }

    /// <summary>
    /// Names each bass onset by its role in the chord at that step: the bass note or root ('R',
    /// or '8' an octave or more above the lowest one), third, fifth ('L' below the lowest bass
    /// note), seventh, and 'A' for anything else. Held steps are '-'.
    /// </summary>
    private static string BassBar(List<NoteEvent> notes, BarData bar, Func<long, BarData, int> stepOf, int steps)
    {
        var s = Enumerable.Repeat('.', steps).ToArray();
        if (notes.Count == 0) return new string(s);
        // One onset per step: the lowest note there.
        var located = notes.Select(n => (step: stepOf(n.StartTick, bar), n))
            .GroupBy(x => x.step).OrderBy(g => g.Key)
            .Select(g => g.OrderBy(x => x.n.Note).First()).ToList();
        // The lowest note that is its chord's bass note, which '8' and 'L' are measured against.
        // Without one, neither mark appears.
        int? floor = located
            .Where(o => !bar.ChordAt(o.step).IsNoChord && Mod12(o.n.Note) == bar.ChordAt(o.step).BassPitchClass)
            .Min(o => (int?)o.n.Note);

        for (int i = 0; i < located.Count; i++)
        {
            var (step, n) = located[i];
            var ch = bar.ChordAt(step);
            char v;
            if (ch.IsNoChord) v = 'R';
            else
            {
                int iv = Mod12(n.Note - ch.Root);
                // The bass pitch class is checked before the root, so a slash chord's bass note
                // reads 'R' too.
                if (Mod12(n.Note) == ch.BassPitchClass) v = floor is { } fl && n.Note >= fl + 12 ? '8' : 'R';
                else if (iv == 0) v = floor is { } fl && n.Note >= fl + 12 ? '8' : 'R';
                else if (iv == ch.ThirdInterval % 12) v = '3';
                else if (iv == ch.FifthInterval % 12) v = floor is { } fl && n.Note < fl ? 'L' : '5';
                else if (ch.SeventhInterval is { } se && iv == se % 12) v = '7';
                else v = 'A';
            }
            s[step] = v;

            int len = (int)System.Math.Round(n.LengthTicks / (double)Arranger.StepTicks);
            // Held for the note's rounded length, at least one step, cut at the next onset and at
            // the bar end.
            int stop = System.Math.Min(steps, System.Math.Min(step + System.Math.Max(1, len),
                i + 1 < located.Count ? located[i + 1].step : steps));
            for (int k = step + 1; k < stop; k++) s[k] = '-';
        }
        return new string(s);
    }

    private static string ChordBar(List<NoteEvent> notes, BarData bar, Func<long, BarData, int> stepOf, int steps)
    {
        var s = Enumerable.Repeat('.', steps).ToArray();
        if (notes.Count == 0) return new string(s);
        var located = notes.GroupBy(n => stepOf(n.StartTick, bar)).OrderBy(g => g.Key).ToList();

        for (int i = 0; i < located.Count; i++)
        {
            int step = located[i].Key;
            var group = located[i].OrderBy(n => n.Note).ToList();
            // Before any chord span, the default span plays nothing, so played is empty and the
            // group is marked as a voicing.
            var span = bar.Chords.LastOrDefault(c => c.Start <= step);
            var played = notes
                .Where(n => { int t = stepOf(n.StartTick, bar); return t >= span.Start && t < span.End; })
                .Select(n => n.Note).Distinct().Order().ToList();
            // In the single-note case the digit caps at '4': index 0 gives '1', index 3 or more
            // gives '4'.
            double avg = group.Average(n => n.Velocity);

            char v;
            // Three or more notes at once, or every note the chord span plays, is a voicing marked
            // by its velocity; otherwise a single note is named by its place among the span's
            // notes, and a pair by whether it starts from the lowest one.
            if (group.Count >= 3 || played.Count <= group.Count)
                v = avg >= 100 ? 'X' : avg >= 72 ? 'x' : 'o';
            else if (group.Count == 1)
                v = (char)('1' + System.Math.Min(3, played.IndexOf(group[0].Note)));
            else
                v = played.IndexOf(group[0].Note) == 0 ? 'b' : 't';
            s[step] = v;

            int len = (int)System.Math.Round(group.Max(n => n.LengthTicks) / (double)Arranger.StepTicks);
            int stop = System.Math.Min(steps, System.Math.Min(step + System.Math.Max(1, len),
                i + 1 < located.Count ? located[i + 1].Key : steps));
            for (int k = step + 1; k < stop; k++) s[k] = '-';
        }
        return new string(s);
    }

    /// <summary>
    /// Each step takes the mark most of the source bars agree on, a rest on a tie. A hold that
    /// no longer follows a sounding step is cleared.
    /// </summary>
    private static string Majority(List<string> bars, int steps)
    {
        var s = new char[steps];
        // Bars shorter than the pattern vote rests past their end. Ties go to the rest because '.'
        // sorts first; between two other marks, the one seen first wins.
        for (int k = 0; k < steps; k++)
            s[k] = bars
                .Select(b => k < b.Length ? b[k] : '.')
                .GroupBy(c => c)
                .OrderByDescending(g => g.Count()).ThenBy(g => g.Key != '.' ? 1 : 0)
                .First().Key;
        // Runs left to right, so a whole run of holds after a rest is cleared: ".--x" becomes
        // "...x".
        for (int k = 0; k < steps; k++)
            if (s[k] == '-' && (k == 0 || s[k - 1] == '.')) s[k] = '.';
        return new string(s);
    }

    /// <summary>
    /// Keeps results in 0–11 for negatives, so -1 gives 11.
    /// </summary>
    private static int Mod12(int x) => ((x % 12) + 12) % 12;

    /// <summary>One learned bar, in the song's own clock.</summary>
    private sealed record BarData(long Start, int Energy, int Fill, bool LastOfSection,
        List<(int Start, int End, Chord Chord)> Chords)
    {
        /// <summary>The chord sounding at a step; <see cref="Chord.NoChord"/> before any is established.</summary>
        public Chord ChordAt(int step) => Chords.LastOrDefault(c => c.Start <= step).Chord ?? Chord.NoChord;

        /// <summary>
        /// The next chord after a step with a different root; when the bar holds on, the chord
        /// itself.
        /// </summary>
        public Chord NextChordAfter(int step)
        {
            var now = ChordAt(step);
            foreach (var c in Chords)
                if (c.Start > step && c.Chord.Root != now.Root) return c.Chord;
            return now;
        }
    }
}
