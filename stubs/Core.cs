// Stand-in for Melanchall.DryWetMidi (not served here): MIDI files and their events, the members
// DorraTra calls. Reading and writing a .mid are handed on to NAudio.Midi.
using Melanchall.DryWetMidi.Common;
using NA = NAudio.Midi;

namespace Melanchall.DryWetMidi.Core;

public enum InvalidChunkSizePolicy { Abort, Ignore }
public enum NotEnoughBytesPolicy { Abort, Ignore }
public enum UnknownChunkIdPolicy { ReadAsUnknownChunk, Skip, Abort }
public enum NoHeaderChunkPolicy { Abort, Ignore }
public enum InvalidChannelEventParameterValuePolicy { Abort, ReadValid, SnapToLimits }
public enum MissedEndOfTrackPolicy { Ignore, Abort }

/// <summary>How lenient reading is; NAudio reads leniently (no strict note pairing) in every case.</summary>
public sealed class ReadingSettings
{
    public InvalidChunkSizePolicy InvalidChunkSizePolicy { get; set; }
    public NotEnoughBytesPolicy NotEnoughBytesPolicy { get; set; }
    public UnknownChunkIdPolicy UnknownChunkIdPolicy { get; set; }
    public NoHeaderChunkPolicy NoHeaderChunkPolicy { get; set; }
    public InvalidChannelEventParameterValuePolicy InvalidChannelEventParameterValuePolicy { get; set; }
    public MissedEndOfTrackPolicy MissedEndOfTrackPolicy { get; set; }
}

public abstract class TimeDivision;

public sealed class TicksPerQuarterNoteTimeDivision(int ticksPerQuarterNote) : TimeDivision
{
    public int TicksPerQuarterNote { get; } = ticksPerQuarterNote;
}

public abstract class MidiChunk;

/// <summary>A track: events in order, each with its delta time from the one before.</summary>
public sealed class TrackChunk(IEnumerable<MidiEvent> events) : MidiChunk
{
    public List<MidiEvent> Events { get; } = [.. events];
}

public abstract class MidiEvent
{
    public long DeltaTime { get; set; }
}

public abstract class ChannelEvent : MidiEvent
{
    public FourBitNumber Channel { get; set; }
}

public abstract class NoteEvent(SevenBitNumber noteNumber, SevenBitNumber velocity) : ChannelEvent
{
    public SevenBitNumber NoteNumber { get; set; } = noteNumber;
    public SevenBitNumber Velocity { get; set; } = velocity;
}

public sealed class NoteOnEvent(SevenBitNumber noteNumber, SevenBitNumber velocity) : NoteEvent(noteNumber, velocity);

public sealed class NoteOffEvent(SevenBitNumber noteNumber, SevenBitNumber velocity) : NoteEvent(noteNumber, velocity);

public sealed class ProgramChangeEvent(SevenBitNumber programNumber) : ChannelEvent
{
    public SevenBitNumber ProgramNumber { get; set; } = programNumber;
}

public sealed class ControlChangeEvent(SevenBitNumber controlNumber, SevenBitNumber controlValue) : ChannelEvent
{
    public SevenBitNumber ControlNumber { get; set; } = controlNumber;
    public SevenBitNumber ControlValue { get; set; } = controlValue;
}

public sealed class PitchBendEvent(ushort pitchValue) : ChannelEvent
{
    public ushort PitchValue { get; set; } = pitchValue;
}

public sealed class SetTempoEvent(long microsecondsPerQuarterNote) : MidiEvent
{
    public long MicrosecondsPerQuarterNote { get; set; } = microsecondsPerQuarterNote;
}

public sealed class TimeSignatureEvent(byte numerator, byte denominator) : MidiEvent
{
    public byte Numerator { get; set; } = numerator;
    public byte Denominator { get; set; } = denominator;
}

public abstract class BaseTextEvent(string? text) : MidiEvent
{
    public string? Text { get; set; } = text;
}

public sealed class MarkerEvent(string? text) : BaseTextEvent(text);
public sealed class CuePointEvent(string? text) : BaseTextEvent(text);
public sealed class SequenceTrackNameEvent(string? text) : BaseTextEvent(text);
public sealed class InstrumentNameEvent(string? text) : BaseTextEvent(text);

/// <summary>A standard MIDI file: its time division and chunks.</summary>
public sealed class MidiFile
{
    public MidiFile(IEnumerable<MidiChunk> chunks) => Chunks = [.. chunks];

    public MidiFile(params MidiChunk[] chunks) : this((IEnumerable<MidiChunk>)chunks) { }

    public List<MidiChunk> Chunks { get; }

    public TimeDivision TimeDivision { get; set; } = new TicksPerQuarterNoteTimeDivision(96);

