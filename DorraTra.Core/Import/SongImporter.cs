using System;
using System.Collections.Generic;
using System.Linq;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;

namespace DorraTra.Core.Import;

/// <summary>Puts an imported MIDI file into a song: chords go where the notes are, every melodic track keeps its own
/// timeline flow, and what the file says about style, swing, key and sections is offered as first guesses.</summary>
public static class SongImporter
{
    /// <summary>
    /// All tick arithmetic here counts in pattern steps of this size; a bar is the meter's steps
    /// per bar times it.
    /// </summary>
    private const long TicksPerStep = Arranger.StepTicks;

    /// <summary>What a recognised track becomes in a song, or null when it is left behind to be re-pointed by hand.</summary>
    public static Part? PartFor(TrackRole role) => role switch
    {
        TrackRole.Drums => Part.Drums,
        TrackRole.Bass => Part.Bass,
        TrackRole.Keys => Part.Keys,
        TrackRole.Pad => Part.Pad,
        TrackRole.Melody => Part.Melody,
        _ => null,
    };

    /// <summary>
    /// The reverse of PartFor: a spare lane, or any part without a main role, comes back as Extra.
    /// </summary>
    public static TrackRole RoleFor(Part part) => part switch
    {
        Part.Drums => TrackRole.Drums,
        Part.Bass => TrackRole.Bass,
        Part.Keys => TrackRole.Keys,
        Part.Pad => TrackRole.Pad,
        Part.Melody => TrackRole.Melody,
        _ => TrackRole.Extra,
    };

    /// <summary>How many tracks can keep an instrument of their own in one project — there are only so many lanes.</summary>
    public static int MaxExtras => Parts.Extras.Length;

    /// <summary>Every track that will be played, and which clip it becomes: main parts keep theirs, and the rest share the
    /// extra lanes in file order up to <see cref="MaxExtras"/> — anything further would import as silence.</summary>
    public static Dictionary<ImportedTrack, Part> PartsFor(IEnumerable<ImportedTrack> tracks)
    {
        Dictionary<ImportedTrack, Part> partOf = [];
        int extras = 0;
        foreach (ImportedTrack track in tracks)
        {
            // Empty tracks get no clip, so they also take no spare lane.
            if (track.Notes.Count == 0) continue;
            if (track.Role == TrackRole.Extra)
            {
                // The counter only moves when a lane is handed out. Spare lanes fill in file
                // order, and an extra track past the cap gets no entry and is not played.
                if (extras < MaxExtras) partOf[track] = Parts.Extras[extras++];
            }
            else if (PartFor(track.Role) is Part part)
            {
                // Two tracks with the same main role map to the same part, and Build merges them
                // into one clip.
                partOf[track] = part;
            }
        }
        return partOf;
    }

    /// <summary>Sorts an imported file's tracks into the layout the reader sees: drums always get their own kit lane, the
    /// first track labelled as each main part keeps it, and every other track is placed in one of the spare instrument
    /// lanes in file order — never in plain Bass/Keys/Melody/Pad duplicates, which would put several tracks into the same
    /// clip and step on each other. Returns how many tracks were put in the spare lanes (at most <see cref="MaxExtras"/>).</summary>
    public static int UseEveryTrack(ImportedMidi midi)
    {
        HashSet<TrackRole> mainTaken = [];
        int behindTheMain = 0;
        foreach (ImportedTrack track in midi.Tracks.Where(t => t.Notes.Count > 0))
        {
            // Channel index 9 is the General MIDI percussion channel, so such a track is drums
            // whatever its label. Every drum track keeps the Drums role, and they share the kit
            // lane.
            if (track.Channel == 9 || track.Role == TrackRole.Drums)
            {
                track.Role = TrackRole.Drums;
                continue;
            }
            // HashSet.Add returns false for a role already taken, so only the first track of each
            // main role keeps it. Later ones fall through to the spare lanes.
            if (track.Role is TrackRole.Bass or TrackRole.Keys or TrackRole.Pad or TrackRole.Melody && mainTaken.Add(track.Role))
                continue;
            // While lanes remain, this also takes ignored tracks, analysis-only tracks and
            // main-role duplicates. Past the cap, tracks keep their role, except ignored ones.
            if (behindTheMain < MaxExtras)
            {
                track.Role = TrackRole.Extra;
                behindTheMain++;
            }
            else if (track.Role == TrackRole.Ignore)
            {
                track.Role = TrackRole.AnalysisOnly;    // still part of the harmony, just not playable as-is
            }
        }
        return behindTheMain;
    }

