using DorraTra.Core.Model;

namespace DorraTra.Core.Arrangement;

/// <summary>A program change for a part at a given tick.</summary>
public sealed record ProgramChange(Part Part, int Program, long Tick);

/// <summary>The tick span an in-place replacement actually touched (exclusive end).</summary>
public sealed record ImportedSpan(Part Part, long Start, long End);
