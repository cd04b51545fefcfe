using DorraTra.Core.Arrangement.Styles;

namespace DorraTra.Core.Arrangement;

/// <summary>Every built-in style, and the lookup that finds the user's own ones too.</summary>
public static class BuiltInStyles
{
    /// <summary>
    /// The order of these spreads sets the order of All, and so which style DefaultFor picks for a
    /// meter and the order Genres lists genres in.
    /// </summary>
    public static IReadOnlyList<Style> All { get; } =
    [
        .. ClassicStyles.Styles(), .. PopRockBalladFolkStyles.Styles(), .. FunkSoulHipHopDanceStyles.Styles(),
        .. JazzBluesGospelBossaStyles.Styles(), .. LatinReggaeCountryElectronicStyles.Styles(), .. MetalPunkCinematicStyles.Styles(),
        .. GameMusicStyles.Styles(), .. ThreeFourStyles.Styles(), .. SixEightStyles.Styles(),
    ];

    /// <summary>
    /// Duplicate ids don't throw: GroupBy keeps the first style in All order for each id, so Get
    /// never returns a later built-in with the same id.
    /// </summary>
    private static readonly Dictionary<string, Style> ById = All.GroupBy(s => s.Id).ToDictionary(g => g.Key, g => g.First());
    private static readonly Dictionary<string, Style> Registered = [];

    /// <summary>The style with this id: built-in, registered or saved by the user; else the 4/4 default.</summary>
    public static Style Get(string? id)
    {
        if (string.IsNullOrWhiteSpace(id)) return DefaultFor(Model.Meter.FourFour.Id);
        if (ById.TryGetValue(id, out var style)) return style;
        // ById is built once and only read. Register also writes Registered, so reads and writes
        // both take its lock.
        lock (Registered)
        {
            if (Registered.TryGetValue(id, out style)) return style;
        }
        // A saved style is registered on first hit, so later lookups skip this scan. Built-in ids
        // are checked first, so a user style can't shadow one.
        if (UserStyles.All.FirstOrDefault(s => s.Id == id) is { } saved)
        {
            Register(saved);
            return saved;
        }
        // An unknown id is not an error: it gets the 4/4 default, just as a blank id does.
        return DefaultFor(Model.Meter.FourFour.Id);
    }

    /// <summary>The styles of a genre in a time signature; <see cref="UserStyles.Genre"/> holds the user's saved ones.</summary>
    public static IEnumerable<Style> InGenre(string genre, string timeSignature) =>
        (genre == UserStyles.Genre ? UserStyles.All : All).Where(s => s.Genre == genre && s.TimeSignature == timeSignature);

    /// <summary>The genres with a style in the time signature, the user's own last.</summary>
    public static List<string> Genres(string timeSignature) =>
        [.. All.Concat(UserStyles.All).Where(s => s.TimeSignature == timeSignature).Select(s => s.Genre).Distinct()];

    /// <summary>The first style of a time signature ("pop", the first of all, for 4/4).</summary>
    public static Style DefaultFor(string meterId) => All.FirstOrDefault(s => s.TimeSignature == meterId) ?? All[0];

    /// <summary>Makes a style (a user style) known to <see cref="Get"/>, replacing one of the same id.</summary>
    internal static void Register(Style style)
    {
        lock (Registered) Registered[style.Id] = style;
    }
}
