using DorraTra.Core.Model;
using DorraTra.Core.Theory;

namespace DorraTra.Core.Arrangement;

/// <summary>
/// Turns a <see cref="Song"/> into a <see cref="NoteEvent"/> timeline.
/// </summary>
/// <remarks>
/// Step-pattern drums/bass/keys/pad, clips for melody (and anything a
/// section pins down). A part that HAS a clip for a bar is not generated
/// for that bar - clips win, which is how "my own drum loop" works.
/// Deterministic.
/// </remarks>
public sealed class Arranger
{
    /// <summary>
    /// 480 ticks per quarter, so a 16th step is 120 ticks.
    /// </summary>
    public const int Ppq = 480;
    public const int StepTicks = Ppq / 4; // 16th notes
    /// <summary>
    /// Four quarters only (1920 ticks). Arrange measures bars from the song's meter instead.
    /// </summary>
    public const int BarTicks = Ppq * 4;

    private readonly Func<string, Chord> _parse;
    private readonly Func<string, Style> _styles;

    public Arranger(Func<string, Chord> parse, Func<string, Style> styles)
    {
        _parse = parse;
        _styles = styles;
    }

    /// <summary>How much each note's velocity and timing may wander (0..1).</summary>
    public double Humanize { init; get; } = 1.0;

    /// <summary>Seed for the humanization RNG; same song + seed = same MIDI.</summary>
    public int Seed { init; get; } = 1234;

