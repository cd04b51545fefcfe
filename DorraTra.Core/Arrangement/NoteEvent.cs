using DorraTra.Core.Model;

namespace DorraTra.Core.Arrangement;

/// <summary>One note of the arrangement, in ticks at 480 a quarter.</summary>
public sealed record NoteEvent(Part Part, int Note, int Velocity, long StartTick, long LengthTicks);
