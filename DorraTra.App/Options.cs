using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using DorraTra.Core.Model;

namespace DorraTra.App;

/// <summary>
/// Value is an object so that one record serves int choices (energies, repeats, programs) and
/// others.
/// </summary>
public sealed record Option(object Value, string Label);

/// <summary>
/// A fill choice: the number of beats to fill, plus an
/// "Ending" entry (Beats = -1) that stops the track with a big hit.
/// </summary>
public sealed record FillOption(int Beats, string Label, string Hint);

/// <summary>A choose-your-own-groove choice, with its own time signature.</summary>
public sealed record StyleOption(string Value, string Label, string Group, string Description,
    string TimeSignature = "");

/// <summary>Shared option lists for the three tabs' drop-downs.</summary>
public static class Options
{
    /// <summary>
    /// Energy levels run from 1 to 4, softest first.
    /// </summary>
    public static List<Option> Energies { get; } = new()
    {
        new(1, "Soft"),
        new(2, "Normal"),
        new(3, "Big"),
        new(4, "Max"),
    };

    /// <summary>
    /// Repeat counts run from 1 to 8, labelled "× 1" to "× 8".
    /// </summary>
    public static List<Option> Repeats { get; } =
        Enumerable.Range(1, 8).Select(i => new Option(i, $"× {i}")).ToList();

    public static List<string> TimeSignatures { get; } =
        Meter.All.Select(m => m.Id).ToList();

    /// <summary>
    /// This must stay declared above SectionStyles: static initializers run in text order, and
    /// BuildSectionStyles fills this collection.
    /// </summary>
    private static readonly System.Collections.ObjectModel.ObservableCollection<StyleOption> _sectionStyleList = new();

    /// <summary>"Song style" first, then every built-in groove, grouped by genre.</summary>
    public static System.Windows.Data.ListCollectionView SectionStyles { get; } = BuildSectionStyles();

    /// <summary>The styles of one genre (the user's own in "My styles") in the given time signature, with their default tempo.</summary>
    public static List<StyleOption> VariationsOf(string genre, string timeSignature) =>
        DorraTra.Core.Arrangement.BuiltInStyles.InGenre(genre, timeSignature)
            .Select(s => new StyleOption(s.Id, s.Name, s.Genre, $"{s.Description} ({s.DefaultTempo} bpm)", s.TimeSignature))
            .ToList();

    private static System.Windows.Data.ListCollectionView BuildSectionStyles()
    {
        // FilterSectionStyles keeps this entry by its Value in every time signature. Its own group
        // keeps it apart from every genre.
        _sectionStyleList.Add(new StyleOption("", "Song style", " ", "Use the song's style"));
        foreach (var s in DorraTra.Core.Arrangement.BuiltInStyles.All)
        {
            _sectionStyleList.Add(new StyleOption(s.Id, $"{s.Genre} · {s.Name}", s.Genre, s.Description, s.TimeSignature));
        }

        var view = new System.Windows.Data.ListCollectionView(_sectionStyleList);
        // Grouping is by property name as a string, so renaming StyleOption.Group silently drops
        // the grouping.
        view.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription("Group"));
        return view;
    }

    /// <summary>
    /// Re-read the user's own pack and swap their entries into the picker. <see cref="System.Collections.ObjectModel.ObservableCollection{T}"/>
    /// means the drop-down updates on its own — call this after importing or deleting a .mds.
    /// </summary>
    public static void RefreshUserStyles()
    {
        // ToList copies the matches first; removing from the collection while enumerating it would
        // throw.
        foreach (var stale in _sectionStyleList.Where(o => o.Group == "My styles").ToList())
        {
            _sectionStyleList.Remove(stale);
        }

        // Only entries grouped "My styles" are removed above, while these take their group from
        // the style's genre. The swap therefore relies on user styles carrying that genre.
        foreach (var s in DorraTra.Core.Arrangement.UserStyles.All)
        {
            _sectionStyleList.Add(new StyleOption(s.Id, $"{s.Genre} · {s.Name}", s.Genre, s.Description, s.TimeSignature));
        }
    }

    /// <summary>Only the picker entries that fit the selected time signature (always keeping "Song style").</summary>
    public static void FilterSectionStyles(string timeSignature)
    {
        // Each call replaces the previous filter, and setting it makes the view re-filter at once.
        SectionStyles.Filter = o =>
            o is StyleOption so && (so.Value == "" || so.TimeSignature == timeSignature);
    }

    /// <summary>The time-signature-specific fills, else the common full set.</summary>
    public static List<FillOption> FillsFor(DorraTra.Core.Model.Meter m) => m.Id switch
    {
        "6/8" => new()
        {
            new(1, "Half bar", "A fill over the last three eighths of the bar"),
            new(2, "Full bar", "A whole bar of fill"),
            new(SectionFills.Ending, "Ending", "Stop: one big hit and let the chord ring"),
        },
        "3/4" => new()
        {
            new(1, "1 beat", "A short pickup fill on the last beat of the bar"),
            new(2, "2 beats", "A fill over the last two beats of the bar"),
            new(3, "Full bar", "A whole bar of fill"),
            new(SectionFills.Ending, "Ending", "Stop: one big hit and let the chord ring"),
        },
        _ => Fills,
    };

    public static List<FillOption> Fills { get; } = new()
    {
        new(1, "1 beat", "A short pickup fill on the last beat of the bar"),
        new(2, "2 beats", "A fill over the last two beats of the bar"),
        new(4, "Full bar", "A whole bar of fill"),
        new(SectionFills.Ending, "Ending", "Stop: one big hit and let the chord ring"),
    };

    /// <summary>
    /// These names match the keys of TimelineView's section colours. Other names get a hashed
    /// fallback colour.
    /// </summary>
    public static List<string> SectionNames { get; } = new()
    {
        "Intro", "Verse", "Pre-Chorus", "Chorus", "Bridge", "Solo", "Outro",
    };
}