    /// <summary>
    /// Works in two passes. The first lays out every bar and its chord spans; the second walks the
    /// bars, choosing programs, bringing in clips and generating the parts no clip covers. An
    /// unreadable chord becomes an entry in Errors, not an exception.
    /// </summary>
    public ArrangementResult Arrange(Song song)
    {
        var notes = new List<NoteEvent>();
        var programs = new List<ProgramChange>();
        var errors = new List<string>();
        var bars = new List<BarPlan>();
        var chordSpans = new List<ChordSpan>();
        var symbolCache = new Dictionary<string, Chord>();

        // ---- The timeline of bars ---------------------------------------
        long cursor = 0;
        // A style whose time signature disagrees with the song's yields to
        // the song's own style.
        var meter = Meter.Parse(song.TimeSignature);
        // Steps times 120 ticks, so 16 steps give 1920.
        var barTicks = meter.StepsPerBar * (long)StepTicks;
        var globalStyle = _styles(song.StyleId);
        for (var si = 0; si < song.Sections.Count; si++)
        {
            var section = song.Sections[si];
            var style = string.IsNullOrWhiteSpace(section.StyleId) ? globalStyle : _styles(section.StyleId);
            // The song's style replaces the section's only when it fits the meter. If neither
            // fits, the section keeps its own.
            if (style.TimeSignature != meter.Id && globalStyle.TimeSignature == meter.Id)
            {
                style = globalStyle; // this song's feel; the section's own one is the exception
            }
            var rows = ChordSheet.Parse(section.Chords, meter);
            // A section without chords yields no bars, so its clips are never played either.
            if (rows.Count == 0)
            {
                continue;
            }
            // Energy is held to 1..4, and a section plays at least once even with zero or negative
            // repeats.
            var energy = Math.Clamp(section.Energy, 1, 4);
            var repeats = Math.Max(1, section.Repeats);
            var fills = SectionFills.Parse(section.Fills);

            for (var pass = 0; pass < repeats; pass++)
            {
                for (var r = 0; r < rows.Count; r++)
                {
                    var fillBeats = fills.TryGetValue(r, out var fb) ? fb : 0;
                    // PassStart is the tick where this pass began (cursor minus r bars), and
                    // PassTicks is its length. Clip times are relative to PassStart: row 2 at
                    // cursor 5760 in 1920-tick bars gives PassStart 1920.
                    bars.Add(new BarPlan(si, section.Name, pass, r, style, energy, cursor, fillBeats,
                        rows[r], section, cursor - r * barTicks, rows.Count * barTicks));

                    foreach (var slot in rows[r])
                    {
                        // The cache holds untransposed chords; transposition happens afterwards,
                        // per use.
                        var chord = ParseCached(slot.Symbol, symbolCache, errors, section.Name);
                        chord = Transpose(chord, song.Transpose);
                        // Spans are appended in bar order, and ChordAt's binary search depends on
                        // that.
                        chordSpans.Add(new ChordSpan(chord, cursor + slot.StartStep * StepTicks,
                            cursor + (slot.StartStep + slot.LengthSteps) * StepTicks));
                    }
                    cursor += barTicks;
                }
            }
        }

        // A fill belongs at the END of the bar it fills, so the bar after it
        // starts the next thought. (Section-END fills are endings, by design.)
        for (var i = 1; i < bars.Count; i++)
        {
            // The first bar is never after a fill. A fill on a section's last bar carries into the
            // next section's first bar.
            bars[i].AfterFill = bars[i - 1].FillBeats > 0;
        }

        // One RNG serves the whole song and every Jitter call consumes it. Reordering or adding a
        // generation step therefore shifts all humanization after it.
        var ctx = new GenContext(chordSpans, new Random(Seed), Humanize, meter)
        {
            // The form owns the swing: a real shuffle in one song, a straight
            // call in the next. A null override means the style decides.
            SwingOverride = song.Swing,
        };

        var imported = new List<NoteEvent>();
        var lastProgram = new Dictionary<Part, int>();

        // A part's OWN style (a bass line, a keys part) chooses that part's
        // pattern in the group; the group style is everyone's fallback.
        var partStyles = song.PartStyles
            .Select(kv => (p: kv.Key, s: _styles(kv.Value)))
            .Where(x => x.s.Id == song.PartStyles[x.p] && x.s.TimeSignature == meter.Id)
            .ToDictionary(x => x.p, x => x.s);
        // Parts whose clips are ignored so the generator plays them instead. Both covering and
        // AddClipNotes skip them.
        var generateOver = song.GenerateOver.ToHashSet();

        // The PLAYER's parts - everything brought in as a clip - stay grouped
        // so the renderer could tell them apart; spans pack runs across bars.
        var importedSpans = new List<ImportedSpan>();
        // A drum clip with a nonzero program anywhere in the song turns on drum program changes
        // for every bar, not only the bars it covers.
        var anyDrumClip = song.Sections.Any(sec =>
            sec.Clips.Any(c => c.Part == Part.Drums && c.Program != 0));

        foreach (var bar in bars)
        {
            Style StyleFor(Part p) => partStyles.TryGetValue(p, out var own) ? own : bar.Style;

            StyleVariation EnergyVariation(Part p) => EnergyLevel.Variation(StyleFor(p), bar.Energy);

            // Non-null only on an ending bar: the style's ending, or DefaultEnding when the style
            // has none.
            StyleVariation? VariationFor(Part p) =>
                bar.FillBeats != SectionFills.Ending ? null : StyleFor(p).Ending ?? DefaultEnding;

            // A pinned song program overrides the clip or style and is clamped to 0..127. Repeats
            // are dropped, so programs holds only changes, each at its bar's start.
            void Program(Part part, int program)
            {
                if (song.Programs.TryGetValue(part, out var pinned))
                {
                    program = Math.Clamp(pinned, 0, 127);
                }
                if (lastProgram.TryGetValue(part, out var previous) && previous == program)
                {
                    return;
                }
                programs.Add(new ProgramChange(part, program, bar.Start));
                lastProgram[part] = program;
            }

            // Bar bounds relative to the pass, the frame that clip times use.
            var barStart = bar.Start - bar.PassStart;
            var barEnd = barStart + barTicks;
            // For each part, the first clip that overlaps the bar. A clip with Pass below 0
            // applies to every pass.
            var covering = bar.Section.Clips
                .Where(c => (c.Pass < 0 || c.Pass == bar.Pass)
                    && c.Start < barEnd && c.End > barStart
                    && !generateOver.Contains(c.Part))
                .GroupBy(c => c.Part)
                .ToDictionary(g => g.Key, g => g.First());

            foreach (var part in covering.Keys)
            {
                // Consecutive bars of one part extend its last span instead of starting a new one.
                var last = importedSpans.FindLastIndex(sp => sp.Part == part);
                if (last >= 0 && importedSpans[last].End == bar.Start)
                {
                    importedSpans[last] = importedSpans[last] with { End = bar.Start + barTicks };
                }
                else
                {
                    importedSpans.Add(new ImportedSpan(part, bar.Start, bar.Start + barTicks));
                }
            }

            // Drums get a program only when the PLAYER brings drums or the
            // song pins one: a pure band song stays a generator, without them.
            if (anyDrumClip || song.Programs.ContainsKey(Part.Drums))
            {
                // With no drum clip in this bar, drums fall back to program 0.
                Program(Part.Drums, covering.TryGetValue(Part.Drums, out var clip) ? clip.Program : 0);
            }
            Program(Part.Bass,
                covering.TryGetValue(Part.Bass, out var bclip)
                    ? bclip.Program
                    : StyleFor(Part.Bass).BassProgram);
            Program(Part.Keys,
                covering.TryGetValue(Part.Keys, out var kclip)
                    ? kclip.Program
                    : StyleFor(Part.Keys).KeysProgram);
            Program(Part.Pad,
                covering.TryGetValue(Part.Pad, out var pclip) ? pclip.Program : StyleFor(Part.Pad).PadProgram);
            if (covering.TryGetValue(Part.Melody, out var mclip))
            {
                Program(Part.Melody, mclip.Program);
            }

            // Whole-band backing (or anything else a person brings) keeps
            // their program for that one bar, like melody's.
            foreach (var (p, c) in covering)
            {
                if (Parts.IsExtra(p))
                {
                    Program(p, c.Program);
                }
            }

            // A section pass's clips come in once, at its first bar.
            if (bar.BarInSection == 0)
            {
                // All of the pass's clip notes are added here at once, whatever bar they fall in.
                AddClipNotes(song, bar, imported, generateOver);
            }

            // Drums also skip a bar the player brings drums for: two drum
            // voices in one bar is a double hi-hat, and a kit has no patience
            // for that.
            if (song.PartDrums && !covering.ContainsKey(Part.Drums))
            {
                var v = EnergyVariation(Part.Drums);
                // An ending replaces the groove; otherwise a fill takes over
                // the tail of the bar.
                var parts = VariationFor(Part.Drums)?.Drums
                    ?? (bar.FillBeats > 0
                        ? MergeFill(v.Drums, FillFor(StyleFor(Part.Drums), EnergyLevel.StyleLevel(bar.Energy), v.Drums), bar.FillBeats, meter)
                        : v.Drums);
                GenerateDrums(ctx, bar, parts, notes);
            }
            if (song.PartBass && !covering.ContainsKey(Part.Bass))
            {
                var v = EnergyVariation(Part.Bass);
                var pattern = VariationFor(Part.Bass)?.Bass ?? v.Bass;
                if (VariationFor(Part.Bass) is null
                    && covering.TryGetValue(Part.Drums, out var lockClip))
                {
                    // A drum clip in the bar pulls the bass onto its kicks, except on an ending.
                    // If there are no usable kicks, the pattern stands.
                    pattern = LockToKick(pattern, lockClip, bar, ctx.Steps) ?? pattern;
                }
                GenerateBass(ctx, bar, pattern, notes);
            }
            if (song.PartKeys && !covering.ContainsKey(Part.Keys))
            {
                var v = EnergyVariation(Part.Keys);
                var pattern = VariationFor(Part.Keys)?.Keys ?? v.Keys;
                GenerateChordPart(ctx, bar, pattern, Part.Keys, ctx.KeysVoicer, 0, notes);
            }
            if (song.PartPad && !covering.ContainsKey(Part.Pad))
            {
                var v = EnergyVariation(Part.Pad);
                var pattern = VariationFor(Part.Pad)?.Pad ?? v.Pad;
                // Pad velocity sits 22 below the keys' velocity for the same stroke.
                GenerateChordPart(ctx, bar, pattern, Part.Pad, ctx.PadVoicer, -22, notes);
            }
        }

        var barInfo = bars.Select(b => new BarInfo(
            b.SectionIndex, b.SectionName, b.Pass, b.BarInSection, b.Start,
            string.Join(" ", b.Slots.Select(sl => sl.Symbol)))).ToList();

        // Generated keys and pad stay clear of the player's melody and keys;
        // drums and bass are left alone.
        StayClear(notes, imported);

        // Clip notes join after StayClear, so they are never moved or dropped. List.Sort is not
        // stable, so notes with equal starts may change order.
        notes.AddRange(imported);
        notes.Sort((a, b) => a.StartTick.CompareTo(b.StartTick));

        // Track names for the extra parts the player brought.
        var partNames = new Dictionary<Part, string>();
        foreach (var sec in song.Sections)
        {
            foreach (var c in sec.Clips)
            {
                // The first clip found names each extra part.
                if (Parts.IsExtra(c.Part) && !partNames.ContainsKey(c.Part))
                {
                    partNames[c.Part] = Parts.TrackName(c.Name);
                }
            }
        }

        // LengthTicks is the end of the last bar and does not include notes held past it.
        return new ArrangementResult(notes, programs, barInfo, cursor, song.Tempo, errors,
            meter, meter.QuarterBpm(song.Tempo))
        {
            ImportedSpans = importedSpans,
            PartNames = partNames,
        };
    }