    /// <summary>The arrangement's meter for a file, plus a note when that isn't what the file says. 2/2 and 4/4 count as
    /// 4/4, 3/4, 3/8 and 6/4 as 3/4, 6/8 and 12/8 as 6/8; any other time is counted in 4/4 with a warning.</summary>
    public static Meter MeterFor(ImportedMidi midi, out string? warning)
    {
        warning = null;
        // The first pattern also takes 2/4 and 4/2.
        Meter? meter = (midi.Numerator, midi.Denominator) switch
        {
            (2 or 4, 2 or 4) => Meter.FourFour,
            (3, 4) or (3, 8) or (6, 4) => Meter.ThreeFour,
            (6, 8) or (12, 8) => Meter.SixEight,
            _ => null,
        };
        if (meter is null)
        {
            warning = $"The file is in {midi.Numerator}/{midi.Denominator}, which DorraTra can't do yet, so bars are counted in 4/4.";
            meter = Meter.FourFour;
        }
        if (midi.MeterChanges)
        {
            // Appended rather than replaced, so an unsupported meter that also changes reports
            // both.
            warning = (warning is null ? "" : warning + " ")
                      + $"The time signature changes during the file; all of it is treated as {meter.Id}.";
        }
        return meter;
    }

    /// <summary>The musical essence of every analysable track: drums never enter the harmony, pad chords get even less say.</summary>
    public static List<AnalysisNote> AnalysisNotes(IEnumerable<ImportedTrack> tracks, long shift = 0)
    {
        // Drums are excluded by role and by the percussion channel, so a mislabelled kit can't
        // reach the harmony.
        List<ImportedTrack> sources = tracks.Where(t => t.Role != TrackRole.Ignore && t.Role != TrackRole.Drums && t.Channel != 9).ToList();
        // A song that brought its own tune doesn't need that tune pushed through the harmony too — the instrument voices
        // are what the chords and the best-fitting style are worked out from. Else an accompaniment that carries the melody
        // outweighs real band notes and trains the harmony on duplicated material.
        bool hasHarmony = sources.Any(t => t.Role != TrackRole.Melody);
        List<AnalysisNote> notes = [];
        foreach (ImportedTrack track in sources)
        {
            double weight = track.Role switch
            {
                TrackRole.Melody => hasHarmony ? 0.25 : 1.0,
                TrackRole.Pad => 0.8,
                TrackRole.AnalysisOnly => 0.8,  // a recognised part the reader has re-pointed elsewhere still explains the chords
                TrackRole.Extra => 0.6,
                _ => 1.0,                       // Bass and Keys already carry the harmony
            };
            foreach (ClipNote note in track.Notes)
            {
                // Notes pushed before the start by a negative shift are dropped, not clamped to
                // zero, so they can't pile up on the first beat.
                if (note.Start + shift >= 0)
                    notes.Add(new AnalysisNote(note with { Start = note.Start + shift }, weight, track.Role == TrackRole.Bass));
            }
        }
        return notes;
    }

