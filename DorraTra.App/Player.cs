using System;
using System.Collections.Generic;
using System.Linq;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;
using Melanchall.DryWetMidi.Multimedia;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Midi;
using DorraTra.Core.Model;

namespace DorraTra.App;

/// <summary>
/// Plays an arrangement to a MIDI output device.
///
/// IMPORTANT: device selection must NOT create a Playback. DryWetMidi's
/// OutputDevice.StatusChanged fires CompleteDeviceInitialization(), which disposes the
/// device if no playback holds a reference to it — so a playback built on the temp device
/// (or on a just-reassigned _device) gets its receiver silently disposed, and Start()
/// does nothing. We therefore only ever build the playback lazily, right before Play(),
/// from the final device object, and Stop() the moment it isn't wanted.
/// </summary>
public sealed class Player : IDisposable
{
    /// <summary>
    /// Guards _device and _deviceName, which Warmup may touch off the UI thread.
    /// </summary>
    private readonly object _lock = new();
    private IOutputDevice? _device;
    private Playback? _playback;
    private FluidPlayback? _fluidPlayback;
    private string? _deviceName;

    // Audition uses dedicated channels (4 = keyboard, 5 = bass) so previews don't pile up on
    // the arrangement's channels. These are outside the 0..3 set the track channels use, so no song part
    // sits on them and nothing spurious can turn them off.
    private const int AuditionKeysChannel = 4;
    private const int AuditionBassChannel = 5;

    /// <summary>Sound check: devices busy/misbehaving can block or crash synth init, so warm it
    /// up off the UI thread at startup. Returns null on success, an error message otherwise.</summary>
    public string? WarmupError { get; private set; }
    /// <summary>
    /// FluidSynth is preferred whenever it is available.
    /// </summary>
    public static string DefaultDeviceName =>
        FluidSynthOutput.IsAvailable ? FluidSynthOutput.DisplayName : "Microsoft GS Wavetable Synth";

    public static List<string> DeviceNames()
    {
        var names = new List<string>();
        if (FluidSynthOutput.IsAvailable) names.Add(FluidSynthOutput.DisplayName);
        try
        {
            // Each enumerated device is disposed once its name is read, so listing names opens
            // nothing. AddRange runs the lazy Select inside the try.
            names.AddRange(OutputDevice.GetAll().Select(d =>
            {
                var n = d.Name;
                d.Dispose();
                return n;
            }));
        }
        catch { }
        return names;
    }

    /// <summary>The song's per-channel mix (volume/pan/echo); rebuilt on reload.</summary>
    public Mix Mix { get; } = new();

    /// <summary>
    /// A FluidSynth playback, when present, decides the state ahead of the DryWetMidi playback.
    /// </summary>
    public bool IsPlaying => _fluidPlayback?.IsRunning ?? (_playback?.IsRunning ?? false);

    /// <summary>Current playback position in ticks (480 per beat); drives the master counter.</summary>
    public long CurrentTick
    {
        get
        {
            if (_fluidPlayback is { } fp) return fp.CurrentTick;
            // Reading the time of a stopped or disposed playback can throw. The position then
            // reads as 0.
            try { return _playback?.GetCurrentTime<MidiTimeSpan>().TimeSpan ?? 0; }
            catch { return 0; }
        }
    }

    public string? ActiveDescription { get; private set; }

    public void SetDevice(string? name)
    {
        // The same name is a no-op, so re-selecting does not tear down a working device.
        if (name == _deviceName) return;
        // Playback and audition stop while _device is still set. StopAudition returns early
        // without a device and could not send its note-offs.
        Stop();
        StopAudition();
        lock (_lock)
        {
            _device?.Dispose();
            _device = null;
            // Only the name is kept; EnsureDevice reopens the device lazily.
            _deviceName = name;
        }
    }

    /// <summary>
    /// Sound check: start the device eagerly (off-thread), so the user
    /// can fix their audio setup before relying on it. Lazy building, by contrast, hides a
    /// broken or busy device until they hit Play. The result is kept as <see cref="WarmupError"/>
    /// rather than thrown, so the caller controls how it's reported.
    /// </summary>
    public void Warmup()
    {
        try { EnsureDevice(); WarmupError = null; }
        catch (Exception ex) { WarmupError = ex.Message; }
    }

    // MUST only be called when nothing needs to stay open-while-unused; creates the device.
    private IOutputDevice EnsureDevice()
    {
        lock (_lock)
        {
            if (_device != null) return _device;
            var want = _deviceName ?? DefaultDeviceName;
            if (want == FluidSynthOutput.DisplayName)
            {
                // Our own output: FluidSynth rendering the GeneralUser GS SoundFont.
                var fs = new FluidSynthOutput();
                ActiveDescription = "GeneralUser GS via FluidSynth (" + fs.AudioDriver + ")";
                _device = fs;
            }
            else
            {
                var names = DeviceNames();
                // A name that is no longer present falls back to the first non-FluidSynth device.
                // With none at all, this throws.
                if (!names.Contains(want))
                    want = names.FirstOrDefault(n => n != FluidSynthOutput.DisplayName)
                           ?? throw new System.InvalidOperationException("No MIDI output device found on this PC.");
                _device = OutputDevice.GetByName(want);
                ActiveDescription = want;
            }

            // The name actually opened is stored, so a later SetDevice with that name does
            // nothing.
            _deviceName = want;
            return _device;
        }
    }

