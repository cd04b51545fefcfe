namespace DorraTra.Core.Theory;

/// <summary>
/// Voices a chord over its pitch classes as close as possible to the previous chord —
/// the smooth voice leading Alsaro gets from its drop-voicing exceptions, done
/// algorithmically.
/// </summary>
public sealed class Voicer
{
    private readonly int _low;
    private readonly int _high;
    private readonly int _center;

    private int[]? _previous;

    /// <summary>
    /// Creates a voicer that spreads chords over <paramref name="low"/>–<paramref name="high"/>
    /// (inclusive MIDI notes). The default is E3..G5.
    /// </summary>
    public Voicer(int low = 52, int high = 79)
    {
        _low = low;
        _high = high;
        // Integer midpoint. The defaults give (52 + 79) / 2 = 65.
        _center = (low + high) / 2;
    }

    /// <summary>Forget the previous chord — the next voicing is chosen with no smoothness bias.</summary>
    public void Reset() => _previous = null;

    /// <summary>
    /// Voices a chord, ascending lowest-first. Each call updates
    /// the internal "previous chord" used to keep successive chords voice-led; returns an
    /// empty array for the no-chord sentinel or if nothing voices.
    /// </summary>
    public int[] Voice(Chord chord)
    {
        if (chord.IsNoChord)
        {
            return Array.Empty<int>();
        }

        int[] pcs = ChooseTones(chord);
        // OrderBy is stable, so ties go to the candidate generated first. If no candidate fits,
        // FirstOrDefault yields null and the result is an empty array.
        int[] voiced = Candidates(pcs)
            .Select(c => (Notes: c, Cost: Score(c)))
            .OrderBy(x => x.Cost)
            .Select(x => x.Notes)
            .FirstOrDefault() is int[] best
                ? best
                : Array.Empty<int>();

        // An unvoiceable chord leaves _previous untouched, so the next chord is still led from the
        // last one that sounded.
        if (voiced.Length == 0)
        {
            return Array.Empty<int>();
        }

        _previous = voiced;
        return voiced;
    }

    /// <summary>
    /// Which four pitch classes of the chord to voice, in priority order (third, seventh,
    /// altered and extension tones, then root and fifth), padded with the root when fewer
    /// than four. Ported from upstream <c>MidigenData.ChooseTones</c>.
    /// </summary>
    internal static int[] ChooseTones(Chord chord)
    {
        int[] intervals = chord.Intervals;
        var priority = new List<int>();
        void Add(int interval)
        {
            int pc = interval % 12;
            if (!priority.Contains(pc)) priority.Add(pc);
        }

        // A third is added only when some interval is 2–5 semitones. A two-note chord containing a
        // fifth is treated as a power chord and is skipped.
        if (intervals.Any(i => i % 12 is 2 or 3 or 4 or 5) &&
            !(intervals.Length == 2 && intervals.Contains(7)))
        {
            Add(chord.ThirdInterval);
        }

        if (chord.SeventhInterval is int seventh)
        {
            Add(seventh);
        }

        if (intervals.Contains(6) && !intervals.Contains(7))
        {
            Add(6); // flat-five "avoid"-style chords
        }

        if (intervals.Contains(8) && !intervals.Contains(7))
        {
            Add(8);
        }

        // Upper extensions up to the thirteenth.
        foreach (int extension in intervals.Where(i => i > 12))
        {
            Add(extension);
        }

        if (intervals.Contains(9) && chord.SeventhInterval != 9)
        {
            Add(9);
        }

        Add(0); // root
        if (intervals.Contains(7)) Add(7); // fifth

        // Priority is by interval above the root, and the kept intervals are transposed onto the
        // root. Only one root is padded. A triad becomes four tones with the root doubled, while
        // root plus fifth stays at three.
        var top = priority.Take(4).Select(i => (chord.Root + i) % 12).ToList();
        if (top.Count < 4)
        {
            top.Add(chord.Root % 12);
        }
        return top.ToArray();
    }

    /// <summary>All candidate voicings of <paramref name="pcs"/> within the range: close positions of each rotation in two registers, plus a drop-2 shape.</summary>
    private IEnumerable<int[]> Candidates(int[] pcs)
    {
        int[] distinct = pcs.Distinct().ToArray();
        // A duplicated pitch class means the padded root. It is voiced as an octave added above
        // the bottom note, not as a repeated tone.
        bool doubled = distinct.Length < pcs.Length;
        int[] sorted = distinct.Order().ToArray();

        for (int r = 0; r < sorted.Length; r++)
        {
            int[] rotation = sorted.Skip(r).Concat(sorted.Take(r)).ToArray();

            // In the lowest octave of the range, exactly one note matches the rotation's bass
            // pitch class.
            for (int bottom = _low; bottom <= _low + 11; bottom++)
            {
                if (bottom % 12 != rotation[0])
                {
                    continue;
                }

                foreach (int rootRegister in new[] { 0, 12 })
                {
                    var close = new List<int> { bottom + rootRegister };
                    foreach (int pc in rotation.Skip(1))
                    {
                        int last = close[close.Count - 1];
                        // Each tone is the next note above with that pitch class, so a close
                        // voicing spans less than an octave.
                        int n = last + 1;
                        while (n % 12 != pc)
                        {
                            n++;
                        }
                        close.Add(n);
                    }
                    if (doubled)
                    {
                        close.Add(close[0] + 12);
                    }

                    var closeNotes = close.Order().ToArray();
                    if (Fits(closeNotes))
                    {
                        yield return closeNotes;
                    }

                    // Also a drop-2 shape: the second-highest note an octave lower.
                    if (closeNotes.Length >= 4 && !doubled)
                    {
                        var shifted = (int[])closeNotes.Clone();
                        shifted[shifted.Length - 2] -= 12;
                        Array.Sort(shifted);
                        if (Fits(shifted))
                        {
                            yield return shifted;
                        }
                    }
                }
            }
        }
    }

    private bool Fits(int[] notes) => notes[0] >= _low && notes[notes.Length - 1] <= _high;

    /// <summary>Lower is better: how far the voicing sits from the center, plus movement from the previous chord once there is one.</summary>
    private double Score(int[] notes)
    {
        // The distance of the average note from the center is weighted by 0.6.
        double cost = Math.Abs(notes.Average() - _center) * 0.6;
        double penalty = 0;

        // Intervals narrower than a minor third low in the register sound muddy.
        for (int i = 0; i + 1 < notes.Length; i++)
        {
            // 55 is an absolute MIDI note, independent of _low. Each adjacent pair less than 3
            // semitones apart below it adds 4.
            if (notes[i] < 55 && notes[i + 1] - notes[i] < 3)
            {
                penalty += 4;
            }
        }

        if (_previous is not { Length: > 0 })
        {
            return cost + penalty;
        }

        // Each note is matched to its nearest note in the other chord, in both directions, so
        // chords of different sizes still compare. For [60,64,67] to [60,65,69], forward is 0+1+2
        // and backward is 0+1+2, giving 6.
        int forward = notes.Sum(n => _previous.Min(p => Math.Abs(n - p)));
        int backward = _previous.Sum(p => notes.Min(n => Math.Abs(n - p)));

        // Once a previous chord exists, the center pull is halved, so movement dominates the
        // choice.
        return forward + backward + cost * 0.5 + penalty;
    }
}
