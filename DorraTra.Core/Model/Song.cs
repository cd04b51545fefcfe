namespace DorraTra.Core.Model;

/// <summary>A song: its sections in order, with the settings the arranger plays them by.</summary>
public sealed class Song
{
    public string Title { get; set; } = "Untitled";
    public int Tempo { get; set; } = 100;
    public string StyleId { get; set; } = "";
    /// <summary>
    /// Kept as text; the tests arrange "3/4" and "6/8" songs as well as this default.
    /// </summary>
    public string TimeSignature { get; set; } = "4/4";

    /// <summary>The song's own swing, 0..1; null = the style decides.</summary>
    public double? Swing { get; set; }

    /// <summary>Semitones every chord (and every clip but drums) is moved by.</summary>
    public int Transpose { get; set; }

    /// <summary>
    /// Played in list order, each section's bars repeated by its Repeats count before the next
    /// section begins.
    /// </summary>
    public List<Section> Sections { get; set; } = [];

    /// <summary>A program pinned to a part, instead of the style's or the clip's.</summary>
    public Dictionary<Part, int> Programs { get; set; } = [];

    /// <summary>A style of its own for a part's pattern (a bass line, a keys part).</summary>
    public Dictionary<Part, string> PartStyles { get; set; } = [];

    /// <summary>Parts generated even where they have clips (the clips wait).</summary>
    public HashSet<Part> GenerateOver { get; set; } = [];

    public bool PartDrums { get; set; } = true;
    public bool PartBass { get; set; } = true;
    public bool PartKeys { get; set; } = true;
    public bool PartPad { get; set; } = true;
    public bool PartMelody { get; set; } = true;
}
