/*
 * Guesses a key and a chord sequence from imported notes. DetectKey sums pitch classes into a
 * twelve-bin histogram and ranks all 24 major and minor keys by correlation with the profiles.
 * DetectChords spreads notes over steps, sums the steps into one segment per beat, and scores each
 * segment against every chord template plus a no-chord state. It then picks the best path with a
 * dynamic-programming pass whose change cost favours bar lines. Runs of the same state become
 * DetectedChord spans, each with an unsure flag and an optional slash bass.
 */
using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;
using DorraTra.Core.Theory;

namespace DorraTra.Core.Import;

/// <summary>Detected chord with its time span for display.</summary>
public sealed record DetectedChord(string Symbol, long Start, long End, bool Unsure);

/// <summary>
/// Weight scales a note's share in both detectors. In DetectChords, IsBass sends the note into the
/// bass histogram.
/// </summary>
public readonly record struct AnalysisNote(ClipNote Note, double Weight, bool IsBass);

public static class HarmonyAnalyzer
{
    // Krumhansl-Schmuckler probe-tone profiles.
    private static readonly double[] MajorProfile =
        [6.35, 2.23, 3.48, 2.33, 4.38, 4.09, 2.52, 5.19, 2.39, 3.66, 2.29, 2.88];
    private static readonly double[] MinorProfile =
        [6.33, 2.68, 3.52, 5.38, 2.60, 3.53, 2.54, 4.75, 3.98, 2.69, 3.34, 3.17];

    // Chord vocabulary with a small cost that favours simpler spellings when the evidence is close.
    private static readonly (string Suffix, double Cost)[] Types =
    [
        ("", 0), ("m", 0), ("7", 0.03), ("maj7", 0.04), ("m7", 0.03), ("6", 0.07), ("m6", 0.08),
        ("dim", 0.07), ("m7b5", 0.07), ("dim7", 0.09), ("sus4", 0.06), ("sus2", 0.07), ("7sus4", 0.08),
        ("aug", 0.09), ("add9", 0.08),
    ];

    /// <summary>
    /// Pcs holds the chord's pitch classes shifted to Root, each in 0..11.
    /// </summary>
    private sealed record Template(int Root, string Suffix, int[] Pcs, double Cost);

