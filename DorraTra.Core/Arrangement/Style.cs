namespace DorraTra.Core.Arrangement;

/// <summary>A backing style: a one-bar pattern per energy level, its fills, ending and sounds.</summary>
public sealed record Style
{
    public string Id { get; init; } = "";
    public string Genre { get; init; } = "";
    public string Name { get; init; } = "";
    public string Description { get; init; } = "";
    /// <summary>
    /// BuiltInStyles compares this as a plain string with meter ids, so it must be spelled exactly
    /// as they are, as in "4/4".
    /// </summary>
    public string TimeSignature { get; init; } = "4/4";
    public int DefaultTempo { get; init; } = 100;

    /// <summary>How late the off-beat sixteenths sit, 0 straight .. 1 a full triplet.</summary>
    public double Swing { get; init; }

    public int BassProgram { get; init; }
    public int KeysProgram { get; init; }
    public int PadProgram { get; init; }

    /// <summary>The patterns of the style's levels 1..3.</summary>
    public Dictionary<int, StyleVariation> Energy { get; init; } = [];

    /// <summary>The drum fill of each level 1..3.</summary>
    public Dictionary<int, Dictionary<int, string>> Fills { get; init; } = [];

    /// <summary>
    /// Null means the style has no ending.
    /// </summary>
    public StyleVariation? Ending { get; init; }
}

/// <summary>One level's patterns: drums by GM note, bass by degree, keys and pad by stroke.</summary>
public sealed record StyleVariation
{
    /// <summary>
    /// Keyed by drum note, and only keyed voices are present. The style files' Kd leaves out a
    /// voice it is given as an empty string.
    /// </summary>
    public Dictionary<int, string> Drums { get; init; } = [];
    public string Bass { get; init; } = "";
    public string Keys { get; init; } = "";
    public string Pad { get; init; } = "";
}
