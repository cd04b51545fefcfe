/*
 * Renders an arrangement offline to a stereo 16-bit WAV file using FluidSynth. Render sets up a
 * synth, turns every program change and note into events stamped with a sample offset, and sorts
 * them. It then renders audio in short slices between events into two float arrays that cover the
 * song plus a three-second tail. WritePcm16 finds the peak of those arrays, scales to it and
 * writes the RIFF header and interleaved samples. The Fluid class holds the native FluidSynth
 * entry points these calls go through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Midi;
using DorraTra.Core.Model;

namespace DorraTra.App;

/// <summary>
/// Offline rendering for the export path. Schedules the arrangement's program
/// changes and notes as sample offsets and renders the synth into a stereo
/// float buffer as fast as it can. It then writes a normalized 16-bit WAV.
/// A tail pad lets the last notes ring out.
/// </summary>
public static class WavRenderer
{
    /// <summary>
    /// Applied to the synth settings and to the WAV header, so event offsets, rendered frames and
    /// the file's playback rate all agree.
    /// </summary>
    public const int SampleRate = 44100;
    const double TailSeconds = 3;

    /// <summary>
    /// Throws InvalidOperationException when the synth library is missing, the synth can't be
    /// created or the SoundFont fails to load. Throws OperationCanceledException when cancelled
    /// between slices. Progress is reported as a fraction from above 0 up to 1.
    /// </summary>
    public static void Render(ArrangementResult arr, string path,
        IProgress<double>? progress = null, System.Threading.CancellationToken cancel = default,
        DorraTra.Core.Midi.Mix? mix = null)
    {
        // Called before IsAvailable and before any Fluid call, so both the check and the P/Invoke
        // calls resolve against the same library.
        FluidSynthOutput.InstallResolver();
        if (!FluidSynthOutput.IsAvailable) throw new InvalidOperationException(
            "The built-in synth isn't installed next to the app.");

        // The settings handle must outlive the synth built from it; the finally block frees them
        // in the reverse order.
        nint settings = Fluid.new_fluid_settings();
        nint synth = nint.Zero;
        try
        {
            // These values must be set before new_fluid_synth, because the synth reads its
            // settings when it is created.
            Fluid.fluid_settings_setnum(settings, "synth.gain", 0.55);
            Fluid.fluid_settings_setint(settings, "synth.polyphony", 256);
            Fluid.fluid_settings_setnum(settings, "synth.sample-rate", SampleRate);
            synth = Fluid.new_fluid_synth(settings);
            if (synth == nint.Zero) throw new InvalidOperationException(
                "FluidSynth could not create a synthesizer.");
            // Same interpolation on every channel (-1 = all channels).
            Fluid.fluid_synth_set_interp_method(synth, -1, 4);
            // fluid_sfload wants a real file path; the app can be a single
            // file with its library embedded, so unpack to a stable temp
            // copy (the same one the live player uses).
            if (Fluid.fluid_synth_sfload(synth, FluidSynthOutput.LoadableSoundFontPath(), 1) < 0)
                throw new InvalidOperationException("Couldn't load the SoundFont.");
            // Lane faders as export gain (CC7), read once at render start.
            if (mix != null)
                foreach (var (part, ch) in MidiWriter.Channels)
                    Fluid.fluid_synth_cc(synth, ch, 7, mix.ChannelVolume(part));

            // Seconds per quarter divided by ticks per quarter, times the sample rate. At 120 BPM
            // a quarter lasts 0.5 s, which is 22050 samples shared across Ppq ticks. Max(1, …)
            // keeps a zero tempo from dividing by zero.
            double samplesPerTick = 60.0 / Math.Max(1, arr.QuarterBpm)
                         / Arranger.Ppq * SampleRate;
            long total = (long)Math.Ceiling(arr.LengthTicks * samplesPerTick);
            // For example, a 10-second song gives 441000 samples, and the tail adds 132300 for
            // 573300 frames.
            long frames = total + (long)(TailSeconds * SampleRate);

            // Schedule events as sample offsets, then render in small slices
            // between them.
            var events = new List<(long when, int kind, int chan, int key, int vel)>();
            // Kind 0 is a program change; the program number rides in the key slot.
            foreach (var pc in arr.Programs)
                events.Add(((long)Math.Round(pc.Tick * samplesPerTick),
                    0, MidiWriter.Channels[pc.Part], pc.Program, 0));
            foreach (var n in arr.Notes)
            {
                int ch = MidiWriter.Channels[n.Part];
                long on = (long)Math.Round(n.StartTick * samplesPerTick);
                // A note-off is clipped to at most one second past the song's end, which still
                // falls inside the three-second tail.
                long off = Math.Min((long)Math.Round((n.StartTick + n.LengthTicks) * samplesPerTick), total + SampleRate);
                events.Add((on, 2, ch, n.Note, n.Velocity));
                // Forcing the off to be at least one sample after the on keeps a zero-length note
                // from being switched off before or at the moment it starts.
                events.Add((Math.Max(on + 1, off), 1, ch, n.Note, 0));
            }
            // At the same sample, program changes (0) come before note-offs (1), which come before
            // note-ons (2). A note can then pick up a new sound, and a repeated pitch ending and
            // restarting on one sample is released before it sounds again, not cut off right
            // after.
            events.Sort((a, b) => a.when != b.when ? a.when.CompareTo(b.when) : a.kind.CompareTo(b.kind));

            var left = new float[frames];
            var right = new float[frames];
            long at = 0;
            int next = 0;
            while (at < frames)
            {
                cancel.ThrowIfCancellationRequested();
                // Dispatches every event due at or before the current frame before that frame is
                // rendered, so each event takes effect exactly at its sample offset.
                while (next < events.Count && events[next].when <= at)
                {
                    var e = events[next++];
                    switch (e.kind)
                    {
                        case 0: Fluid.fluid_synth_program_change(synth, e.chan, e.key); break;
                        case 1: Fluid.fluid_synth_noteoff(synth, e.chan, e.key); break;
                        default: Fluid.fluid_synth_noteon(synth, e.chan, e.key, e.vel); break;
                    }
                }
                // A slice runs to the next event, at most 4096 frames, and never past the buffer.
                // Events at or before at were already dispatched, so end is normally greater than
                // at. Max(1, …) still guarantees the loop advances.
                long end = Math.Min(frames, next < events.Count ? Math.Min(events[next].when, at + 4096) : at + 4096);
                int n = (int)Math.Max(1, end - at);
                // Writes n frames straight into each channel array at offset at with stride 1, so
                // the two arrays fill without any copying.
                Fluid.fluid_synth_write_float(synth, n, left, (int)at, 1, right, (int)at, 1);
                at += n;
                progress?.Report((double)at / frames);
            }

            // The file is written only after the whole buffer is rendered, because the scale
            // factor needs the peak of the entire signal.
            WritePcm16(path, left, right);
        }
        finally
        {
            if (synth != nint.Zero) Fluid.delete_fluid_synth(synth);
            if (settings != nint.Zero) Fluid.delete_fluid_settings(settings);
        }
    }

    static void WritePcm16(string path, float[] left, float[] right)
    {
        float peak = 0;
        for (int i = 0; i < left.Length; i++)
            peak = Math.Max(peak, Math.Max(Math.Abs(left[i]), Math.Abs(right[i])));
        // Scales so the loudest sample across both channels lands at 0.891 of full scale, with
        // gain capped at 8×. Near-silent output, with a peak at or below 1e-5, is left unscaled.
        float scale = peak > 1e-5f ? Math.Min(0.891f / peak, 8f) : 1f;

        using var f = new FileStream(path, FileMode.Create, FileAccess.Write);
        using var w = new BinaryWriter(f);
        // Four bytes per frame: two channels of two bytes each. One second of audio is 44100 × 4 =
        // 176400 bytes.
        int dataBytes = left.Length * 2 * 2;
        // RIFF header, stereo interleaved PCM 16 bit.
        w.Write("RIFF"u8); w.Write(36 + dataBytes); w.Write("WAVE"u8);
        // fmt chunk of 16 bytes, format 1 (integer PCM), 2 channels.
        w.Write("fmt "u8); w.Write(16); w.Write((short)1); w.Write((short)2);
        // Byte rate is SampleRate × 4 and block align is 4 bytes per frame, at 16 bits per sample.
        w.Write(SampleRate); w.Write(SampleRate * 4); w.Write((short)4); w.Write((short)16);
        w.Write("data"u8); w.Write(dataBytes);

        // 64 KiB is a multiple of the 4-byte frame, so a flush never splits a frame and o hits the
        // buffer length exactly.
        var buf = new byte[64 * 1024];
        int o = 0;
        for (int i = 0; i < left.Length; i++)
        {
            // Rounds and clamps to the short range so scaled peaks can't wrap around. The bytes
            // are then stored low byte first, matching WAV's little-endian order.
            short l = (short)Math.Clamp(Math.Round(left[i] * scale * 32767f), short.MinValue, short.MaxValue);
            short r = (short)Math.Clamp(Math.Round(right[i] * scale * 32767f), short.MinValue, short.MaxValue);
            buf[o++] = (byte)l; buf[o++] = (byte)(l >> 8);
            buf[o++] = (byte)r; buf[o++] = (byte)(r >> 8);
            if (o == buf.Length) { w.Write(buf, 0, o); o = 0; }
        }
        // Flushes the last partial buffer; writing zero bytes when it is empty is harmless.
        w.Write(buf, 0, o);
    }
}

/// <summary>FluidSynth entry points used by the offline export.</summary>
static class Fluid
{
    /// <summary>
    /// Library name used by every DllImport here. Each declaration maps one C function with cdecl
    /// calling, and string names are marshalled as UTF-8.
    /// </summary>
    const string Lib = "libfluidsynth-3";

    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern nint new_fluid_settings();
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void delete_fluid_settings(nint settings);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_settings_setstr(nint s,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string name,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string str);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_settings_setnum(nint s,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string name, double val);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_settings_setint(nint s,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string name, int val);

    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern nint new_fluid_synth(nint settings);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void delete_fluid_synth(nint synth);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_sfload(nint synth,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string filename, int resetPresets);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern nint new_fluid_audio_driver(nint settings, nint synth);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void delete_fluid_audio_driver(nint driver);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_noteon(nint synth, int chan, int key, int vel);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_noteoff(nint synth, int chan, int key);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_cc(nint synth, int chan, int ctrl, int val);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_program_change(nint synth, int chan, int program);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_pitch_bend(nint synth, int chan, int val);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_all_notes_off(nint synth, int chan);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_set_interp_method(nint synth, int chan, int method);
    /// <summary>
    /// Renders len frames into the left and right arrays, starting at loff and roff and stepping by
    /// lincr and rincr elements per frame.
    /// </summary>
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_synth_write_float(nint synth, int len,
        float[] lout, int loff, int lincr, float[] rout, int roff, int rincr);

    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern nint new_fluid_sequencer2(int useSystemTimer);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void delete_fluid_sequencer(nint seq);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern short fluid_sequencer_register_fluidsynth(nint seq, nint synth);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern uint fluid_sequencer_get_tick(nint seq);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int fluid_sequencer_send_at(nint seq, nint evt, uint time, int absolute);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void fluid_sequencer_remove_events(nint seq, short source, short dest, int type);

    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern nint new_fluid_event();
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void delete_fluid_event(nint evt);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void fluid_event_set_source(nint evt, short src);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void fluid_event_set_dest(nint evt, short dest);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void fluid_event_noteon(nint evt, int channel, short key, short vel);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void fluid_event_noteoff(nint evt, int channel, short key);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void fluid_event_program_change(nint evt, int channel, int program);
}
