namespace DorraTra.Core.Model;

/// <summary>One section of a song: its chord sheet and how it is played.</summary>
public sealed class Section
{
    public string Name { get; set; } = "Verse";

    /// <summary>The chord sheet (see <see cref="ChordSheet"/>).</summary>
    public string Chords { get; set; } = "";

    /// <summary>1 Soft, 2 Normal, 3 Big, 4 Max.</summary>
    public int Energy { get; set; } = 2;

    /// <summary>
    /// Above 1, a clip's Pass runs from 0 to Repeats − 1. SectionEdit unrolls such a section before
    /// cutting it.
    /// </summary>
    public int Repeats { get; set; } = 1;

    /// <summary>Fill marks (see <see cref="SectionFills"/>).</summary>
    public string Fills { get; set; } = "";

    /// <summary>The section's own style; "" = the song's.</summary>
    public string StyleId { get; set; } = "";

    /// <summary>Chords the importer was unsure of, "bar:step:symbol" joined by ';'.</summary>
    public string Unsure { get; set; } = "";

    public List<Clip> Clips { get; set; } = [];
}