    /// <summary>Builds the song: chords where the notes are, sections where the file's markers say they are,
    /// and a first guess at where sections sit otherwise. <paramref name="shiftSteps"/> slides
    /// the whole import along the arrangement, so matching one file's groups up with another's doesn't mean
    /// editing either; notes that would start before the song simply don't appear.</summary>
    public static ImportResult Build(ImportedMidi midi, string styleId, string title, int shiftSteps = 0, bool matchDrums = false)
    {
        List<string> notes = [];
        Meter meter = MeterFor(midi, out string? meterNote);
        if (meterNote is not null) notes.Add(meterNote);
        if (midi.TempoChanges)
        {
            notes.Add($"The tempo changes during the file; DorraTra uses the main tempo ({Math.Round(midi.QuarterBpm / meter.QuarterTempoFactor)} bpm).");
        }

        // Negative shifts are allowed. They move notes earlier, and any that land before zero are
        // filtered out below.
        long shift = shiftSteps * TicksPerStep;
        long barTicks = meter.StepsPerBar * TicksPerStep;
        // Every track the reader didn't leave out, kept as its own track and given the nearest playable part — including
        // the generic "track N" ones, which land in extra lanes instead of vanishing.
        List<ImportedTrack> active = midi.Tracks.Where(t => t.Role != TrackRole.Ignore && t.Notes.Count > 0).ToList();
        Dictionary<ImportedTrack, Part> partOf = PartsFor(active);
        // Counts Extra tracks beyond the lanes. PartsFor skipped exactly these, so they still feed
        // the chord analysis but make no clip.
        int unplaced = active.Count(t => t.Role == TrackRole.Extra) - MaxExtras;
        if (unplaced > 0)
        {
            notes.Add($"Only {MaxExtras} tracks can have an instrument of their own, so {unplaced} were used for the chords but not played.");
        }
        // Anchored on the first real note, but the bar grid itself stays at the arrangement's downbeats so the song's sections line up bar for bar on every MIDI that uses it.
        List<long> starts = active.SelectMany(t => t.Notes).Select(n => n.Start + shift).Where(s => s >= 0).ToList();
        if (starts.Count == 0) throw new System.IO.InvalidDataException("There are no notes to import in the tracks you chose.");
        // Rounded down to a bar line of the shared grid. With 1920-tick bars, a first note at 4000
        // gives startTick 3840.
        long startTick = starts.Min() / barTicks * barTicks;
        // Counted from note starts only, so the bar holding the last onset is the final bar.
        // Continuing the example, a last start at 9000 gives (9000 - 3840) / 1920 + 1 = 3 bars.
        int bars = (int)((starts.Max() - startTick) / barTicks) + 1;

        List<AnalysisNote> analysed = AnalysisNotes(active, shift);
        // With no analysable notes the key defaults to root 0, major, zero confidence.
        KeyGuess key = analysed.Count > 0 ? HarmonyAnalyzer.DetectKey(analysed) : new KeyGuess(0, false, 0);
        // Without analysis, one N.C. per bar keeps the chord list covering every bar, so section
        // planning and chord text still work.
        List<DetectedChord> chords = analysed.Count > 0
            ? HarmonyAnalyzer.DetectChords(analysed, meter, startTick, bars, key)
            : Enumerable.Range(0, bars).Select(b => new DetectedChord("N.C.",
                  startTick + b * barTicks, startTick + (b + 1) * barTicks, Unsure: false)).ToList();
        key = RefineKey(analysed, key, chords);                       // the model hears chords, not key: a song that opens on a
                                                                      // secondary dominant looks minor right up until the last notes resolve it
        if (analysed.Count == 0)
            notes.Add("Only drums were chosen, so there are no chords to find. Type or drag chords onto the tiles.");

        // Sections come from the file's markers, or else from where the chords repeat; how loud each bar is sets their energy.
        List<Section> sections = [];
        // Only played tracks (those with a part) add energy. Each note adds its velocity over 100,
        // so busier and louder bars score higher.
        double[] barEnergy = new double[bars];
        foreach (ImportedTrack track in active.Where(partOf.ContainsKey))
        {
            foreach (ClipNote note in track.Notes)
            {
                long bar = (note.Start + shift - startTick) / barTicks;
                // The range check keeps notes outside the imported bars from indexing past the
                // array.
                if (bar >= 0 && bar < bars) barEnergy[bar] += note.Velocity / 100.0;
            }
        }
        foreach (var (name, firstBar, lastBar, repeats, energy) in PlanSections(midi, chords, meter, startTick, bars, shift, barEnergy))
        {
            // LastBar is exclusive, so this is the length of one pass. Passes follow each other,
            // so a section covers Repeats times this span.
            long passTicks = (lastBar - firstBar) * barTicks;
            long start = startTick + firstBar * barTicks;   // on the shared grid, so a shifted import doesn't pull every section off it
            Section section = new()
            {
                Name = name,
                Energy = energy,
                Repeats = repeats,
                Chords = ChordText(chords, start, start + passTicks, meter),
                Unsure = UnsureText(chords, start, start + passTicks, meter),
            };
            // One clip per part per pass, so each repeat keeps the notes the file actually plays
            // there.
            for (int pass = 0; pass < repeats; pass++)
            {
                long passStart = start + pass * passTicks;
                foreach (IGrouping<Part, ImportedTrack> group in active.Where(partOf.ContainsKey)
                             .GroupBy(t => partOf[t]))
                {
                    // Rebased to the pass start. Only notes that start inside the pass are kept,
                    // and a note may still ring past End. Sorting by start, then pitch, gives a
                    // fixed order for merged tracks.
                    List<ClipNote> body = group.SelectMany(t => t.Notes).Select(n => n with { Start = n.Start + shift - passStart })
                        .Where(n => n.Start >= 0 && n.Start < passTicks).OrderBy(n => n.Start).ThenBy(n => n.Note).ToList();
                    // Merged tracks play with the program of the first track in the group. Pass -1
                    // marks the clip of a section that plays once.
                    section.Clips.Add(new Clip
                    {
                        Part = group.Key,
                        Program = group.First().Program,
                        Name = midi.FileName + " · " + string.Join(" + ",
                            group.Select(t => Parts.IsExtra(group.Key) ? Midi.GmNames.TrackLabel(t.Name, t.Program) : t.Name)),
                        Pass = repeats > 1 ? pass : -1,
                        Start = 0,
                        End = passTicks,
                        Notes = body,
                    });
                }
            }
            sections.Add(section);
        }

        // The groove and swing are read from the drums; without drums only the swing is guessed from the other parts.
        List<ClipNote> drumNotes = active.Where(t => t.Role == TrackRole.Drums).SelectMany(t => t.Notes)
                                         .Select(n => n with { Start = n.Start + shift }).Where(n => n.Start >= 0).ToList();
        IReadOnlyList<StyleMatch> styleMatches = [];
        double? swingAmount = null;
        if (drumNotes.Count > 0)
        {
            swingAmount = StyleMatcher.DetectSwing(drumNotes, meter, startTick);
            styleMatches = StyleMatcher.Match(drumNotes, meter, startTick, bars, midi.QuarterBpm, 5);
        }
        else
        {
            List<ClipNote> instrumentNotes = active.Where(partOf.ContainsKey).SelectMany(t => t.Notes)
                                                   .Select(n => n with { Start = n.Start + shift }).Where(n => n.Start >= 0).ToList();
            double detected = instrumentNotes.Count > 0 ? StyleMatcher.DetectSwing(instrumentNotes, meter, startTick) : 0;
            // Readings of 0.1 or less leave Swing null, so the style's own swing applies.
            if (detected > 0.1) swingAmount = detected;   // straight grooves leave the swing unset
        }
        Style style = BuiltInStyles.Get(styleId);
        bool fromDrums = matchDrums && styleMatches.Count > 0;
        if (fromDrums) style = styleMatches[0].Style;
        // Null defers to the style's swing, so an exactly straight drum read doesn't override a
        // strongly swung match.
        if (fromDrums && swingAmount == 0 && style.Swing > 0.3) swingAmount = null;  // a straight read gives way to a swung style
        // This applies to the requested style too: a style in another meter gives way to the
        // meter's default.
        if (style.TimeSignature != meter.Id) style = BuiltInStyles.DefaultFor(meter.Id);

        // Tempo is converted from quarter-note bpm to the meter's beat, rounded and held between
        // 40 and 240.
        Song song = new()
        {
            Title = title,
            Tempo = (int)Math.Clamp(Math.Round(midi.QuarterBpm / meter.QuarterTempoFactor), 40, 240),
            StyleId = style.Id,
            TimeSignature = meter.Id,
            Swing = swingAmount,
            Sections = sections,
        };
        // Chords other than N.C.; the unsure count follows.
        int chordful = chords.Count(c => c.Symbol != "N.C.");
        return new ImportResult(song, key, notes, chordful, chords.Count(c => c.Unsure))
        {
            StyleMatches = styleMatches,
            StyleFromDrums = fromDrums,
        };
    }

