/*
 * Pairs a heading with its chords; KeyChords.For returns one per group definition.
 */
namespace DorraTra.Core.Theory;

public sealed record PaletteGroup(string Title, IReadOnlyList<PaletteChord> Chords);
