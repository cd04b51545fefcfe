using System.Text.Json;

namespace DorraTra.Core.Arrangement;

/// <summary>
/// The user's own styles, one .mds file each (the style as JSON) in the user's style folder:
/// DORRATRA_STYLES when set, else DorraTra\Styles under the user's application data.
/// </summary>
public static class UserStyles
{
    public const string Genre = "My styles";

    /// <summary>
    /// Read on every access, so a change to DORRATRA_STYLES takes effect on the next call without a
    /// restart.
    /// </summary>
    public static string Folder =>
        Environment.GetEnvironmentVariable("DORRATRA_STYLES") is { Length: > 0 } folder
            ? folder
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DorraTra", "Styles");

    private static readonly JsonSerializerOptions Json = new() { WriteIndented = true };

    /// <summary>The styles in the folder now; a file that can't be read is left out.</summary>
    public static IReadOnlyList<Style> All
    {
        get
        {
            // A missing folder means there are no user styles, not an error.
            if (!Directory.Exists(Folder)) return [];
            var styles = new List<Style>();
            // Sorted by path so the list comes back in the same order on every read.
            foreach (var file in Directory.EnumerateFiles(Folder, "*.mds").Order())
            {
                try
                {
                    // A file counts only with a non-empty Id and at least one Energy entry. The
                    // genre stored in the file is always replaced with Genre.
                    if (JsonSerializer.Deserialize<Style>(File.ReadAllText(file), Json) is { Id.Length: > 0, Energy.Count: > 0 } style)
                        styles.Add(style with { Genre = Genre });
                }
                catch (Exception ex) when (ex is JsonException or IOException or UnauthorizedAccessException) { }
            }
            return styles;
        }
    }

    /// <summary>A fresh id from the name, unlike any built-in or user style's.</summary>
    public static string NewId(string name)
    {
        var slug = new string(name.ToLowerInvariant().Select(c => char.IsLetterOrDigit(c) ? c : '-').ToArray()).Trim('-');
        var stem = "user-" + (slug.Length == 0 ? "style" : slug);
        var taken = BuiltInStyles.All.Select(s => s.Id).Concat(All.Select(s => s.Id)).ToHashSet();
        var id = stem;
        // Numbering starts at 2: "My Song" gives "user-my-song", then "user-my-song-2", then
        // "user-my-song-3".
        for (var n = 2; taken.Contains(id); n++) id = $"{stem}-{n}";
        return id;
    }

    /// <summary>Writes the style to its file, replacing the one of the same id.</summary>
    public static void Save(Style style)
    {
        Directory.CreateDirectory(Folder);
        // The file name is the id, so saving an existing id overwrites that file.
        File.WriteAllText(Path.Combine(Folder, style.Id + ".mds"), JsonSerializer.Serialize(style, Json));
    }

    /// <summary>Makes the style known at once to <see cref="BuiltInStyles.Get"/>.</summary>
    public static void Register(Style style) => BuiltInStyles.Register(style);
}
