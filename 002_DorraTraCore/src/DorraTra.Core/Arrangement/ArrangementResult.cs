using DorraTra.Core.Model;

namespace DorraTra.Core.Arrangement;

/// <summary>
/// Metadata for an imported MIDI span placed inside the arrangement timeline.
/// The geometry is absolute (start tick + exact tick length, independent of the
/// host section arrangement); the original source file and its offset within the
/// source are stored so a round-trip save can replace ONLY the imported notes and
/// leave every other event in the source file untouched.
/// </summary>
public sealed record ImportedSpan(
    /// <summary>Project-relative source file path, or an absolute path as a last resort.</summary>
    string SourceFile,
    /// <summary>First absolute tick of the imported span in the arrangement.</summary>
    long AbsoluteStartTick,
    /// <summary>Absolute source-file tick that <see cref="AbsoluteStartTick"/> maps from.</summary>
    long SourceOffsetTicks,
    /// <summary>Exact tick length of the placed span (source span + preserved trail).</summary>
    long LengthTicks);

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
    public long BarTicks => Meter.StepsPerBar * 120L;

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
    public long BeatTicks => Meter.StepsPerBeat * 120L;
}
