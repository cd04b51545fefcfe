namespace DorraTra.Core.Model;

/// <summary>The parts in groups, and what each kind is for.</summary>
public static class Parts
{
    public static Part[] Standard { get; } = [Part.Drums, Part.Bass, Part.Keys, Part.Pad, Part.Melody];

    public static Part[] Extras { get; } =
        [Part.Extra1, Part.Extra2, Part.Extra3, Part.Extra4, Part.Extra5, Part.Extra6, Part.Extra7, Part.Extra8, Part.Extra9];

    /// <summary>
    /// This relies on every extra being declared from Extra1 on, so a new non-extra part must come
    /// before it.
    /// </summary>
    public static bool IsExtra(Part part) => part >= Part.Extra1;

    /// <summary>Parts only ever played from clips, never generated.</summary>
    public static bool ImportOnly(Part part) => part == Part.Melody || IsExtra(part);

    /// <summary>The track's own name out of a clip name "file · track".</summary>
    public static string TrackName(string clipName) =>
        clipName.IndexOf(" · ", StringComparison.Ordinal) is var at and >= 0 ? clipName[(at + 3)..] : clipName;
}
