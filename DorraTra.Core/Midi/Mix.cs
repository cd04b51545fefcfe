using DorraTra.Core.Model;

namespace DorraTra.Core.Midi;

/// <summary>The song's per-part volume (0..127, 100 unless the mixer set it).</summary>
public sealed class Mix
{
    public Dictionary<Part, int> Volumes { get; } = [];

    /// <summary>
    /// Stored values outside 0..127 are clamped, and unset parts get 100.
    /// </summary>
    public int ChannelVolume(Part part) => Volumes.TryGetValue(part, out var volume) ? Math.Clamp(volume, 0, 127) : 100;
}
