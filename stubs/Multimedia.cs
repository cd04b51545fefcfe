// Stand-in for Melanchall.DryWetMidi (not served here): output devices and playback, the members
// DorraTra calls. OutputDevice is a plain stand-in for a device (this machine has no MIDI ports):
// it lists one device that takes the events sent to it. Playback does the real work: it sends a
// file's events to a device at their times, at the file's tempo.
using System.Diagnostics;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;

namespace Melanchall.DryWetMidi.Multimedia;

public sealed class MidiEventSentEventArgs(MidiEvent midiEvent) : EventArgs
{
    public MidiEvent Event { get; } = midiEvent;
}

public interface IOutputDevice : IDisposable
{
    event EventHandler<MidiEventSentEventArgs> EventSent;
    void PrepareForEventsSending();
    void SendEvent(MidiEvent midiEvent);
}

/// <summary>Stand-in for a MIDI output port: takes each event sent to it and reports it as sent.</summary>
public sealed class OutputDevice : IOutputDevice
{
    private OutputDevice(string name) => Name = name;

    public string Name { get; }

    public event EventHandler<MidiEventSentEventArgs>? EventSent;

    public static IEnumerable<OutputDevice> GetAll() => [new("MIDI output (stand-in)")];

    public static OutputDevice GetByName(string name) =>
        GetAll().FirstOrDefault(d => d.Name == name) ?? throw new ArgumentException($"There is no MIDI output named '{name}'.");

    public void PrepareForEventsSending() { }

    /// <summary>
    /// Nothing reaches a port: sending only raises EventSent, and PrepareForEventsSending and
    /// Dispose do nothing, unlike the library, which opens and releases a device handle.
    /// </summary>
    public void SendEvent(MidiEvent midiEvent) => EventSent?.Invoke(this, new MidiEventSentEventArgs(midiEvent));

    public void TurnAllNotesOff()
    {
        for (var channel = 0; channel < 16; channel++)
            SendEvent(new ControlChangeEvent((SevenBitNumber)123, (SevenBitNumber)0) { Channel = (FourBitNumber)channel });
    }

    public void Dispose() { }
}

/// <summary>Plays a file's events to a device on a background thread: loops, moves and stops.</summary>
public sealed class Playback : IDisposable
{
    private readonly IOutputDevice _device;
    private readonly (long Tick, MidiEvent Event)[] _events;
    private readonly (long Tick, double Ms, double MsPerTick)[] _tempo;
    private readonly long _endTick;
    private readonly object _lock = new();
    private readonly HashSet<(byte Channel, byte Note)> _sounding = [];
    private readonly Stopwatch _clock = new();
    private Thread? _thread;
    private volatile bool _running;
    private double _startMs;
    private int _next;

    internal Playback(MidiFile file, IOutputDevice device)
    {
        _device = device;
        var tpq = file.TimeDivision is TicksPerQuarterNoteTimeDivision t ? t.TicksPerQuarterNote : 96;
        var all = file.GetTrackChunks().SelectMany(c => c.GetTimedEvents()).OrderBy(e => e.Time).ToList();
        _events = [.. all.Where(e => e.Event is ChannelEvent).Select(e => (e.Time, e.Event))];
        _endTick = all.Count == 0 ? 0 : all[^1].Time;
        var tempo = new List<(long Tick, double Ms, double MsPerTick)> { (0, 0, 500.0 / tpq) };
        foreach (var e in all.Where(e => e.Event is SetTempoEvent))
        {
            var (tick, ms, perTick) = tempo[^1];
            var msPerTick = ((SetTempoEvent)e.Event).MicrosecondsPerQuarterNote / 1000.0 / tpq;
            tempo.Add((e.Time, ms + (e.Time - tick) * perTick, msPerTick));
        }
        _tempo = [.. tempo];
    }

    public bool Loop { get; set; }

    public bool InterruptNotesOnStop { get; set; }

    public bool IsRunning => _running;

    public void Start()
    {
        if (_running) return;
        _device.PrepareForEventsSending();
        _running = true;
        _clock.Restart();
        _thread = new Thread(Run) { IsBackground = true, Name = "Playback" };
        _thread.Start();
    }

    public void Stop()
    {
        if (!_running) return;
        _running = false;
        if (Thread.CurrentThread != _thread) _thread?.Join();
        lock (_lock)
        {
            _startMs = NowMs();
            _clock.Reset();
            if (!InterruptNotesOnStop) return;
            foreach (var (channel, note) in _sounding)
                _device.SendEvent(new NoteOffEvent(new SevenBitNumber(note), new SevenBitNumber(0)) { Channel = new FourBitNumber(channel) });
            _sounding.Clear();
        }
    }

    public void MoveToTime(ITimeSpan time)
    {
        // Only a MidiTimeSpan is honoured; any other time span moves to tick 0, whereas the
        // library converts it through the tempo map.
        var tick = time is MidiTimeSpan m ? Math.Clamp(m.TimeSpan, 0, _endTick) : 0;
        lock (_lock)
        {
            _startMs = MsAt(tick);
            if (_running) _clock.Restart();
            _next = Array.FindIndex(_events, e => e.Tick >= tick) is var i and >= 0 ? i : _events.Length;
        }
    }

    public TTimeSpan GetCurrentTime<TTimeSpan>() where TTimeSpan : ITimeSpan
    {
        // The cast succeeds only when TTimeSpan is MidiTimeSpan; other types throw
        // InvalidCastException here, while the library converts to them.
        lock (_lock) return (TTimeSpan)(ITimeSpan)new MidiTimeSpan(TickAt(NowMs()));
    }

    public void Dispose() => Stop();

    private double NowMs() => _startMs + _clock.Elapsed.TotalMilliseconds;

    private double MsAt(long tick)
    {
        var (from, ms, perTick) = _tempo.Last(t => t.Tick <= tick);
        return ms + (tick - from) * perTick;
    }

    private long TickAt(double ms)
    {
        var (tick, at, perTick) = _tempo.Last(t => t.Ms <= ms);
        return Math.Min(_endTick, tick + (long)((ms - at) / perTick));
    }

    private void Run()
    {
        while (_running)
        {
            lock (_lock)
            {
                var now = NowMs();
                while (_next < _events.Length && MsAt(_events[_next].Tick) <= now)
                {
                    var e = _events[_next++].Event;
                    _device.SendEvent(e);
                    if (e is NoteOnEvent on && on.Velocity > 0) _sounding.Add((on.Channel, on.NoteNumber));
                    else if (e is NoteOffEvent off) _sounding.Remove((off.Channel, off.NoteNumber));
                }
                if (_next >= _events.Length && now >= MsAt(_endTick))
                {
                    if (!Loop) { _running = false; break; }
                    _startMs = 0;
                    _next = 0;
                    _clock.Restart();
                }
            }
            Thread.Sleep(1);
        }
    }
}

public static class PlaybackUtilities
{
    public static Playback GetPlayback(this MidiFile file, IOutputDevice outputDevice) => new(file, outputDevice);
}