    /// <summary>Whether the song has this part switched on.</summary>
    private static bool PartOn(Song song, Part part) => part switch
    {
        Part.Drums => song.PartDrums,
        Part.Bass => song.PartBass,
        Part.Keys => song.PartKeys,
        Part.Pad => song.PartPad,
        Part.Melody => song.PartMelody,
        _ => true,
    };

    /// <summary>
    /// Locks a bass step-pattern onto the kicks of a drum clip: every kick
    /// (notes 35 and 36) in the bar starts a bass note that is held until the
    /// next kick. The pattern's own degree at that step is kept when it is
    /// one of 3, 5, 7, 8, L or R; anything else becomes the root.
    /// Returns null when there are no kicks in the bar, or more than 8 -
    /// too busy a kick pattern to follow.
    /// </summary>
    public static string? LockToKick(
        string pattern, Model.Clip drums, long barStartInPass, long barTicks, int steps)
    {
        // The window starts 60 ticks (half a step) before the bar. A slightly early downbeat kick
        // counts here, and a kick in the bar's last 60 ticks belongs to the next bar. Positions
        // round to the nearest step: 170 ticks in lands on step 1, and 40 ticks early lands on
        // step 0.
        var kicks = drums.Notes
            .Where(n => n.Note is 35 or 36
                && n.Start >= barStartInPass - 60 && n.Start < barStartInPass + barTicks - 60)
            .Select(n => (int)Math.Clamp(
                Math.Round((n.Start - barStartInPass) / (double)StepTicks), 0, steps - 1))
            .Distinct()
            .Order()
            .ToList();
        if (kicks.Count == 0 || kicks.Count > 8)
        {
            return null;
        }

        // Padding keeps shaped[at] in range when the pattern is shorter than the bar.
        var shaped = Clean(pattern).PadRight(steps, '.');
        var result = Enumerable.Repeat('.', steps).ToArray();
        for (var i = 0; i < kicks.Count; i++)
        {
            var at = kicks[i];
            // The last kick holds to the bar's end. Steps before the first kick stay rests.
            var end = i + 1 < kicks.Count ? kicks[i + 1] : steps;
            char c = char.ToUpperInvariant(shaped[at]);
            result[at] = c is '3' or '5' or '7' or '8' or 'L' or 'R' ? c : 'R';
            for (var s = at + 1; s < end; s++)
            {
                result[s] = '-';
            }
        }
        return new string(result);
    }