    /// <summary>
    /// The settings argument is ignored here, while the library applies each policy as it reads.
    /// Events with no matching class here, such as pitch bend, system exclusive and most meta
    /// events, are dropped, whereas the library keeps every event.
    /// </summary>
    public static MidiFile Read(Stream stream, ReadingSettings? settings = null)
    {
        var source = new NA.MidiFile(stream, false);
        var tracks = new List<MidiChunk>();
        for (var t = 0; t < source.Tracks; t++)
        {
            var events = new List<MidiEvent>();
            long last = 0;
            foreach (var e in source.Events[t])
            {
                if (Convert(e) is not { } converted) continue;
                converted.DeltaTime = e.AbsoluteTime - last;
                last = e.AbsoluteTime;
                events.Add(converted);
            }
            tracks.Add(new TrackChunk(events));
        }
        return new MidiFile(tracks) { TimeDivision = new TicksPerQuarterNoteTimeDivision(source.DeltaTicksPerQuarterNote) };
    }

    public void Write(string filePath, bool overwriteFile = false)
    {
        if (!overwriteFile && File.Exists(filePath)) throw new IOException($"File '{filePath}' already exists.");
        var tpq = TimeDivision is TicksPerQuarterNoteTimeDivision t ? t.TicksPerQuarterNote : 96;
        var collection = new NA.MidiEventCollection(1, tpq);
        foreach (var chunk in Chunks.OfType<TrackChunk>())
        {
            var events = collection.AddTrack();
            long time = 0;
            foreach (var e in chunk.Events)
            {
                time += e.DeltaTime;
                events.Add(Convert(e, time));
            }
            events.Add(new NA.MetaEvent(NA.MetaEventType.EndTrack, 0, time));
        }
        NA.MidiFile.Export(filePath, collection);
    }

    private static MidiEvent? Convert(NA.MidiEvent e) => e switch
    {
        NA.NoteEvent n when e.CommandCode == NA.MidiCommandCode.NoteOn && n.Velocity > 0 =>
            new NoteOnEvent((SevenBitNumber)n.NoteNumber, (SevenBitNumber)n.Velocity) { Channel = (FourBitNumber)(e.Channel - 1) },
        NA.NoteEvent n when e.CommandCode is NA.MidiCommandCode.NoteOn or NA.MidiCommandCode.NoteOff =>
            new NoteOffEvent((SevenBitNumber)n.NoteNumber, (SevenBitNumber)n.Velocity) { Channel = (FourBitNumber)(e.Channel - 1) },
        NA.PatchChangeEvent p => new ProgramChangeEvent((SevenBitNumber)p.Patch) { Channel = (FourBitNumber)(e.Channel - 1) },
        NA.ControlChangeEvent c => new ControlChangeEvent((SevenBitNumber)(int)c.Controller, (SevenBitNumber)c.ControllerValue) { Channel = (FourBitNumber)(e.Channel - 1) },
        NA.TempoEvent t => new SetTempoEvent(t.MicrosecondsPerQuarterNote),
        NA.TimeSignatureEvent s => new TimeSignatureEvent((byte)s.Numerator, (byte)(1 << s.Denominator)),
        NA.TextEvent x => x.MetaEventType switch
        {
            NA.MetaEventType.Marker => new MarkerEvent(x.Text),
            NA.MetaEventType.CuePoint => new CuePointEvent(x.Text),
            NA.MetaEventType.SequenceTrackName => new SequenceTrackNameEvent(x.Text),
            NA.MetaEventType.TrackInstrumentName => new InstrumentNameEvent(x.Text),
            _ => null,
        },
        _ => null,
    };

    /// <summary>
    /// Pitch bend, and any other event without a case here, throws NotSupportedException, whereas
    /// the library writes them.
    /// </summary>
    private static NA.MidiEvent Convert(MidiEvent e, long time) => e switch
    {
        NoteOnEvent n => new NA.NoteEvent(time, n.Channel + 1, NA.MidiCommandCode.NoteOn, n.NoteNumber, n.Velocity),
        NoteOffEvent n => new NA.NoteEvent(time, n.Channel + 1, NA.MidiCommandCode.NoteOff, n.NoteNumber, n.Velocity),
        ProgramChangeEvent p => new NA.PatchChangeEvent(time, p.Channel + 1, p.ProgramNumber),
        ControlChangeEvent c => new NA.ControlChangeEvent(time, c.Channel + 1, (NA.MidiController)(byte)c.ControlNumber, c.ControlValue),
        SetTempoEvent t => new NA.TempoEvent((int)t.MicrosecondsPerQuarterNote, time),
        TimeSignatureEvent s => new NA.TimeSignatureEvent(time, s.Numerator, (int)Math.Log2(s.Denominator), 24, 8),
        MarkerEvent x => new NA.TextEvent(x.Text ?? "", NA.MetaEventType.Marker, time),
        CuePointEvent x => new NA.TextEvent(x.Text ?? "", NA.MetaEventType.CuePoint, time),
        SequenceTrackNameEvent x => new NA.TextEvent(x.Text ?? "", NA.MetaEventType.SequenceTrackName, time),
        InstrumentNameEvent x => new NA.TextEvent(x.Text ?? "", NA.MetaEventType.TrackInstrumentName, time),
        _ => throw new NotSupportedException($"Can't write a {e.GetType().Name}."),
    };
}
