// Stand-in for Melanchall.DryWetMidi (not served here): events and notes at absolute times, the
// members DorraTra calls.
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;

namespace Melanchall.DryWetMidi.Interaction;

public interface ITimeSpan;

/// <summary>A time in the file's own ticks.</summary>
public sealed record MidiTimeSpan(long TimeSpan) : ITimeSpan;

/// <summary>An event at its absolute time.</summary>
public sealed class TimedEvent(MidiEvent midiEvent, long time)
{
    public MidiEvent Event { get; } = midiEvent;
    public long Time { get; set; } = time;
}

/// <summary>A note: a note-on joined to the note-off that ends it.</summary>
public sealed record Note(SevenBitNumber NoteNumber, SevenBitNumber Velocity, FourBitNumber Channel, long Time, long Length);

public static class InteractionExtensions
{
    public static IEnumerable<TrackChunk> GetTrackChunks(this MidiFile file) => file.Chunks.OfType<TrackChunk>();

    public static IEnumerable<TimedEvent> GetTimedEvents(this TrackChunk chunk)
    {
        long time = 0;
        foreach (var e in chunk.Events)
        {
            time += e.DeltaTime;
            yield return new TimedEvent(e, time);
        }
    }

    /// <summary>The chunk's notes in order of their start; a note-on left open ends at the chunk's last event.</summary>
    public static IEnumerable<Note> GetNotes(this TrackChunk chunk)
    {
        var open = new Dictionary<(byte, byte), Queue<(long Time, SevenBitNumber Velocity)>>();
        var notes = new List<Note>();
        long end = 0;
        foreach (var timed in chunk.GetTimedEvents())
        {
            end = timed.Time;
            switch (timed.Event)
            {
                case NoteOnEvent on:
                    var key = ((byte)on.Channel, (byte)on.NoteNumber);
                    if (!open.TryGetValue(key, out var queue)) open[key] = queue = new();
                    queue.Enqueue((timed.Time, on.Velocity));
                    break;
                case NoteOffEvent off when open.TryGetValue(((byte)off.Channel, (byte)off.NoteNumber), out var started) && started.Count > 0:
                    var (time, velocity) = started.Dequeue();
                    notes.Add(new Note(off.NoteNumber, velocity, off.Channel, time, timed.Time - time));
                    break;
            }
        }
        foreach (var ((channel, number), queue) in open)
            foreach (var (time, velocity) in queue)
                notes.Add(new Note(new SevenBitNumber(number), velocity, new FourBitNumber(channel), time, end - time));
        return notes.OrderBy(n => n.Time);
    }

    /// <summary>A track of these events in time order, each given its delta from the one before.</summary>
    public static TrackChunk ToTrackChunk(this IEnumerable<TimedEvent> events)
    {
        long last = 0;
        var list = new List<MidiEvent>();
        foreach (var timed in events.OrderBy(e => e.Time))
        {
            timed.Event.DeltaTime = timed.Time - last;
            last = timed.Time;
            list.Add(timed.Event);
        }
        return new TrackChunk(list);
    }
}
