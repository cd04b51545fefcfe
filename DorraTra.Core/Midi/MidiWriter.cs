using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;

namespace DorraTra.Core.Midi;

/// <summary>An arrangement as a standard MIDI file: a tempo track, then one track per part on its own channel.</summary>
public static class MidiWriter
{
    /// <summary>
    /// Each part's channel. Drums sit on the General MIDI drum channel (9); the other tracks
    /// leave 4 and 5 free for the player's auditions.
    /// </summary>
    public static IReadOnlyDictionary<Part, int> Channels { get; } = new Dictionary<Part, int>
    {
        [Part.Drums] = 9, [Part.Bass] = 0, [Part.Keys] = 1, [Part.Pad] = 2, [Part.Melody] = 3,
        [Part.Extra1] = 6, [Part.Extra2] = 7, [Part.Extra3] = 8, [Part.Extra4] = 10, [Part.Extra5] = 11,
        [Part.Extra6] = 12, [Part.Extra7] = 13, [Part.Extra8] = 14, [Part.Extra9] = 15,
    };

    /// <summary>The file; with a mix, each part's track starts with its volume (controller 7).</summary>
    public static MidiFile Build(ArrangementResult arrangement, string title, Mix? mix = null)
    {
        // Tempo is in microseconds per quarter, so 120 BPM gives 60,000,000 / 120 = 500,000. The
        // floor of 1 keeps a zero tempo from dividing by zero.
        var tempo = new TimedEvent[]
        {
            new(new SequenceTrackNameEvent(title), 0),
            new(new SetTempoEvent((long)Math.Round(60_000_000 / Math.Max(1, arrangement.QuarterBpm))), 0),
            new(new TimeSignatureEvent((byte)arrangement.Meter.Numerator, (byte)arrangement.Meter.Denominator), 0),
        };
        var chunks = new List<MidiChunk> { tempo.ToTrackChunk() };
        // Tracks follow Part order, not channel number.
        foreach (var (part, number) in Channels.OrderBy(c => c.Key))
        {
            var notes = arrangement.Notes.Where(n => n.Part == part).ToList();
            var programs = arrangement.Programs.Where(p => p.Part == part).ToList();
            // A part with neither notes nor program changes gets no track.
            if (notes.Count == 0 && programs.Count == 0) continue;
            var channel = (FourBitNumber)number;
            var name = arrangement.PartNames.TryGetValue(part, out var own) ? own : part.ToString();
            List<TimedEvent> events = [new(new SequenceTrackNameEvent(name), 0)];
            if (mix is not null)
                events.Add(new(new ControlChangeEvent((SevenBitNumber)7, (SevenBitNumber)mix.ChannelVolume(part)) { Channel = channel }, 0));
            events.AddRange(programs.Select(p => new TimedEvent(new ProgramChangeEvent((SevenBitNumber)p.Program) { Channel = channel }, p.Tick)));
            // Offs before ons at the same tick, so a note struck again is not cut short.
            events.AddRange(notes.Select(n => new TimedEvent(
                new NoteOffEvent((SevenBitNumber)n.Note, (SevenBitNumber)0) { Channel = channel }, n.StartTick + n.LengthTicks)));
            // Same-tick order rests on this list order, so the offs must be added before the ons.
            events.AddRange(notes.Select(n => new TimedEvent(
                new NoteOnEvent((SevenBitNumber)n.Note, (SevenBitNumber)n.Velocity) { Channel = channel }, n.StartTick)));
            chunks.Add(events.ToTrackChunk());
        }
        // Notes carry Arranger ticks, so the file's division must be Arranger.Ppq.
        return new MidiFile(chunks) { TimeDivision = new TicksPerQuarterNoteTimeDivision(Arranger.Ppq) };
    }
}
