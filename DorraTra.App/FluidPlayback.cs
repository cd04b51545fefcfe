using System.Runtime.InteropServices;
using DorraTra.Core.Midi;

namespace DorraTra.App;

/// <summary>
/// Plays an arrangement straight through FluidSynth — no Melanchall pipeline — so there is no
/// "node count" budget to hit a ceiling and stop, and no per-event reflection. A background
/// thread keeps a short window of events scheduled in the sequencer ahead of now: FluidSynth
/// fires them at their timestamps with its own precise dispatcher, so output time is exact.
/// </summary>
public sealed class FluidPlayback : IDisposable
{
    /// <summary>
    /// How far ahead of the sequencer clock the feeder queues events. It has to stay well above the
    /// 20 ms sleep in Feed, or events would be queued after their time.
    /// </summary>
    private const double LookaheadMs = 500;
    /// <summary>
    /// The first events land this far after "now", so the feeder's first pass can queue them before
    /// they are due.
    /// </summary>
    private const double StartLeadMs = 40;

    private readonly FluidSynthOutput _fs;
    private readonly (double Ms, FluidSynthOutput.Kind Kind, int Channel, int A, int B)[] _events;
    private readonly double _lengthMs;
    private readonly double _msPerTick;
    private readonly bool _loop;
    private readonly Thread _feeder;
    private volatile bool _stopping;

    // Time origin of the song within the sequencer clock, and where the next event goes.
    private double _originMs;
    private int _next;
    private double _endMs;

    public FluidPlayback(FluidSynthOutput fs, Core.Arrangement.ArrangementResult arr, bool loop, long startTick)
    {
        _fs = fs;
        _loop = loop;
        // One quarter lasts 60000 / bpm ms, split into Ppq ticks; at 120 bpm that is 500 ms per
        // quarter. Max(1, …) keeps a zero or negative tempo from dividing by zero.
        _msPerTick = 60_000.0 / Math.Max(1, arr.QuarterBpm) / Core.Arrangement.Arranger.Ppq;
        // At least 1 ms, so the loop wrap in Feed always moves the origin forward and the modulo
        // in CurrentTick never divides by zero.
        _lengthMs = Math.Max(1, arr.LengthTicks * _msPerTick);

        var list = new List<(double Ms, FluidSynthOutput.Kind Kind, int Channel, int A, int B)>();
        foreach (var pc in arr.Programs)
            list.Add((pc.Tick * _msPerTick, FluidSynthOutput.Kind.Program, MidiWriter.Channels[pc.Part], pc.Program, 0));
        foreach (var n in arr.Notes)
        {
            int ch = MidiWriter.Channels[n.Part];
            double on = n.StartTick * _msPerTick;
            // Bound the tail so one stuck note can't ring forever after the song ends.
            double off = Math.Min((n.StartTick + n.LengthTicks) * _msPerTick, _lengthMs + 2000);
            list.Add((on, FluidSynthOutput.Kind.NoteOn, ch, n.Note, n.Velocity));
            list.Add((off, FluidSynthOutput.Kind.NoteOff, ch, n.Note, 0));
        }
        // This relies on the declaration order of Kind (Program, NoteOff, NoteOn): at equal times
        // a program change comes first, then offs, then ons.
        _events = list.OrderBy(e => e.Ms).ThenBy(e => e.Kind).ToArray(); // offs before ons at the same tick

        // A start tick outside the song lands on its start or its end.
        double startMs = Math.Clamp(startTick * _msPerTick, 0, _lengthMs);

        // Starting mid-song: set every channel's program for the position.
        foreach (var e in _events.Where(e => e.Kind == FluidSynthOutput.Kind.Program && e.Ms <= startMs))
            _fs.ProgramChangeNow(e.Channel, e.A);

        // The sequencer time at which song time 0 would sound. With Now = 10000 and startMs = 3000
        // the origin is 7040, so the event at 3000 fires at 10040, StartLeadMs from now.
        _originMs = _fs.Now + StartLeadMs - startMs;
        // Offs at or after the start belong to notes that began earlier and were never sent, so
        // the first event queued is never an off. Program changes before the start were applied
        // just above.
        _next = Array.FindIndex(_events, e => e.Ms >= startMs && e.Kind != FluidSynthOutput.Kind.NoteOff);
        if (_next < 0) _next = _events.Length;
        // IsRunning stays true through the same 2000 ms tail that note-offs are allowed past the
        // end.
        _endMs = _originMs + _lengthMs + 2000;

        _feeder = new Thread(Feed) { IsBackground = true, Name = "DorraTra scheduler", Priority = ThreadPriority.AboveNormal };
        _feeder.Start();
    }

    /// <summary>
    /// A looping playback runs until it is disposed.
    /// </summary>
    public bool IsRunning => !_stopping && (_loop || _fs.Now < _endMs);

