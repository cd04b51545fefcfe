/*
 * Pairs a chord symbol with a numeral and a hint text.
 */
namespace DorraTra.Core.Theory;

public sealed record PaletteChord(string Symbol, string Numeral, string Hint);