    private static string? LockToKick(string pattern, Model.Clip drums, BarPlan bar, int steps) =>
        LockToKick(pattern, drums, bar.Start - bar.PassStart, steps * (long)StepTicks, steps);

    /// <summary>
    /// Keeps the generated keys and pad out of the player's melody and keys.
    /// A harmony note sounding with a melody is moved down by octaves (not
    /// below 45) until it sits under the melody's lowest note, or dropped.
    /// Pad is also moved up by octaves out of the range of sounding keys,
    /// staying under the melody, and played a little softer; where it cannot
    /// get out of that range it is dropped. Drums and bass are never moved.
    /// </summary>
    private static void StayClear(List<NoteEvent> generated, List<NoteEvent> imported)
    {
        if (imported.Count == 0)
        {
            return;
        }
        var melody = imported.Where(n => n.Part == Part.Melody).OrderBy(n => n.StartTick).ToList();
        var keys = imported.Where(n => n.Part == Part.Keys).OrderBy(n => n.StartTick).ToList();
        List<NoteEvent> Sounding(List<NoteEvent> list, long from, long to)
            => list.Where(n => n.StartTick < to && n.StartTick + n.LengthTicks > from).ToList();
        if (melody.Count == 0 && keys.Count == 0)
        {
            return;
        }

        // Runs backwards so RemoveAt never shifts a note still to be visited.
        for (var i = generated.Count - 1; i >= 0; i--)
        {
            var n = generated[i];
            if (n.Part is not (Part.Keys or Part.Pad))
            {
                continue;
            }
            var from = n.StartTick;
            // At least one tick, so a zero-length note still finds what sounds at its start.
            var to = n.StartTick + Math.Max(1, n.LengthTicks);

            // Any melody sounding while this note sounds, not only at its start.
            var above = Sounding(melody, from, to);
            if (above.Count > 0)
            {
                var floor = above.Min(m => m.Note);
                // A keys note at 72 under a melody at 67 drops to 60. A note at 50 under a melody
                // at 48 cannot go below 45, so it is dropped.
                while (n.Note >= floor && n.Note - 12 >= 45)
                {
                    n = n with { Note = n.Note - 12 };
                }
                if (n.Note >= floor)
                {
                    generated.RemoveAt(i);
                    continue;
                }
            }

            // Pad moves up out of the keys' range by octaves, staying under
            // the melody.
            if (n.Part == Part.Pad)
            {
                var under = Sounding(keys, from, to);
                if (under.Count > 0)
                {
                    var lowest = under.Min(m => m.Note);
                    var highest = under.Max(m => m.Note);
                    // With no melody sounding, the ceiling is 100.
                    var ceiling = above.Count > 0 ? above.Min(m => m.Note) : 100;
                    while (n.Note >= lowest && n.Note <= highest && n.Note + 12 < ceiling)
                    {
                        n = n with { Note = n.Note + 12 };
                    }
                    if (n.Note >= lowest && n.Note <= highest)
                    {
                        generated.RemoveAt(i);
                        continue;
                    }
                    n = n with { Velocity = Math.Max(1, n.Velocity - 10) };
                }
            }

            // Records compare by value, so only changed notes are written back.
            if (n != generated[i])
            {
                generated[i] = n;
            }
        }
    }

    /// <summary>
    /// The ending used when a style has none: a crash and kick on the
    /// downbeat, everything else held for the bar.
    /// </summary>
    private static readonly StyleVariation DefaultEnding = new()
    {
        Drums = new() { [Drum.Crash] = "X...............", [Drum.Kick] = "X..............." },
        Bass = "R---------------",
        Keys = "X---------------",
        Pad = "X---------------",
    };

    /// <summary>
    /// Brings a section pass's clips into the performance, transposed with
    /// the song (drums never - a kit is not a key).
    /// </summary>
    private static void AddClipNotes(Song song, BarPlan bar, List<NoteEvent> notes,
        HashSet<Part> generateOver)
    {
        foreach (var clip in bar.Section.Clips)
        {
            // Skips clips for another pass, for a part that is switched off, and for generate-over
            // parts.
            if ((clip.Pass >= 0 && clip.Pass != bar.Pass) || !PartOn(song, clip.Part)
                || generateOver.Contains(clip.Part))
            {
                continue;
            }
            var shift = clip.Part == Part.Drums ? 0 : song.Transpose;
            foreach (var n in clip.Notes)
            {
                // Start is relative to the pass, and notes outside the pass are dropped.
                if (n.Start < 0 || n.Start >= bar.PassTicks)
                {
                    continue;
                }
                // Folds the pitch into 0..127 by octaves: 125 shifted by +5 is 130, which plays as
                // 118.
                var pitch = n.Note + shift;
                while (pitch > 127) pitch -= 12;
                while (pitch < 0) pitch += 12;
                // Velocity is held to 1..127 and length to at least one tick.
                notes.Add(new NoteEvent(clip.Part, pitch, Math.Clamp(n.Velocity, 1, 127),
                    bar.PassStart + n.Start, Math.Max(1, n.Length)));
            }
        }
    }