    /// <summary>A key and its relative major/minor share their notes; the tonic is usually the last or the first chord the
    /// song plays, so that decides between the two.</summary>
    private static KeyGuess RefineKey(List<AnalysisNote> notes, KeyGuess key, List<DetectedChord> chords)
    {
        List<DetectedChord> real = chords.Where(c => c.Symbol != "N.C.").ToList();
        // A chord counts as tonic only when its root matches and its third agrees with the key's
        // mode. A chord with neither a minor nor a major third, such as a suspended one, never
        // counts.
        static bool Tonic(DetectedChord c, KeyGuess k) { var p = Theory.ChordParser.Parse(c.Symbol); return p.Root == k.Root && p.Has(3) == k.Minor && (p.Has(3) || p.Has(4)); }
        if (real.Count == 0) return key;
        // A minor key's relative major is three semitones up, and a major key's relative minor
        // nine up. A minor (root 9) gives C major (0), and C major gives A minor (9). Confidence
        // is carried over.
        KeyGuess relative = new(key.Minor ? (key.Root + 3) % 12 : (key.Root + 9) % 12, !key.Minor, key.Confidence);
        // The last chord is checked against both keys before the opening chord is looked at, so it
        // wins.
        if (Tonic(real[^1], key)) return key;
        if (Tonic(real[^1], relative)) return relative;
        if (Tonic(real[0], relative) && !Tonic(real[0], key)) return relative;
        return key;
    }

