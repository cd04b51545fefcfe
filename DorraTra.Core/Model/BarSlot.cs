namespace DorraTra.Core.Model;

/// <summary>
/// A chord symbol placed within a bar, by start step and length in steps.
/// </summary>
public sealed record BarSlot(string Symbol, int StartStep, int LengthSteps);