    private Chord ParseCached(string symbol, Dictionary<string, Chord> cache,
        List<string> errors, string section)
    {
        // Failures are cached too, so a bad symbol is parsed and reported once, under the first
        // section it appears in.
        if (cache.TryGetValue(symbol, out var cached))
        {
            return cached;
        }
        Chord parsed;
        try
        {
            parsed = _parse(symbol);
        }
        catch (Exception)
        {
            errors.Add($"{section}: couldn't understand chord \"{symbol}\" (it will be silent).");
            parsed = Chord.NoChord;
        }
        cache[symbol] = parsed;
        return parsed;
    }

    /// <summary>
    /// Also correct for negatives: -1 gives 11, where % alone gives -1.
    /// </summary>
    private static int Mod12(int x) => ((x % 12) + 12) % 12;

    /// <summary>
    /// NoChord and a zero shift pass through unchanged. A slash bass moves with the root.
    /// </summary>
    private static Chord Transpose(Chord c, int semis) =>
        c.IsNoChord || semis == 0 ? c : c with
        {
            Root = Mod12(c.Root + semis),
            Bass = c.Bass is null ? null : Mod12(c.Bass.Value + semis),
        };

    /// <summary>True when two chords sound the same (so no retrigger is needed).</summary>
    private static bool Same(Chord a, Chord b) =>
        a.Root == b.Root && a.Bass == b.Bass && a.Intervals.SequenceEqual(b.Intervals);

    /// <summary>
    /// Where a step lands once swung: the off-beat sixteenths are pushed late.
    /// Swing only applies when a beat has four steps; a step past the bar is
    /// the bar's end.
    /// </summary>
    private static long Swung(int step, double swing, Meter meter)
    {
        // A step at or past the bar's end, such as a hit's exclusive end, maps to the straight bar
        // end.
        if (step >= meter.StepsPerBar)
        {
            return meter.StepsPerBar * (long)StepTicks;
        }
        if (meter.StepsPerBeat != 4)
        {
            swing = 0;
        }
        var straight = step * (long)StepTicks;
        // Within a beat of four 16ths, the middle one moves most. With swing 0.5, step 2 goes from
        // 240 to 280 ticks, step 3 from 360 to 390, and step 1 from 120 to 135.
        return (step % 4) switch
        {
            2 => straight + (long)(swing * 80),
            3 => straight + (long)(swing * 60),
            1 => straight + (long)(swing * 30),
            _ => straight,
        };
    }

    private sealed record ChordSpan(Chord Chord, long Start, long End);

    private sealed record BarPlan(
        int SectionIndex, string SectionName, int Pass, int BarInSection, Style Style,
        int Energy, long Start, int FillBeats, List<BarSlot> Slots, Section Section,
        long PassStart, long PassTicks)
    {
        /// <summary>The fill landed at the end of the previous bar.</summary>
        public bool AfterFill { get; set; }
    }

    /// <summary>Shared state while generating a bar.</summary>
    private sealed class GenContext
    {
        private readonly List<ChordSpan> _spans;
        private readonly Random _rng;
        private readonly double _humanize;

        /// <summary>Each voicer's last chord and the voicing it got.</summary>
        public readonly Dictionary<Voicer, (Chord Chord, int[] Notes)> LastVoicing = new();

        /// <summary>The last bass pitch played.</summary>
        public int PrevBass;

        public GenContext(List<ChordSpan> spans, Random rng, double humanize, Meter meter)
        {
            _spans = spans;
            _rng = rng;
            _humanize = humanize;
            Meter = meter;
            KeysVoicer = new Voicer(52, 79);
            PadVoicer = new Voicer(55, 84);
            PrevBass = 40;
        }

        /// <summary>The song's swing hand (null = each bar's own style swing).</summary>
        public double? SwingOverride { get; init; }
        public double Swing(BarPlan bar) => SwingOverride ?? bar.Style.Swing;
        public readonly Meter Meter;
        public int Steps => Meter.StepsPerBar;

        /// <summary>
        /// The downbeat is strong, plus the half-bar when the beat count is even. That is steps 0
        /// and 8 in a 16-step bar, and only step 0 in a three-beat bar.
        /// </summary>
        public bool IsStrong(int step) =>
            step % Meter.StepsPerBar == 0 || (Meter.BeatsPerBar % 2 == 0 && step % (Meter.StepsPerBar / 2) == 0);

        public readonly Voicer KeysVoicer, PadVoicer;