    private static IEnumerable<(string Name, int FirstBar, int LastBar, int Repeats, int Energy)> PlanSections(
        ImportedMidi midi, List<DetectedChord> chords, Meter meter, long startTick, int bars, long shift, double[] barEnergy)
    {
        long barTicks = meter.StepsPerBar * TicksPerStep;
        // Markers are rounded to the nearest bar, so one slightly ahead of a downbeat still names
        // that bar. When two land on one bar, the later in file order wins.
        List<(int Bar, string Name)> marks = midi.Markers
            .Select(m => (Bar: (int)Math.Round((double)(m.Tick + shift - startTick) / barTicks), Name: Tidy(m.Name)))
            .Where(m => m.Bar >= 0 && m.Bar < bars && m.Name.Length > 0)
            .GroupBy(m => m.Bar).Select(g => g.Last()).OrderBy(m => m.Bar).ToList();

        if (marks.Count > 0)
        {
            // An Intro from bar 0 keeps the bars before the first marker in the song.
            if (marks[0].Bar > 0) marks.Insert(0, (0, "Intro"));
            // The file's own markers say what each part is; the chords are only searched when there are none.
            List<double> sorted = barEnergy.OrderBy(x => x).ToList();
            // The upper median on an even count; bars is at least 1, so the list is never empty.
            double median = sorted[sorted.Count / 2];
            for (int i = 0; i < marks.Count; i++)
            {
                int end = i + 1 < marks.Count ? marks[i + 1].Bar : bars;
                // Marks are distinct and ascending and the last is below bars, so each span holds
                // at least one bar. DefaultIfEmpty only guards the average.
                double span = barEnergy.Skip(marks[i].Bar).Take(end - marks[i].Bar).DefaultIfEmpty(median).Average();
                // Energy by ratio to the median bar: below 0.7 is 1, above 1.65 is 4, above 1.3 is
                // 3, else 2. A span averaging 14 against a median of 10 gives 1.4, so 3. A silent
                // song stays at 2.
                int energy = median <= 0 ? 2 : span / median < 0.7 ? 1 : span / median > 1.65 ? 4 : span / median > 1.3 ? 3 : 2;
                yield return (marks[i].Name, marks[i].Bar, end, 1, energy);
            }
            yield break;
        }
        List<string> barChords = Enumerable.Range(0, bars)
            .Select(b => ChordText(chords, startTick + b * barTicks, startTick + (b + 1) * barTicks, meter)).ToList();
        // Sections run from 4 to maxBars bars: 4/4 caps at 8, other meters at 16.
        int maxBars = meter.Id == "4/4" ? 8 : 16;
        foreach (var block in SectionFinder.Find(barChords, barEnergy, 4, maxBars))
            yield return (block.Name, block.From, block.To, block.Repeats, block.Energy);
    }