    /// <summary>
    /// Yields 12 roots times the Types entries, in that order. Each suffix is parsed once on C, and
    /// its intervals are shifted by adding the root modulo 12; for example, intervals 0, 4, 7 at
    /// root 2 give 2, 6, 9.
    /// </summary>
    private static Template[] BuildTemplates()
    {
        var list = new List<Template>();
        for (int root = 0; root < 12; root++)
        {
            foreach (var (suffix, cost) in Types)
            {
                var chord = ChordParser.Parse("C" + suffix);
                int[] pcs = chord.PitchClassIntervals.Select(i => (i + root) % 12).ToArray();
                list.Add(new Template(root, suffix, pcs, cost));
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// Static initializers run in textual order, so this must stay after Types; if it were placed
    /// above, BuildTemplates would read Types while it is still null.
    /// </summary>
    private static readonly Template[] Templates = BuildTemplates();

    public static KeyGuess DetectKey(IEnumerable<AnalysisNote> notes)
    {
        var hist = new double[12];
        foreach (var n in notes)
            hist[Mod12(n.Note.Note)] += Math.Min(n.Note.Length, Arranger.BarTicks) * n.Note.Velocity / 100.0 * n.Weight;
        return RankKeys(hist).First();
    }

    /// <summary>Key candidates scored by correlation, best first.</summary>
    public static List<KeyGuess> RankKeys(double[] hist)
    {
        var ranked = new List<(int Tonic, bool Minor, double Score)>();
        for (int r = 0; r < 12; r++)
        {
            ranked.Add((r, false, Correlate(hist, MajorProfile, r)));
            ranked.Add((r, true, Correlate(hist, MinorProfile, r)));
        }
        ranked.Sort((a, b) => b.Score.CompareTo(a.Score));
        // Only the top key gets a score, which is its lead over the runner-up; every other key
        // gets 0. For example, scores 0.82 and 0.75 give the first guess 0.07.
        double second = ranked.Count > 1 ? ranked[1].Score : 0;
        return ranked.Select((k, i) => new KeyGuess(k.Tonic, k.Minor, i == 0 ? k.Score - second : 0)).ToList();
    }

    /// <summary>
    /// Pearson correlation between the profile and the histogram rotated so that profile[0] lines
    /// up with pitch class root. The result lies in -1..1, and it is 0 when either side is flat,
    /// such as an empty histogram.
    /// </summary>
    private static double Correlate(double[] hist, double[] profile, int root)
    {
        double ha = hist.Average(), pa = profile.Average();
        double num = 0, den1 = 0, den2 = 0;
        for (int i = 0; i < 12; i++)
        {
            double x = hist[(i + root) % 12] - ha, y = profile[i] - pa;
            num += x * y;
            den1 += x * x;
            den2 += y * y;
        }
        return den1 > 0 && den2 > 0 ? num / Math.Sqrt(den1 * den2) : 0;
    }

    /// <summary>
    /// Score every beat against each chord template under the key and join the beats into chords,
    /// with a change cost that favours bar lines. A chord that barely beats its closest rival is
    /// marked unsure, and a bass note other than the root that clearly dominates becomes a slash.
    /// </summary>
    public static List<DetectedChord> DetectChords(IReadOnlyList<AnalysisNote> notes, Meter meter,
        long startTick, int bars, KeyGuess key)
    {
        const int Step = Arranger.StepTicks;
        // A segment spans sub steps, so segments are beats and segsPerBar comes from integer
        // division.
        int sub = meter.StepsPerBeat;
        int segsPerBar = meter.StepsPerBar / sub;
        int segments = bars * segsPerBar;
        int steps = bars * meter.StepsPerBar;
        // Zero segments would make the later m[0, a] indexing fail, so this returns an empty list
        // first.
        if (segments == 0) return new List<DetectedChord>();

        // histA: all notes; histB: bass notes.
        var histA = new double[steps, 12];
        var histB = new double[steps, 12];
        // Lowest candidate note per step, where int.MaxValue means none.
        int[] melodic = Enumerable.Repeat(int.MaxValue, steps).ToArray();
        bool hasBass = notes.Any(n => n.IsBass);

        foreach (var an in notes)
        {
            var n = an.Note;
            long nStart = n.Start - startTick;
            long nEnd = nStart + n.Length;
            // This is the range of steps the note overlaps, clamped to the window; notes wholly
            // outside the window give to < from and are skipped. For example, with Step 120, a
            // note from 100 to 250 covers steps 0..2.
            int from = (int)Math.Max(0, Math.Floor(nStart / (double)Step));
            int to = (int)Math.Min(steps - 1, Math.Ceiling(nEnd / (double)Step) - 1);
            for (int i = from; i <= to; i++)
            {
                long os = Math.Max(nStart, (long)i * Step), oe = Math.Min(nEnd, (long)(i + 1) * Step);
                if (oe <= os) continue;
                // The covered fraction of the step, times velocity over 100, times weight. For
                // example, 60 of 120 ticks at velocity 100 and weight 1 adds 0.5.
                double w = (oe - os) / (double)Step * n.Velocity / 100.0 * an.Weight;
                histA[i, Mod12(n.Note)] += w;
                if (an.IsBass)
                    histB[i, Mod12(n.Note)] += w;
                else if (!hasBass && n.Note < 52 && oe - os >= Step / 2 && n.Note < melodic[i])
                    melodic[i] = n.Note;
            }
        }
        // Without a bass track, the lowest low note of each step stands in for the bass.
        if (!hasBass)
            for (int w = 0; w < steps; w++)
                if (melodic[w] != int.MaxValue)
                    histB[w, Mod12(melodic[w])] += 1.0;

        var scale = key.Scale;
        int T = Templates.Length;
        // Column T is the no-chord state.
        var m = new double[segments, T + 1];
        var segHist = new double[segments][];
        var segBass = new double[segments][];
        for (int sg = 0; sg < segments; sg++)
        {
            var v = new double[12];
            var bass = new double[12];
            for (int st = sg * sub; st < (sg + 1) * sub; st++)
                for (int pc = 0; pc < 12; pc++)
                {
                    v[pc] += histA[st, pc];
                    bass[pc] += histB[st, pc];
                }
            segHist[sg] = v;
            segBass[sg] = bass;

            double total = v.Sum();
            double bassTotal = bass.Sum();
            // A silent segment scores 0 for every chord and 0.1 for no chord.
            if (total < 1e-6)
            {
                // Silence favours "no chord".
                for (int t = 0; t < T; t++) m[sg, t] = 0;
                m[sg, T] = 0.1;
                continue;
            }
            // Turns the counts into fractions; the bass is left unnormalised when it is empty.
            for (int pc = 0; pc < 12; pc++) { v[pc] /= total; if (bassTotal > 0) bass[pc] /= bassTotal; }

            // Strength grows with the number of pitch classes above 8%: one such class gives
            // (1/3)² ≈ 0.11, and three or more give 1. Thin segments therefore score chords weakly
            // and penalise no-chord weakly.
            int sounding = v.Count(x => x > 0.08);
            double strength = Math.Min(1.0, sounding / 3.0);
            strength *= strength;
            for (int t = 0; t < T; t++) m[sg, t] = strength * Score(Templates[t], v, bassTotal > 0 ? bass : null, scale);
            m[sg, T] = -0.5 * strength;
        }

        var best = new double[T + 1];
        var cameFrom = new int[segments, T + 1];
        // No-chord gets a 0.01 head start in the first segment.
        for (int a = 0; a <= T; a++) best[a] = m[0, a] + (a == T ? 0.01 : 0);
        for (int b = 1; b < segments; b++)
        {
            double add = ChangeCost(b % segsPerBar, segsPerBar, meter);
            int cb = 0;
            // Since a change costs the same from any earlier state, only the best earlier state cb
            // needs to be tried as a switch source.
            for (int pred = 1; pred <= T; pred++) if (best[pred] > best[cb]) cb = pred;
            var nb = new double[T + 1];
            for (int c = 0; c <= T; c++)
            {
                double stay = best[c], changeScore = best[cb] - add;
                // A tie keeps the current state. When cb equals c, staying always wins because add
                // is positive.
                if (stay >= changeScore) { nb[c] = stay + m[b, c]; cameFrom[b, c] = c; }
                else { nb[c] = changeScore + m[b, c]; cameFrom[b, c] = cb; }
            }
            best = nb;
        }
        var state = new int[segments];
        int t2 = 0; for (int a = 1; a <= T; a++) if (best[a] > best[t2]) t2 = a;
        // Walks cameFrom back from the best final state.
        for (int b = segments - 1; b >= 0; b--) { state[b] = t2; t2 = cameFrom[b, t2]; }

        var list = new List<DetectedChord>();
        long segTicks = (long)sub * Step;
        int first = 0;
        while (first < segments)
        {
            // "No chord" is cut on bar lines; real chords run on.
            int last = first;
            // A run extends while the state repeats, but a no-chord run stops at each bar line.
            while (last + 1 < segments && state[last + 1] == state[first] && (state[first] != T || (last + 1) % segsPerBar != 0))
                last++;

            int id = state[first];
            string symbol;
            bool unsure = false;
            if (id == T)
            {
                symbol = "N.C.";
            }
            else
            {
                var tpl = Templates[id];
                symbol = NoteNames.Name(tpl.Root, key.PrefersFlats) + tpl.Suffix;
                var bassSum = new double[12];
                double margin = 0;
                int counted = 0;
                for (int s = first; s <= last; s++)
                {
                    for (int pc = 0; pc < 12; pc++) bassSum[pc] += segBass[s][pc];
                    // Silent segments still add bass but skip the margin.
                    if (segHist[s].Sum() <= 0) continue;
                    // Closest rival with another root and other notes.
                    double rival = double.MinValue;
                    // Templates with the same root or the same notes, such as C versus C7 or C6
                    // versus Am7, are not treated as rivals.
                    for (int t = 0; t < T; t++)
                        if (Templates[t].Root != tpl.Root && !SameNotes(Templates[t], tpl) && m[s, t] > rival)
                            rival = m[s, t];
                    margin += m[s, id] - rival;
                    counted++;
                }
                // Unsure when the average lead over the best rival is below 0.08.
                unsure = counted > 0 && margin / counted < 0.08;

                double bassTotal = bassSum.Sum();
                if (bassTotal > 0)
                {
                    int top = Array.IndexOf(bassSum, bassSum.Max());
                    // A slash needs a non-root chord tone holding over 60% of the run's bass
                    // weight; for example, C with 70% E in the bass becomes C/E.
                    if (top != tpl.Root && bassSum[top] / bassTotal > 0.6 && tpl.Pcs.Contains(top))
                        symbol += "/" + NoteNames.Name(top, key.PrefersFlats);
                }
            }
            list.Add(new DetectedChord(symbol, startTick + first * segTicks, startTick + (last + 1) * segTicks, unsure));
            first = last + 1;
        }
        return list;
    }

    /// <summary>Two templates that name the same pitch classes, such as C6 and Am7.</summary>
    private static bool SameNotes(Template a, Template b) =>
        a.Pcs.Length == b.Pcs.Length && !a.Pcs.Except(b.Pcs).Any();

    /// <summary>Cost of starting a new chord: bar lines are cheapest, then the middle of the bar.</summary>
    private static double ChangeCost(int segInBar, int segsPerBar, Meter meter)
    {
        // In 4/4 with four segments, positions 0..3 cost 0.12, 0.22, 0.16 and 0.22; in 3/4, the
        // non-downbeat positions cost 0.18.
        if (segInBar == 0) return 0.12;
        if (segsPerBar % 2 == 0 && segInBar == segsPerBar / 2) return 0.16;
        return 0.12 + (meter.BeatsPerBar == 3 ? 0.06 : 0.10);
    }

    /// <summary>
    /// Adds the chord-tone fraction, subtracts 0.6 times the stray fraction, 0.15 per chord tone
    /// under 3% and the template Cost, then applies the bass and scale bonuses. For example, C at v
    /// C 0.4, E 0.3, G 0.3 starts at 1.
    /// </summary>
    private static double Score(Template t, double[] v, double[]? bass, HashSet<int> scale)
    {
        double inChord = 0, silentPcs = 0;
        foreach (int pc in t.Pcs) { inChord += v[pc]; if (v[pc] < 0.03) silentPcs++; }
        double strayWeight = 1 - inChord;
        double s = inChord - 0.6 * strayWeight - 0.15 * silentPcs - t.Cost;

        // A sus chord loses when a third is sounding.
        if (t.Suffix.Contains("sus") && v[(t.Root + 3) % 12] + v[(t.Root + 4) % 12] > 0.06) s -= 0.25;
        if (bass != null)
        {
            // A root in the bass counts more than another chord tone there.
            s += 0.25 * bass[t.Root];
            foreach (int pc in t.Pcs) if (pc != t.Root) s += 0.08 * bass[pc];
        }
        // A small bonus when every chord tone is in the key's scale.
        if (t.Pcs.All(scale.Contains)) s += 0.05;
        return s;
    }

    /// <summary>
    /// Keeps the result in 0..11 for negative input; for example, -1 gives 11.
    /// </summary>
    private static int Mod12(int x) => (x % 12 + 12) % 12;
}