        /// <summary>
        /// Spans must be sorted and non-overlapping. A tick in a gap or past the last span gets
        /// NoChord.
        /// </summary>
        public Chord ChordAt(long tick)
        {
            // Spans are sorted by start; binary search for speed.
            var lo = 0;
            var hi = _spans.Count - 1;
            while (lo <= hi)
            {
                var mid = (lo + hi) / 2;
                if (tick < _spans[mid].Start)
                {
                    hi = mid - 1;
                }
                else if (tick >= _spans[mid].End)
                {
                    lo = mid + 1;
                }
                else
                {
                    return _spans[mid].Chord;
                }
            }
            return Chord.NoChord;
        }

        /// <summary>
        /// Walking/anticipation helper: the next sounding chord AFTER tick,
        /// skipping silence and the same chord. Returns the current chord if nothing new is coming.
        /// </summary>
        public Chord NextChordAfter(long tick)
        {
            var current = ChordAt(tick);
            foreach (var s in _spans)
            {
                // Linear scan. A span starting exactly at tick is not counted as after it.
                if (s.Start <= tick) continue;
                if (s.Chord.IsNoChord) continue;
                if (!Same(s.Chord, current)) return s.Chord;
                // same chord keeps sounding - no real change yet, keep looking
            }
            return current;
        }

        /// <summary>A voicing, recomputed only when its chord changes - so each stroke on the same chord reuses it.</summary>
        public int[] VoicingFor(Voicer voicer, Chord chord)
        {
            // There is one entry per voicer instance, so keys and pad keep separate voice leading.
            if (LastVoicing.TryGetValue(voicer, out var last) && Same(last.Chord, chord))
            {
                return last.Notes;
            }
            var notes = voicer.Voice(chord);
            LastVoicing[voicer] = (chord, notes);
            return notes;
        }

        /// <summary>Humanization: nudge a value by up to ±amount, scaled by the setting.</summary>
        public int Jitter(int amount)
        {
            // Next's upper bound is exclusive, hence amount + 1: Jitter(3) draws from -3..3. The
            // RNG advances even at humanize 0, so turning humanization off leaves later draws
            // unchanged.
            return (int)Math.Round(_rng.Next(-amount, amount + 1) * _humanize);
        }

        /// <summary>
        /// Adds ±6 before scaling, then holds the result to 1..127.
        /// </summary>
        public int Vel(int v) => Math.Clamp(v + Jitter(6), 1, 127);

    }

    /// <summary>
    /// Merges a fill into a groove: the fill is RIGHT-ALIGNED to `beats`, so
    /// the last `beats` beats of every voice come from the fill and the rest
    /// of the bar from the groove.
    /// </summary>
    public static Dictionary<int, string> MergeFill(
        Dictionary<int, string> groove, Dictionary<int, string> fill, int beats,
        Model.Meter? meter = null)
    {
        meter ??= Model.Meter.FourFour;
        var steps = meter.StepsPerBar;
        // Fill length in steps, at least one beat and at most the whole bar. In 4/4 with beats 1,
        // shift is 12, so steps 0..11 come from the groove and 12..15 from the fill. Beats 0
        // counts as 1.
        var shift = steps - Math.Min(steps, Math.Max(1, beats) * meter.StepsPerBeat);
        var result = new Dictionary<int, string>();
        foreach (var voice in groove.Keys.Union(fill.Keys))
        {
            var baseLine = Clean(groove.GetValueOrDefault(voice, "")).PadRight(steps, '.');
            var addLine = Clean(fill.GetValueOrDefault(voice, "")).PadRight(steps, '.');
            // Lines longer than the bar are cut at steps. A voice missing on either side counts as
            // rests there.
            result[voice] = baseLine[..shift] + addLine[shift..steps];
        }
        return result;
    }

    private static Dictionary<int, string> FillFor(Style style, int energy, Dictionary<int, string> groove)
    {
        // Tries the exact energy, then level 2, then any level. A style with no fills plays the
        // groove unchanged.
        var level = style.Fills.TryGetValue(energy, out var exact) ? exact
            : style.Fills.TryGetValue(2, out var mid) ? mid
            : style.Fills.Values.FirstOrDefault();
        return level ?? groove;
    }

    private static string Clean(string pattern) => new(pattern.Where(c => !char.IsWhiteSpace(c)).ToArray());

    /// <summary>
    /// Splits a textual pattern into hits: (startStep, endStepExclusive, char). A bare
    /// '-' (a sustain/tie continuation) EXTENDS the sound that started earlier;
    /// a '.' is a real rest and ends it; any other char starts a new sound.
    /// </summary>
    private static List<(int Start, int End, char Sym)> Hits(string pattern, int steps)
    {
        // Over 8 steps, "X--.x---" gives (0,3,'X') and (4,8,'x'). A leading '-' with nothing
        // sounding is ignored, and steps past the pattern's end are rests.
        var p = Clean(pattern);
        var hits = new List<(int, int, char)>();
        int curStart = -1;
        char curSym = ' ';
        for (var s = 0; s < steps; s++)
        {
            var c = s < p.Length ? p[s] : '.';
            if (c == '-')
            {
                continue; // sustain: keep the current hit going
            }
            if (curStart >= 0)
            {
                hits.Add((curStart, s, curSym));
            }
            curStart = -1;
            if (c != '.')
            {
                curStart = s;
                curSym = c;
            }
        }
        if (curStart >= 0)
        {
            hits.Add((curStart, steps, curSym));
        }
        return hits;
    }