    /// <summary>Where in the song the audio is playing right now — for the playhead cursor.</summary>
    public long CurrentTick
    {
        get
        {
            // Subtracting the output latency makes the playhead follow what is heard rather than
            // what has been sent.
            double ms = _fs.Now - FluidSynthOutput.OutputLatencyMs - _originMs;
            // C#'s % keeps the sign, so a negative time during the lead-in would stay negative;
            // adding the length and taking the modulo again keeps it in [0, length).
            if (_loop) ms = ((ms % _lengthMs) + _lengthMs) % _lengthMs;
            // Without looping, the clamp holds the cursor inside the song during the lead-in and
            // the tail.
            return (long)(Math.Clamp(ms, 0, _lengthMs) / _msPerTick);
        }
    }

    /// <summary>
    /// Runs on the feeder thread. After the constructor, only this thread writes _next and
    /// _originMs.
    /// </summary>
    private void Feed()
    {
        while (!_stopping)
        {
            // One limit for each pass. Every event due before it is queued before the next sleep.
            double limit = _fs.Now + LookaheadMs;
            while (!_stopping)
            {
                if (_next >= _events.Length)
                {
                    // Without looping, nothing more is queued. The thread keeps sleeping until
                    // Dispose sets _stopping.
                    if (!_loop) break;
                    // Wrap: shift the clock origin by one pass and start over.
                    _originMs += _lengthMs;
                    _next = 0;
                }
                var e = _events[_next];
                double when = _originMs + e.Ms;
                // The events are sorted by time, so the first one past the limit ends the pass.
                if (when > limit) break;
                // Clamped to 0 before the uint cast, so an event due before clock zero is not cast
                // from a negative value.
                _fs.Schedule(e.Kind, e.Channel, e.A, e.B, (uint)Math.Max(0, when));
                _next++;
            }
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Order matters. The flag and the join stop new scheduling first. Clearing the queue then
    /// drops pending events, and AllNotesOff silences the notes already sounding. _fs belongs to
    /// the caller and stays open.
    /// </summary>
    public void Dispose()
    {
        _stopping = true;
        _feeder.Join(500);
        _fs.ClearScheduled();
        _fs.AllNotesOff();
    }
}

/// <summary>
/// Built-in synthesizer: libfluidsynth driving a General MIDI SoundFont, with no driver
/// requirement beyond WDM audio that ships with Windows — no loopMIDI/LoopBe1, no internet.
/// </summary>
public sealed class FluidSynthOutput : Melanchall.DryWetMidi.Multimedia.IOutputDevice, IDisposable
{
    public const string DisplayName = "DorraTra Synth (GeneralUser GS)";

    /// <summary>Delay between scheduling and hearing an event (period size × periods at 48 kHz).</summary>
    public const double OutputLatencyMs = 85.33333333333333;

    private IntPtr _settings, _synth, _driver;
    /// <summary>
    /// A resolver can be set only once per assembly; a second SetDllImportResolver throws, hence
    /// this flag.
    /// </summary>
    private static bool _resolverInstalled;

    private static string BaseDir => AppContext.BaseDirectory;
    public static string SoundFontPath => System.IO.Path.Combine(BaseDir, "SoundFonts", "GeneralUser-GS.sf2");
    public static bool IsAvailable => File.Exists(System.IO.Path.Combine(BaseDir, "libfluidsynth-3.dll")) && File.Exists(SoundFontPath);

    /// <summary>
    /// Queries the 8.3 short name of an existing path.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern uint GetShortPathNameW(string longPath, System.Text.StringBuilder shortPath, uint size);

    internal static string ShortPath(string path)
    {
        var sb = new System.Text.StringBuilder(1024);
        uint n = GetShortPathNameW(path, sb, (uint)sb.Capacity);
        // The call returns 0 on failure, and a value of at least the buffer size when the buffer
        // is too small. In both cases the long path is returned unchanged.
        return n > 0 && n < sb.Capacity ? sb.ToString() : path;
    }

    /// <summary>
    /// A SoundFont path FluidSynth can open: the install path if it is short enough, otherwise
    /// its 8.3 short form, otherwise a copy of the font under the local application data folder.
    /// </summary>
    internal static string LoadableSoundFontPath()
    {
        string sf2 = SoundFontPath;
        // 240 leaves room under the classic 260-character Windows path limit.
        if (sf2.Length < 240) return sf2;
        string staged = ShortPath(sf2);
        if (staged.Length < 240) return staged;
        // Machines without a usable short name: keep a copy under a plain local folder.
        string dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DorraTra");
        string copy = System.IO.Path.Combine(dir, System.IO.Path.GetFileName(sf2));
        var src = new FileInfo(sf2); var dst = new FileInfo(copy);
        // The copy is refreshed only when it is missing or differs in length; a copy of the same
        // length is reused as it is.
        if (!dst.Exists || dst.Length != src.Length)
        {
            Directory.CreateDirectory(dir);
            File.Copy(sf2, copy, overwrite: true);
        }
        return copy;
    }

    /// <summary>
    /// Preloads libsndfile by its full short path from the application directory, so FluidSynth's
    /// reference to it is satisfied by the already-loaded module, and resolves FluidSynth itself
    /// through the library loader from the same directory.
    /// </summary>
    internal static void InstallResolver()
    {
        if (_resolverInstalled) return;
        _resolverInstalled = true;
        // Using the short form of the base directory keeps the paths handed to the loader short
        // too.
        string dir = ShortPath(BaseDir);
        // This must run before libfluidsynth-3 is first resolved, so its dependency finds the
        // module already loaded.
        foreach (string lib in new[] { "sndfile.dll" })
        {
            string path = System.IO.Path.Combine(dir, lib);
            if (File.Exists(path)) NativeLibrary.TryLoad(path, out _);
        }
        // Only libfluidsynth-3 is answered here. IntPtr.Zero hands every other name back to the
        // default probing.
        NativeLibrary.SetDllImportResolver(typeof(FluidSynthOutput).Assembly, (name, _, _) =>
            name == "libfluidsynth-3" && NativeLibrary.TryLoad(System.IO.Path.Combine(dir, "libfluidsynth-3.dll"), out var h) ? h : IntPtr.Zero);
    }

    /// <summary>
    /// Settings must be set before new_fluid_synth reads them. Each failure disposes the handles
    /// made so far before it throws.
    /// </summary>
    public FluidSynthOutput()
    {
        InstallResolver();
        _settings = Fluid.new_fluid_settings();
        if (_settings == IntPtr.Zero) throw new InvalidOperationException("FluidSynth could not start.");
        Fluid.fluid_settings_setnum(_settings, "synth.gain", 0.55);
        Fluid.fluid_settings_setint(_settings, "synth.polyphony", 256);
        Fluid.fluid_settings_setint(_settings, "audio.period-size", 512);
        Fluid.fluid_settings_setint(_settings, "audio.periods", 8);
        Fluid.fluid_settings_setnum(_settings, "synth.sample-rate", 48000);
        _synth = Fluid.new_fluid_synth(_settings);
        if (_synth == IntPtr.Zero) { Dispose(); throw new InvalidOperationException("FluidSynth could not create a synthesizer."); }
        // Channel -1 applies the interpolation to every channel.
        Fluid.fluid_synth_set_interp_method(_synth, -1, 4); // 4th-order interpolation
        string sf2 = LoadableSoundFontPath();
        // The final 1 resets the channel presets after loading; a negative return means the font
        // did not load.
        if (Fluid.fluid_synth_sfload(_synth, sf2, 1) < 0) { Dispose(); throw new InvalidOperationException("Couldn't load the SoundFont: " + sf2); }

        // With 0 the sequencer does not follow the system timer: its time follows the synth's
        // rendered audio, so Now and scheduled events share one clock.
        _seq = Fluid.new_fluid_sequencer2(0);
        // The returned id is the destination of every event sent through Schedule.
        _seqDest = Fluid.fluid_sequencer_register_fluidsynth(_seq, _synth);
        _seqEvent = Fluid.new_fluid_event();

        foreach (var driver in new[] { "dsound", "wasapi", "waveout" }) // WDM driver ships with Windows
        {
            Fluid.fluid_settings_setstr(_settings, "audio.driver", driver);
            _driver = Fluid.new_fluid_audio_driver(_settings, _synth);
            if (_driver != IntPtr.Zero) { AudioDriver = driver; return; }
        }
        // No driver opened. Dispose releases the settings, synth, sequencer and event before the
        // exception.
        Dispose();
        throw new InvalidOperationException("FluidSynth couldn't open any audio output on this PC.");
    }
    public string AudioDriver { get; }

    public event EventHandler<Melanchall.DryWetMidi.Multimedia.MidiEventSentEventArgs> EventSent;

    public void PrepareForEventsSending() { }

    public void SendEvent(Melanchall.DryWetMidi.Core.MidiEvent midiEvent)
    {
        lock (_lock)
        {
            // After Dispose the handles are zero, so late events are ignored.
            if (_synth == IntPtr.Zero) return;
            switch (midiEvent)
            {
                // A NoteOn with velocity 0 is a note off in MIDI. This guarded case must stay
                // ahead of the plain NoteOn case.
                case Melanchall.DryWetMidi.Core.NoteOnEvent on when on.Velocity > 0:
                    Fluid.fluid_synth_noteon(_synth, (byte)on.Channel, (byte)on.NoteNumber, (byte)on.Velocity); break;
                case Melanchall.DryWetMidi.Core.NoteOnEvent on:
                    Fluid.fluid_synth_noteoff(_synth, (byte)on.Channel, (byte)on.NoteNumber); break;
                case Melanchall.DryWetMidi.Core.NoteOffEvent off:
                    Fluid.fluid_synth_noteoff(_synth, (byte)off.Channel, (byte)off.NoteNumber); break;
                case Melanchall.DryWetMidi.Core.ProgramChangeEvent pc:
                    Fluid.fluid_synth_program_change(_synth, (byte)pc.Channel, (byte)pc.ProgramNumber); break;
                case Melanchall.DryWetMidi.Core.ControlChangeEvent cc:
                    Fluid.fluid_synth_cc(_synth, (byte)cc.Channel, (byte)cc.ControlNumber, (byte)cc.ControlValue); break;
                case Melanchall.DryWetMidi.Core.PitchBendEvent pb:
                    Fluid.fluid_synth_pitch_bend(_synth, (byte)pb.Channel, pb.PitchValue); break;
            }
        }
    }

    public void AllNotesOff()
    {
        // Channel -1 means every channel.
        lock (_lock) if (_synth != IntPtr.Zero) Fluid.fluid_synth_all_notes_off(_synth, -1);
    }

    /// <summary>
    /// Sequencer ticks, which at the default scale of 1000 per second are milliseconds. It is 0
    /// after Dispose.
    /// </summary>
    public uint Now { get { lock (_lock) return _seq == IntPtr.Zero ? 0 : Fluid.fluid_sequencer_get_tick(_seq); } }

    /// <summary>
    /// FluidPlayback sorts events at equal times by this order, so reordering these values changes
    /// which event plays first.
    /// </summary>
    public enum Kind { Program, NoteOff, NoteOn }

    /// <summary>
    /// The lock also keeps Dispose from freeing the handles while the feeder thread is using them.
    /// </summary>
    private readonly object _lock = new();  // libfluidsynth sequencer calls aren't thread-safe on one sequencer
    private IntPtr _seq, _seqEvent;
    private short _seqDest;

    /// <summary>Queue an event to fire at an absolute time on the sequencer's clock.</summary>
    public void Schedule(Kind kind, int channel, int a, int b, uint atMs)
    {
        lock (_lock)
        {
            if (_seq == IntPtr.Zero) return;
            Fluid.fluid_event_set_source(_seqEvent, -1);
            Fluid.fluid_event_set_dest(_seqEvent, _seqDest);
            switch (kind)
            {
                case Kind.NoteOn: Fluid.fluid_event_noteon(_seqEvent, channel, (short)a, (short)b); break;
                case Kind.NoteOff: Fluid.fluid_event_noteoff(_seqEvent, channel, (short)a); break;
                case Kind.Program: Fluid.fluid_event_program_change(_seqEvent, channel, a); break;
            }
            // The final 1 makes atMs an absolute time on the sequencer clock, not an offset from
            // now.
            Fluid.fluid_sequencer_send_at(_seq, _seqEvent, atMs, 1);
        }
    }

    /// <summary>
    /// The three -1 values match any source, any destination and any event type.
    /// </summary>
    public void ClearScheduled() { lock (_lock) if (_seq != IntPtr.Zero) Fluid.fluid_sequencer_remove_events(_seq, -1, -1, -1); }

    public void ProgramChangeNow(int channel, int program)
    {
        lock (_lock) if (_synth != IntPtr.Zero) Fluid.fluid_synth_program_change(_synth, channel, program);
    }

    public void Dispose()
    {
        lock (_lock) { DisposeHandles(); }
    }

    /// <summary>
    /// The driver goes first so audio stops calling into the synth. Then the event and the
    /// sequencer bound to it, then the synth, then the settings it was made from. Each handle is
    /// zeroed, so a second call does nothing.
    /// </summary>
    private void DisposeHandles()
    {
        if (_driver != IntPtr.Zero) { Fluid.delete_fluid_audio_driver(_driver); _driver = IntPtr.Zero; }
        if (_seqEvent != IntPtr.Zero) { Fluid.delete_fluid_event(_seqEvent); _seqEvent = IntPtr.Zero; }
        if (_seq != IntPtr.Zero) { Fluid.delete_fluid_sequencer(_seq); _seq = IntPtr.Zero; }
        if (_synth != IntPtr.Zero) { Fluid.delete_fluid_synth(_synth); _synth = IntPtr.Zero; }
        if (_settings != IntPtr.Zero) { Fluid.delete_fluid_settings(_settings); _settings = IntPtr.Zero; }
    }
}