    /// <summary>Play a one-shot preview now: the piano/bass part of the current editor state.</summary>
    public void Audition(int[] keyNotes, int bassNote, int keysProgram, int bassProgram)
    {
        // Earlier preview notes are released first, so previews do not stack.
        StopAudition();
        try
        {
            var dev = EnsureDevice();
            // Program changes go out before the notes so the notes sound with the chosen programs.
            dev.SendEvent(new ProgramChangeEvent((SevenBitNumber)keysProgram) { Channel = (FourBitNumber)AuditionKeysChannel });
            dev.SendEvent(new ProgramChangeEvent((SevenBitNumber)bassProgram) { Channel = (FourBitNumber)AuditionBassChannel });
            foreach (var n in keyNotes) On(dev, AuditionKeysChannel, n, 90);
            // A bass note of 0 or less means the preview has keys only.
            if (bassNote > 0) On(dev, AuditionBassChannel, bassNote, 95);
        }
        catch { /* a badly installed synth shouldn't crash the audition */ }
    }

    private readonly List<(int Channel, int Note)> _auditioning = new();

    private void On(IOutputDevice dev, int channel, int note, int vel)
    {
        dev.SendEvent(new NoteOnEvent((SevenBitNumber)note, (SevenBitNumber)vel) { Channel = (FourBitNumber)channel });
        // Every note sent is recorded so StopAudition can release exactly these.
        _auditioning.Add((channel, note));
    }

    /// <summary>Release exactly the audition notes we turned on, rather than every note on every channel.</summary>
    public void StopAudition()
    {
        if (_device is not { } dev || _auditioning.Count == 0) return;
        foreach (var (channel, note) in _auditioning)
        {
            try
            {
                dev.SendEvent(new NoteOffEvent((SevenBitNumber)note, (SevenBitNumber)0) { Channel = (FourBitNumber)channel });
            }
            catch { }
        }
        _auditioning.Clear();
    }

    /// <summary>Send each channel's mix volume to the device.</summary>
    public void ApplyMix(bool useMix = true)
    {
        try
        {
            var dev = EnsureDevice();
            foreach (var (part, channel) in MidiWriter.Channels)
            {
                // Without the arrangement's mix, every track plays at one level.
                var vol = useMix ? Mix.ChannelVolume(part) : 100;
                // Controller 7 is MIDI channel volume. Without the mix, every channel gets 100.
                dev.SendEvent(new ControlChangeEvent((SevenBitNumber)7, (SevenBitNumber)vol) { Channel = (FourBitNumber)channel });
            }
        }
        catch { /* non-fatal: no live mixing, the saved file still has it */ }
    }

    /// <summary>
    /// Build and start playback of the arrangement. Device is guaranteed non-disposed
    /// here because the Playback is created *from* it, immediately.
    /// startTick resumes mid-song (master position); useMix false = throwaway audition.
    /// </summary>
    public void Play(ArrangementResult arrangement, string title, bool loop, long startTick = 0, bool useMix = true)
    {
        // The previous playback is stopped first, so two never play at once.
        Stop();
        // The device comes from EnsureDevice right before GetPlayback, so the playback holds the
        // final device object.
        var device = EnsureDevice();
        ApplyMix(useMix);
        if (device is FluidSynthOutput fs)
        {
            // FluidSynth path: pull-based, loops and reports position itself.
            _fluidPlayback = new FluidPlayback(fs, arrangement, loop, startTick);
            return;
        }
        _playback = MidiWriter.Build(arrangement, title).GetPlayback(device);
        _playback.Loop = loop;
        // Stopping cuts sounding notes instead of leaving them held.
        _playback.InterruptNotesOnStop = true;
        // The position is set before Start; a start of 0 plays from the top.
        if (startTick > 0) _playback.MoveToTime(new MidiTimeSpan(startTick));
        _playback.Start();
        // Levels are sent again once playback is running. The earlier call covers the FluidSynth
        // path, which returns before this point.
        ApplyMix(useMix);
    }

    public void Stop()
    {
        if (_fluidPlayback is { } fp) { fp.Dispose(); _fluidPlayback = null; }
        if (_playback is null) return;
        // Stop always runs before Dispose, and the field is cleared only after both.
        try { _playback.Stop(); } catch { /* idempotent: ignore already-stopped */ }
        _playback.Dispose();
        _playback = null;
        // Notes are silenced after the playback is gone, in case its receiver left any ringing.
        AllNotesOff();
    }

    /// <summary>Last-resort safety: a disposed receiver can leave notes ringing forever.</summary>
    private void AllNotesOff()
    {
        try
        {
            if (_device is FluidSynthOutput fs) { fs.AllNotesOff(); return; }
            if (_device is OutputDevice real) real.TurnAllNotesOff();
        }
        catch { }
    }

    public void Dispose()
    {
        // Playback and audition end before the device is disposed, while they can still reach it.
        Stop();
        StopAudition();
        lock (_lock)
        {
            _device?.Dispose();
            _device = null;
        }
    }
}