    private static string Tidy(string marker)
    {
        string clean = marker.Trim();
        // Capped at 24 characters and trimmed again so the cut leaves no trailing space. An empty
        // name comes back empty and its marker is dropped.
        if (clean.Length > 24) clean = clean[..24].Trim();
        return clean.Length == 0 ? clean : char.ToUpperInvariant(clean[0]) + clean[1..];
    }

    private static string ChordText(List<DetectedChord> chords, long from, long to, Meter meter)
    {
        List<(string, int)> slices = [];
        foreach (DetectedChord chord in chords)
        {
            long start = Math.Max(chord.Start, from), end = Math.Min(chord.End, to);
            if (end <= start) continue;
            // Integer division drops a slice shorter than one step and cuts off a partial step at
            // the end, so 2.5 steps count as 2.
            int steps = (int)((end - start) / TicksPerStep);
            if (steps > 0) slices.Add((chord.Symbol, steps));
        }
        return ChordTimeline.Write(slices, meter);
    }

    private static string UnsureText(List<DetectedChord> chords, long from, long to, Meter meter)
    {
        long barTicks = meter.StepsPerBar * TicksPerStep;
        List<string> queried = [];
        foreach (DetectedChord chord in chords.Where(c => c.Unsure))
        {
            long start = Math.Max(chord.Start, from);
            // A chord that began before the section is reported at the section's start, 0:0.
            if (start >= to || chord.End <= from) continue;
            long local = start - from;
            // Bar and step within the section, joined by ';'. A chord two steps into the second
            // bar reads "1:2:Am".
            queried.Add($"{local / barTicks}:{local % barTicks / TicksPerStep}:{chord.Symbol}");
        }
        return string.Join(";", queried);
    }

