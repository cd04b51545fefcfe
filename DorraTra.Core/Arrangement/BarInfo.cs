namespace DorraTra.Core.Arrangement;

/// <summary>Per-bar metadata of an expanded arrangement.</summary>
public sealed record BarInfo(
    int SectionIndex,
    string SectionName,
    int Pass,
    int BarInSection,
    long StartTick,
    string Display);
