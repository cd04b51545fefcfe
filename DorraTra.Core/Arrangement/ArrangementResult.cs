using DorraTra.Core.Model;

namespace DorraTra.Core.Arrangement;

/// <summary>Result of expanding the section list into a single-pass note stream.</summary>
public sealed record ArrangementResult(
    IReadOnlyList<NoteEvent> Notes,
    IReadOnlyList<ProgramChange> Programs,
    IReadOnlyList<BarInfo> Bars,
    long LengthTicks,
    int Tempo,
    IReadOnlyList<string> Errors,
    Meter Meter,
    double QuarterBpm)
{
    /// <summary>Length of one bar at 120 ticks per step.</summary>
    public long BarTicks => Meter.StepsPerBar * (long)Arranger.StepTicks;

    /// <summary>
    /// User-editable names for MIDI parts, keyed by part. Empty by default.
    /// </summary>
    public IReadOnlyDictionary<Part, string> PartNames { get; init; } =
        new Dictionary<Part, string>();

    /// <summary>
    /// Metadata for imported MIDI spans placed in the arrangement. Empty by default.
    /// </summary>
    public IReadOnlyList<ImportedSpan> ImportedSpans { get; init; } = Array.Empty<ImportedSpan>();

    /// <summary>Length of one beat at 120 ticks per step.</summary>
    public long BeatTicks => Meter.StepsPerBeat * (long)Arranger.StepTicks;
}