    /// <summary>
    /// Splits a HIT where the chord underneath changes mid-hit, so a part re-voices
    /// on the new chord (a bar packing two chords). `-` sustains must not cross a
    /// chord change, or the arranger holds a stale voicing. Re-split pieces retrigger
    /// as the given symbol: the new chord is the part playing.
    /// </summary>
    private static List<(int Start, int End, char Sym)> SplitAtChordChanges(
        GenContext ctx, BarPlan bar, List<(int Start, int End, char Sym)> hits, Func<char, char> retrigger)
    {
        var result = new List<(int Start, int End, char Sym)>();
        foreach (var (start, end, sym) in hits)
        {
            var from = start;
            var symbol = sym;
            // Chords are sampled at each step's start, so a change inside a step waits for the
            // next step.
            var prev = ctx.ChordAt(bar.Start + start * (long)StepTicks);
            for (var s = start + 1; s < end; s++)
            {
                var c = ctx.ChordAt(bar.Start + s * (long)StepTicks);
                if (!Same(c, prev))
                {
                    result.Add((from, s, symbol));
                    from = s;
                    symbol = retrigger(sym);
                    prev = c;
                }
            }
            result.Add((from, end, symbol));
        }
        return result;
    }

    private static void GenerateDrums(GenContext ctx, BarPlan bar, Dictionary<int, string> patterns,
        List<NoteEvent> notes)
    {
        var hasCrashOn0 = false;
        foreach (var (note, pattern) in patterns)
        {
            var p = Clean(pattern);
            for (var s = 0; s < Math.Min(ctx.Steps, p.Length); s++)
            {
                var ch = p[s];
                // Drums have no sustain, so '-' is a rest just like '.'.
                if (ch == '.' || ch == '-')
                {
                    continue;
                }
                // Only X, x and o sound; any other character is skipped.
                var vel = ch switch { 'X' => 118, 'x' => 92, 'o' => 45, _ => 0 };
                if (vel == 0)
                {
                    continue;
                }
                if (note == Drum.Crash && s == 0)
                {
                    hasCrashOn0 = true;
                }
                // Jitter can move a hit up to 3 ticks early. Only a hit before the song's start is
                // clamped to tick 0.
                var tick = bar.Start + Swung(s, ctx.Swing(bar), ctx.Meter) + ctx.Jitter(3);
                notes.Add(new NoteEvent(Part.Drums, note, ctx.Vel(vel + EnergyAdj(bar.Energy)),
                    Math.Max(0, tick), 60));
            }
        }

        // A lifted bar after a fill lands with a crash and a kick on its
        // downbeat, unless the groove already crashes there.
        if (bar.AfterFill && bar.Energy >= 2 && !hasCrashOn0)
        {
            // The crash lasts one step, and the kick gets the usual 60 ticks.
            notes.Add(new NoteEvent(Part.Drums, Drum.Crash, ctx.Vel(108), bar.Start, StepTicks));
            notes.Add(new NoteEvent(Part.Drums, Drum.Kick, ctx.Vel(105), bar.Start, 60));
        }
    }

    private static int EnergyAdj(int energy) => EnergyLevel.VelocityLift(energy);

    private static void GenerateBass(GenContext ctx, BarPlan bar, string pattern, List<NoteEvent> notes)
    {
        if (string.IsNullOrWhiteSpace(pattern)) return;
        // Every piece split off at a chord change replays as the root.
        var hits = SplitAtChordChanges(ctx, bar, Hits(pattern, ctx.Steps), _ => 'R');
        for (var h = 0; h < hits.Count; h++)
        {
            var (stepStart, stepEnd, symbol) = hits[h];
            var tickStart = bar.Start + stepStart * (long)StepTicks;
            var chord = ctx.ChordAt(tickStart);
            // No chord means silence, and PrevBass keeps its value.
            if (chord.IsNoChord) continue;

            var sym = char.ToUpperInvariant(symbol);
            var prev = ctx.PrevBass;
            // Stay near the previous note, pulled gently back toward the
            // middle of the range.
            var center = (int)Math.Round(prev * 0.6 + 38 * 0.4);
            // Nearest always finds a pitch here, because 28..52 spans more than an octave.
            var chordRoot = Nearest(chord.Root, center, 28, 52);

            // 'R' plays the slash bass when there is one. '7' falls back to the octave when there
            // is no seventh, and '8' plays the octave only if it stays at or below 55. Any other
            // symbol plays nothing.
            int? target = sym switch
            {
                'R' => Nearest(chord.BassPitchClass, center, 28, 52),
                '3' => Wrap(chordRoot + chord.ThirdInterval),
                '5' => Wrap(chordRoot + chord.FifthInterval),
                '7' => Wrap(chordRoot + (chord.SeventhInterval ?? 12)),
                '8' => chordRoot + 12 <= 55 ? chordRoot + 12 : chordRoot,
                'L' => Wrap(chordRoot + chord.FifthInterval - 12),
                'A' => Approach(ctx, tickStart, 28, 52),
                _ => null,
            };
            if (target is null) continue;
            ctx.PrevBass = target.Value;

            // Strong steps (see IsStrong) hit harder, 102 against 88.
            var vel = (ctx.IsStrong(stepStart) ? 102 : 88) + EnergyAdj(bar.Energy);
            var startTick = bar.Start + Swung(stepStart, ctx.Swing(bar), ctx.Meter) + ctx.Jitter(5);
            // The note ends 12 ticks early so repeated notes are detached. Length is at least 60
            // ticks.
            var endTick = bar.Start + Swung(stepEnd, ctx.Swing(bar), ctx.Meter) - 12;
            notes.Add(new NoteEvent(Part.Bass, target.Value, ctx.Vel(vel),
                Math.Max(0, startTick), Math.Max(60, endTick - startTick)));
        }
    }