    /// <summary>Adds a track to the lane in the part the reader picked, starting at the given bar. The track's own timeline flow stays
    /// in step: it is shifted by whole bars, so the lane's first note lands on the chosen bar. In each section pass it covers, the lane's
    /// clips that overlap the new notes are cut, keeping what lies before and after them. Returns how many of the track's notes fall
    /// past the end of the arrangement.</summary>
    public static int PlaceInLane(Song song, ArrangementResult arr, ImportedTrack track, Part part, int startBar, string sourceName)
    {
        long barTicks = arr.BarTicks;
        if (track.Notes.Count == 0 || arr.Bars.Count == 0) return 0;
        // Each note keeps its place in its bar. A first note two beats into bar 3 with startBar 5
        // moves two bars and lands two beats into bar 5.
        long offset = startBar * barTicks - track.Notes.Min(n => n.Start) / barTicks * barTicks;   // whole bars, so the notes fall where the reader clicked
        List<ClipNote> shifted = track.Notes.Select(n => n with { Start = n.Start + offset }).ToList();
        // The end of the bar holding the last shifted onset; passes beyond it are left alone.
        long fileEnd = (shifted.Max(n => n.Start) / barTicks + 1) * barTicks;
        long from = startBar * barTicks;   // never cut a lane's notes out when they end before the import starts
        // Counted from the shifted onsets at or past the arrangement's length.
        int pastEnd = shifted.Count(n => n.Start >= arr.LengthTicks);
        int bar = 0;
        while (bar < arr.Bars.Count)
        {
            BarInfo first = arr.Bars[bar];                       // one pass of a section at a time,
            int last = bar;                                      // including every bar the section's own chords stretch to
            // Consecutive bars with the same section and pass make one pass.
            while (last + 1 < arr.Bars.Count
                   && arr.Bars[last + 1].SectionIndex == first.SectionIndex && arr.Bars[last + 1].Pass == first.Pass)
                last++;
            long startAt = first.StartTick, end = arr.Bars[last].StartTick + barTicks;
            bar = last + 1;
            long placeFrom = Math.Max(startAt, from), placeTo = Math.Min(end, fileEnd);
            if (placeTo <= placeFrom) continue;                  // the track has nothing in this pass
            Section section = song.Sections[first.SectionIndex];
            int pass = first.Pass;
            if (section.Repeats > 1)                             // make the target a pass of its own, so another repeat's notes survive
            {
                // Pass -1 clips are copied once per repeat with their own note lists, so the cut
                // below changes only this pass.
                foreach (Clip whole in section.Clips.Where(c => c.Part == part && c.Pass == -1).ToList())
                {
                    section.Clips.Remove(whole);
                    for (int p = 0; p < section.Repeats; p++)
                        section.Clips.Add(new Clip
                        {
                            Part = whole.Part, Program = whole.Program, Name = whole.Name, Pass = p,
                            Start = whole.Start, End = whole.End, Notes = whole.Notes.ToList(),
                        });
                }
            }
            long start = placeFrom - startAt, placeEnd = placeTo - startAt;
            // The lane's clips that overlap the new notes are cut: what lies before and after them is kept as clips of its own.
            foreach (Clip prior in section.Clips.Where(c => c.Part == part && (c.Pass == -1 || c.Pass == pass)
                                                            && c.Start < placeEnd && Math.Min(c.End, end - startAt) > start).ToList())
            {
                // Pass -1 clips only remain when the section plays once. A clip's end is capped at
                // the pass length before testing overlap.
                section.Clips.Remove(prior);
                // Notes are split by start only, so a kept note that starts before the cut can
                // still sound into the new notes.
                if (prior.Start < start)
                    section.Clips.Add(new Clip { Part = part, Program = prior.Program, Name = prior.Name, Pass = prior.Pass,
                                                 Start = prior.Start, End = start, Notes = prior.Notes.Where(n => n.Start < start).ToList() });
                if (prior.End > placeEnd)
                    section.Clips.Add(new Clip { Part = part, Program = prior.Program, Name = prior.Name, Pass = prior.Pass,
                                                 Start = placeEnd, End = prior.End, Notes = prior.Notes.Where(n => n.Start >= placeEnd).ToList() });
            }
            // The new clip holds the track's notes that start inside the placed range, rebased to
            // the pass start.
            section.Clips.Add(new Clip
            {
                Part = part,
                Program = track.Program,
                Name = sourceName + " · " + track.Name,
                Pass = section.Repeats > 1 ? pass : -1,
                Start = start,
                End = placeEnd,
                Notes = shifted.Where(n => n.Start >= placeFrom && n.Start < placeTo).Select(n => n with { Start = n.Start - startAt }).ToList(),
            });
        }
        return pastEnd;
    }
}
