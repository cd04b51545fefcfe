/*
 * Parses a Standard MIDI file from a path or a stream into an ImportedMidi whose ticks are all
 * rescaled to Arranger.Ppq. The stream overload walks each track chunk's timed events to gather
 * tempos, time signatures, markers, names and the earliest program per channel. It then splits
 * that chunk's notes by channel into separate ImportedTrack objects, each classified by
 * TrackClassifier. After all chunks are read, it picks a duration-weighted tempo and the earliest
 * meter. It also renames a single note-bearing track after the file when that track only has a
 * generated name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;

namespace DorraTra.Core.Import;

/// <summary>Reads a .mid file into plain note data. Everything downstream works on a 480 PPQ grid, so timing is rescaled here.</summary>
public static class MidiReader
{
    /// <summary>
    /// Opens the file and disposes it after parsing; only the bare file name, without its
    /// directory, is passed on.
    /// </summary>
    public static ImportedMidi Read(string path)
    {
        using var stream = File.OpenRead(path);
        return Read(stream, Path.GetFileName(path));
    }

    public static ImportedMidi Read(Stream stream, string fileName)
    {
        MidiFile file;
        // These lenient policies tolerate truncated or malformed chunks and clamp out-of-range
        // channel parameters, so damaged files can still import.
        var settings = new ReadingSettings
        {
            InvalidChunkSizePolicy = InvalidChunkSizePolicy.Ignore,
            NotEnoughBytesPolicy = NotEnoughBytesPolicy.Ignore,
            UnknownChunkIdPolicy = UnknownChunkIdPolicy.ReadAsUnknownChunk,
            NoHeaderChunkPolicy = NoHeaderChunkPolicy.Ignore,
            InvalidChannelEventParameterValuePolicy = InvalidChannelEventParameterValuePolicy.SnapToLimits,
            MissedEndOfTrackPolicy = MissedEndOfTrackPolicy.Ignore,
        };
        // Any other read failure is wrapped as InvalidDataException, so callers only need to catch
        // that one type.
        try { file = MidiFile.Read(stream, settings); }
        catch (InvalidDataException) { throw; }
        catch (Exception ex) { throw new InvalidDataException("That doesn't look like a MIDI file: " + ex.Message, ex); }

        if (file.TimeDivision is not TicksPerQuarterNoteTimeDivision tpq)
            throw new InvalidDataException("SMPTE timing isn't supported");

        // everything downstream lives on a 480 PPQ grid, so rescale at the door.
        var scale = Arranger.Ppq / (double)Math.Max(1, tpq.TicksPerQuarterNote);
        long Scaled(long t) => (long)Math.Round(t * scale);

        var tempos = new List<(long tick, double bpm)>();
        var meters = new List<(long tick, int num, int den)>();
        var markers = new List<ImportMarker>();
        var tracks = new List<ImportedTrack>();
        long songEnd = 0;
        int index = 0;

        foreach (var chunk in file.GetTrackChunks())
        {
            index++;
            string? name = null, instrument = null;
            var programs = new Dictionary<int, (long tick, int program)>();

            foreach (var e in chunk.GetTimedEvents())
            {
                long tick = Scaled(e.Time);
                // songEnd is the latest tick of any event in any chunk, not only of notes, and
                // later bounds the weight of the final tempo.
                songEnd = Math.Max(songEnd, tick);
                switch (e.Event)
                {
                    // A zero tempo is skipped to avoid dividing by zero; 500000 µs per quarter
                    // gives 120 bpm.
                    case SetTempoEvent tempo when tempo.MicrosecondsPerQuarterNote > 0:
                        tempos.Add((tick, 60_000_000.0 / tempo.MicrosecondsPerQuarterNote));
                        break;
                    case TimeSignatureEvent sig:
                        meters.Add((tick, sig.Numerator, sig.Denominator));
                        break;
                    case MarkerEvent m:
                        markers.Add(new ImportMarker(tick, m.Text ?? ""));
                        break;
                    case CuePointEvent cue:
                        markers.Add(new ImportMarker(tick, cue.Text ?? ""));
                        break;
                    case SequenceTrackNameEvent n:
                        // ??= keeps the first track name seen in the chunk and ignores later ones.
                        name ??= n.Text;
                        break;
                    case InstrumentNameEvent n:
                        instrument ??= n.Text;
                        break;
                    case ProgramChangeEvent pc:
                        int ch = pc.Channel;
                        // Only the earliest program change per channel is kept; on equal ticks the
                        // first one read wins.
                        if (!programs.TryGetValue(ch, out var prev) || tick < prev.tick)
                            programs[ch] = (tick, (int)pc.ProgramNumber);
                        break;
                }
            }

            // a chunk may hold notes on several channels, so each channel becomes its own track.
            var byChannel = chunk.GetNotes().OrderBy(n => n.Channel).GroupBy(n => (int)n.Channel).ToList();
            string baseName = !string.IsNullOrWhiteSpace(name) ? name.Trim()
                            : !string.IsNullOrWhiteSpace(instrument) ? instrument.Trim()
                            : $"Track {index}";

            foreach (var group in byChannel)
            {
                var notes = group.Select(n =>
                {
                    // Start and end are scaled separately, and the length is clamped to at least 1
                    // so a note that rounds to zero length survives.
                    long start = Scaled(n.Time), end = Scaled(n.Time + n.Length);
                    return new ClipNote((int)n.NoteNumber, (int)n.Velocity, start, Math.Max(1, end - start));
                }).OrderBy(n => n.Start).ThenBy(n => n.Note).ToList();

                if (notes.Count == 0) continue;
                songEnd = Math.Max(songEnd, notes.Max(n => n.Start + n.Length));

                var track = new ImportedTrack
                {
                    Name = byChannel.Count > 1 ? $"{baseName} (ch {group.Key + 1})" : baseName,
                    Channel = group.Key,
                    Program = programs.TryGetValue(group.Key, out var p) ? p.program : 0,
                    Notes = notes,
                };
                TrackClassifier.Classify(track);
                tracks.Add(track);
            }
        }

        double bpm = 120;
        bool tempoChanges = false;
        if (tempos.Count > 0)
        {
            tempos.Sort((a, b) => a.tick.CompareTo(b.tick));
            // weight the seeded tempo by how long it lasts, rather than taking the first one on the page.
            var buckets = new List<(double bpm, long weight)>();
            for (int i = 0; i < tempos.Count; i++)
            {
                // Each tempo weighs the ticks until the next tempo, and the last one lasts until
                // songEnd. Example: 120 bpm at 0, 90 bpm at 1920, songEnd 9600 gives weights 1920
                // and 7680, so 90 bpm is chosen.
                long end = i + 1 < tempos.Count ? tempos[i + 1].tick : Math.Max(songEnd, tempos[i].tick);
                long w = end - tempos[i].tick;
                // Tempos within 0.5 bpm share a bucket keyed by the first bpm seen, so small
                // jitter doesn't count as a change.
                int b = buckets.FindIndex(c => Math.Abs(c.bpm - tempos[i].bpm) < 0.5);
                if (b < 0) buckets.Add((tempos[i].bpm, w));
                else buckets[b] = (buckets[b].bpm, buckets[b].weight + w);
            }
            tempoChanges = buckets.Count > 1;
            // OrderByDescending is stable, so on equal weights the earliest bucket wins.
            bpm = buckets.OrderByDescending(c => c.weight).First().bpm;
        }

        int num = 4, den = 4;
        bool meterChanges = false;
        if (meters.Count > 0)
        {
            meters.Sort((a, b) => a.tick.CompareTo(b.tick));
            // The earliest meter by tick seeds the result, and meterChanges is set if any later
            // meter differs from it.
            num = meters[0].num; den = meters[0].den;
            meterChanges = meters.Any(m => m.num != num || m.den != den);
        }

        if (tracks.Count(t => t.Notes.Count > 0) == 1)
        {
            var only = tracks.First(t => t.Notes.Count > 0);
            // The pattern matches only the generated "Track N" fallback; a multi-channel track
            // carries a "(ch N)" suffix and never matches.
            if (only is not null && Regex.IsMatch(only.Name, @"^Track \d+$"))
            {
                // name the only track with notes after the song's filename, since it's already a name the user chose.
                var fresh = new ImportedTrack
                {
                    Name = Path.GetFileNameWithoutExtension(fileName),
                    Channel = only.Channel, Program = only.Program, Notes = only.Notes,
                };
                // The replacement is classified afresh, and its Role is set directly from the
                // guess.
                TrackClassifier.Classify(fresh);
                fresh.Role = fresh.Guess;
                tracks[tracks.IndexOf(only)] = fresh;
            }
        }

        // Markers from all chunks are merged into tick order; List.Sort is unstable, so markers on
        // the same tick may be reordered.
        markers.Sort((a, b) => a.Tick.CompareTo(b.Tick));

        return new ImportedMidi
        {
            FileName = fileName,
            QuarterBpm = bpm,
            TempoChanges = tempoChanges,
            Numerator = num,
            Denominator = den,
            MeterChanges = meterChanges,
            Markers = markers,
            Tracks = tracks,
        };
    }
}
