using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;

namespace DorraTra.Core.Import;

/// <summary>
/// Score is a weighted sum of three fits, each in 0..1, so it stays in 0..1 and is rounded to four
/// places.
/// </summary>
public sealed record StyleMatch(Style Style, double Score);

/// <summary>
/// Match imported drums to the built-in styles.
/// How the drums look and feel, measured in one bar: which drum lands on which step, how strong.
/// Tempo and swing only nudge the score.
/// </summary>
public static class StyleMatcher
{
    /// <summary>
    /// DetectSwing and Profile also use literal tick counts (240, 80, 60) that go with these step
    /// and beat sizes, so change them together.
    /// </summary>
    private const int StepTicks = Arranger.StepTicks;   // sixteenth
    private const int BeatTicks = Arranger.Ppq;
    private const int GroupCount = 5;

    private enum Group { Kick, Snare, Timekeeper, Tom, Perc }

    /// <summary>
    /// These are General MIDI drum-map note numbers. A null keeps the note out of both the song
    /// profile and the style profiles.
    /// </summary>
    private static Group? GroupOf(int note) => note switch
    {
        35 or 36 => Group.Kick,
        37 or 38 or 39 or 40 => Group.Snare,
        42 or 44 or 46 or 51 or 53 or 59 => Group.Timekeeper,
        41 or 43 or 45 or 47 or 48 or 50 => Group.Tom,
        54 or 56 or 69 or 70 or 75 or 76 or 77 => Group.Perc,
        _ => null // crashes and anything unrecognized don't vote
    };

    /// <summary>Kick and snare count most, then the timekeeper, toms and percussion least.</summary>
    private static readonly double[] Weights = [3.0, 3.0, 1.5, 0.6, 0.6];

    /// <summary>Weighted overlap of two profiles, group by group, from 0 to 1.</summary>
    private static double Similarity(double[][] a, double[][] b)
    {
        // Each group scores the sum of minimums over the sum of maximums. For example, a [1, 0]
        // against b [0.8, 0.8] gives 0.8 / 1.8 ≈ 0.44. In every group b must be at least as long
        // as a.
        double num = 0, den = 0;
        for (int g = 0; g < GroupCount; g++)
        {
            double min = 0, max = 0;
            for (int s = 0; s < a[g].Length; s++)
            {
                min += Math.Min(a[g][s], b[g][s]);
                max += Math.Max(a[g][s], b[g][s]);
            }
            // For a silent group, if both have nothing there, we should count that row as full agreement.
            double r = max < 1e-9 ? 1 : min / max;
            num += Weights[g] * r;
            den += Weights[g];
        }
        // The weights sum to 8.7, so the divisor is never zero.
        return num / den;
    }

    /// <summary>
    /// How late this song's offbeat eighths sit, as triplet depth: 0 straight, 1 a true triplet.
    /// </summary>
    public static double DetectSwing(
        IReadOnlyList<ClipNote> notes, Meter meter, long startTick)
    {
        // Only four-step beats have an offbeat eighth to measure.
        if (meter.StepsPerBeat != 4 || notes.Count == 0) return 0;
        var offset = new List<double>();
        foreach (var n in notes)
        {
            // The C# remainder keeps the sign, so notes before startTick come out negative and are
            // skipped.
            long inBeat = (n.Start - startTick) % BeatTicks;
            if (inBeat < 0) continue;
            // Hits around the offbeat eighth, early or late.
            if (inBeat is >= 210 and <= 350) offset.Add(inBeat - 240);
        }
        // Fewer than eight offbeat hits is too little to judge, so the song reads as straight.
        if (offset.Count < 8) return 0;
        // The median shrugs off a drummer who plays early one bar.
        offset.Sort();
        // With an even count this takes the upper of the two middle values.
        double median = offset[offset.Count / 2];
        // A median 80 ticks late is full triplet depth. A median of 40 gives 0.5, and early
        // medians clamp to 0.
        return Math.Round(Math.Clamp(median / 80, 0, 1), 2);
    }

    /// <param name="drumNotes">This song's drum notes; <paramref name="startTick"/> marks where the first bar begins.</param>
    public static IReadOnlyList<StyleMatch> Match(
        IReadOnlyList<ClipNote> drumNotes, Meter meter, long startTick, int bars, double quarterBpm, int max = 5)
    {
        if (drumNotes.Count == 0 || bars <= 0 || max <= 0) return [];
        int steps = meter.StepsPerBar;
        double swing = DetectSwing(drumNotes, meter, startTick);
        double songBpm = quarterBpm / meter.QuarterTempoFactor;
        double[][] song = Profile(drumNotes, meter, startTick, bars, swing);
        // No usable drum hits give no evidence; sorting on noise would be noise.
        if (song.All(g => g.All(v => v == 0))) return [];

        var results = new List<StyleMatch>();
        foreach (var style in BuiltInStyles.All)
        {
            if (style.TimeSignature != meter.Id) continue; // Fidelity, not a preference
            // A style with no energy variations keeps best at 0.
            double best = 0;
            foreach (var v in style.Energy.Values)
                best = Math.Max(best, Similarity(song, StyleProfile(v, steps)));
            // Closer in tempo reads slightly higher, and swing is judged from the song itself.
            double tempoFit = style.DefaultTempo > 0 && songBpm > 0
                ? Math.Exp(-Math.Abs(Math.Log(songBpm / style.DefaultTempo)) / Math.Log(1.5))
                : 0;

            // The fit falls linearly: a gap of 0.25 gives 0.5, and a gap of 0.5 or more gives 0.
            double swingFit = 1 - Math.Min(1, Math.Abs(swing - style.Swing) / 0.5);
            // The weights sum to 1, so tempo and swing together can move a score by at most 0.1.
            double score = 0.9 * best + 0.06 * tempoFit + 0.04 * swingFit;
            results.Add(new StyleMatch(style, Math.Round(score, 4)));
        }
        // The sort is stable, so equal scores keep BuiltInStyles order.
        return results.OrderByDescending(r => r.Score).Take(max).ToList();
    }

