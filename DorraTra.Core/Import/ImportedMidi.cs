/*
 * Holds what was read from a MIDI file: per-track notes with channel, program and role fields,
 * plus markers, an initial tempo and meter, and flags for changes to either.
 */
using DorraTra.Core.Model;

namespace DorraTra.Core.Import;

public sealed class ImportedTrack
{
    public int Channel { get; init; }
    public int Program { get; init; }
    public TrackRole Guess { get; set; }
    /// <summary>
    /// Role is settable separately from Guess and GuessReason.
    /// </summary>
    public TrackRole Role { get; set; }
    public string Name { get; init; } = "";
    public List<ClipNote> Notes { get; init; } = new();
    public string GuessReason { get; set; } = "";
}

public sealed record ImportMarker(long Tick, string Name);

public sealed class ImportedMidi
{
    public bool TempoChanges { get; init; }
    public bool MeterChanges { get; init; }

    /// <summary>
    /// The latest note end across all tracks, or 0 when there are no notes; it is recomputed on
    /// each read.
    /// </summary>
    public long EndTick =>
        Tracks.SelectMany(t => t.Notes).Select(n => n.Start + n.Length).DefaultIfEmpty(0L).Max();

    public string FileName { get; init; } = "";
    public double QuarterBpm { get; init; } = 120;
    /// <summary>
    /// Defaults to 4/4 at 120.
    /// </summary>
    public int Numerator { get; init; } = 4;
    public int Denominator { get; init; } = 4;
    public List<ImportMarker> Markers { get; init; } = new();
    public List<ImportedTrack> Tracks { get; init; } = new();
}