    /// <summary>Approach: walk in (half-step above or below toward the next chord's bass).</summary>
    private static int Approach(GenContext ctx, long tick, int lo, int hi)
    {
        // With no chord coming, the approach repeats the last bass note.
        var next = ctx.NextChordAfter(tick);
        if (next.IsNoChord) return ctx.PrevBass;
        // When PrevBass equals the target, the approach comes from a half-step below. For example,
        // 43 heading to 45 plays 44.
        var target = Nearest(next.BassPitchClass, ctx.PrevBass, lo, hi);
        // One semitone toward the target, then resolve next bar to the exact pitch.
        return ctx.PrevBass > target ? target + 1 : target - 1;
    }

    private static int Nearest(int pc, int reference, int lo, int hi)
    {
        // Returns -1 if no pitch in lo..hi has the class. On a tie the lower pitch wins: class 0
        // near 42 in 28..52 gives 36, not 48.
        var best = -1;
        for (var n = lo; n <= hi; n++)
        {
            if (Mod12(n) != Mod12(pc)) continue;
            if (best < 0 || Math.Abs(n - reference) < Math.Abs(best - reference))
            {
                best = n;
            }
        }
        return best;
    }

    /// <summary>
    /// Folds by octaves into lo..hi. '8' is not wrapped and can reach 55.
    /// </summary>
    private static int Wrap(int n, int lo = 28, int hi = 52)
    {
        while (n > hi) n -= 12;
        while (n < lo) n += 12;
        return n;
    }

    /// <summary>
    /// Plays a chord pattern (keys or pad) with voice leading: strokes use one
    /// voicing, sustains sound it. Each part keeps its own register and own
    /// voicer, so their chord-tone notes never collide.
    /// </summary>
    private static void GenerateChordPart(GenContext ctx, BarPlan bar, string pattern, Part part,
        Voicer voicer, int velOffset, List<NoteEvent> notes)
    {
        if (string.IsNullOrWhiteSpace(pattern)) return;
        // Split pieces of a stroke replay as 'x', the middle level. Single tones and b/t keep
        // their own symbol.
        var hits = SplitAtChordChanges(ctx, bar, Hits(pattern, ctx.Steps), sym => sym is 'X' or 'o' or 'x' ? 'x' : sym);
        for (var h = 0; h < hits.Count; h++)
        {
            var (stepStart, stepEnd, symbol) = hits[h];
            var tickStart = bar.Start + stepStart * (long)StepTicks;
            var chord = ctx.ChordAt(tickStart);
            if (chord.IsNoChord) continue;

            var voicing = ctx.VoicingFor(voicer, chord);
            // An empty voicing plays nothing.
            if (voicing.Length == 0) continue;

            // 1..4 pick one tone of the voicing (1 = lowest, 4 = highest).
            var chosen = symbol >= '1' && symbol <= '4'
                ? new[] { voicing[Math.Min(symbol - '1', voicing.Length - 1)] }
                : symbol switch
                {
                    'b' => voicing.Take(2).ToArray(),       // bottom two
                    't' => voicing.TakeLast(2).ToArray(),   // top two
                    'X' or 'o' or 'x' => voicing,           // the whole voicing
                    _ => Array.Empty<int>(),
                };

            // Single tones sound louder on a beat than between beats. b, t and any other symbol
            // use 82.
            var baseVel = symbol switch
            {
                'X' => 104,                                 // stab
                'x' => 86,
                'o' => 64,
                '1' or '2' or '3' or '4' => stepStart % ctx.Meter.StepsPerBeat == 0 ? 86 : 76,
                _ => 82,
            };
            var vel = baseVel + EnergyAdj(bar.Energy) + velOffset;
            var startTick = bar.Start + Swung(stepStart, ctx.Swing(bar), ctx.Meter);
            // Ends 8 ticks early. With per-tone jitter, each tone still lasts at least 60 ticks.
            var endTick = bar.Start + Swung(stepEnd, ctx.Swing(bar), ctx.Meter) - 8;
            foreach (var n in chosen)
            {
                // Each tone is jittered on its own and takes its own RNG draw, so a chord's notes
                // can start up to 12 ticks apart.
                var jitterStart = Math.Max(0, startTick + ctx.Jitter(6));
                notes.Add(new NoteEvent(part, n, ctx.Vel(vel), jitterStart, Math.Max(60, endTick - jitterStart)));
            }
        }
    }
}