    /// <summary>Each group's hits in this song, folded into one bar and averaged across every bar it plays.</summary>
    private static double[][] Profile(
        IReadOnlyList<ClipNote> notes, Meter meter, long startTick, int bars, double swing)
    {
        int steps = meter.StepsPerBar;
        long barTicks = steps * StepTicks;
        var g = new double[GroupCount][];
        for (int i = 0; i < GroupCount; i++) g[i] = new double[steps];

        // Collapse to sixteenth steps — the same resolution the styles' own step patterns are in.
        var cells = new Dictionary<(long bar, int group, int step), double>();
        foreach (var n in notes)
        {
            Group? group = GroupOf(n.Note);
            if (group == null) continue;
            long t = n.Start - startTick;
            // Hits up to 60 ticks before the first bar still count toward it.
            if (t < -60) continue;
            // The same 60-tick lead moves a hit just before a barline into the next bar, where it
            // snaps to step 0.
            long bar = Math.Max(0, (t + 60) / barTicks);
            if (bar >= bars) continue;
            int step = NearestStep(t - bar * barTicks, swing, meter);
            if (step >= steps) continue; // past the last step of this bar
            // These are the same three strengths as the X, x and o marks in StyleProfile.
            double strength = n.Velocity >= 105 ? 1.0 : n.Velocity >= 70 ? 0.8 : 0.35;
            var k = (bar, (int)group, step);
            if (!cells.TryGetValue(k, out double prev) || strength > prev) cells[k] = strength;
        }
        foreach (var ((_, group, step), v) in cells) g[group][step] += v;
        for (int i = 0; i < GroupCount; i++)
            for (int s = 0; s < steps; s++) g[i][s] /= bars;
        return g;
    }

    private static int NearestStep(long inBar, double swing, Meter meter)
    {
        int best = 0;
        double bestDist = double.MaxValue;
        // The next downbeat is a candidate too, so a late hit is not forced onto the last step.
        // Ties go to the earlier step.
        for (int s = 0; s <= meter.StepsPerBar; s++)
        {
            // Each step's target moves with the swing; the hit goes to the nearest one.
            double target = s * StepTicks + (s >= meter.StepsPerBar ? 0 : SwingOffset(s, swing, meter));
            double d = Math.Abs(inBar - target);
            if (d < bestDist) { bestDist = d; best = s; }
        }
        return best;
    }

    /// <summary>
    /// How far late this step lands when the eighths are swung.
    /// <c>swing</c> here is triplet depth — 0 straight, 1 a true triplet.
    /// </summary>
    private static double SwingOffset(int step, double swing, Meter meter)
    {
        // 6/8 is its own question, not a swung 4/4 beat.
        if (meter.StepsPerBeat != 4) return 0;
        // At swing 1, steps 1, 2 and 3 of a beat move a quarter, two thirds and a half step late,
        // so their targets stay in order.
        return (step % 4) switch
        {
            2 => swing * (StepTicks / 1.5),          // eighth, pushed late
            3 => swing * (StepTicks / 2.0),          // and-of, follows it
            1 => swing * (StepTicks / 4.0),          // sixteenth before the eighth, nudged late
            _ => 0
        };
    }

    /// <summary>A style variation's drum grid reduced to the same five groups.</summary>
    private static double[][] StyleProfile(StyleVariation v, int steps)
    {
        var g = new double[GroupCount][];
        for (int i = 0; i < GroupCount; i++) g[i] = new double[steps];
        foreach (var (note, text) in v.Drums)
        {
            Group? group = GroupOf(note);
            if (group == null) continue;
            // Anything other than a hit is silence
            var line = new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
            // A short line leaves its later steps silent, and extra characters are ignored.
            for (int s = 0; s < steps && s < line.Length; s++)
            {
                double strength = line[s] switch { 'X' => 1.0, 'x' => 0.8, 'o' => 0.35, _ => 0 };
                // Several notes in one group keep the strongest mark per step, as Profile does.
                if (strength > g[(int)group][s]) g[(int)group][s] = strength;
            }
        }
        return g;
    }
}
