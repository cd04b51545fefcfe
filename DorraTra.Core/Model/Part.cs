namespace DorraTra.Core.Model;

/// <summary>
/// Canonical Alsaro parts. Import roles, mutation, exports and diagnostics all use
/// this vocabulary after import; no code path should compare old GM channel
/// semantics outside importer/export boundaries.
/// </summary>
public enum Part
{
    Drums,
    Bass,
    Keys,
    Pad,
    Melody,
    /// <summary>
    /// Implicit values make Extra1 5 and Extra9 13; inserting members earlier shifts them.
    /// </summary>
    Extra1,
    Extra2,
    Extra3,
    Extra4,
    Extra5,
    Extra6,
    Extra7,
    Extra8,
    Extra9
}
