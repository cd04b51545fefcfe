/*
 * A dialog that lists every track of an imported MIDI file that has notes, lets the user set each
 * track's role, shift the bar lines and pick a style, and rebuilds a song with SongImporter.Build
 * after every change. Analyse is the single rebuild point: it is called from the constructor, the
 * role combos, the shift buttons, the import-all button and the style combo. It stores the outcome
 * in Result and shows a summary of key, chords, imported parts and generated parts. Role changes
 * are written straight onto the ImportedTrack objects that Build reads. Import closes the dialog
 * only while Result holds a build, and closing by any route stops the solo preview.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Import;
using DorraTra.Core.Midi;
using DorraTra.Core.Model;
using DorraTra.Core.Theory;
using Style = DorraTra.Core.Arrangement.Style;

namespace DorraTra.App;

/// <summary>
/// Look through an imported MIDI file, say what each track is, build a song from it and
/// preview the result, before anything replaces the song being made.
/// </summary>
public sealed class ImportWindow : Window
{
    /// <summary>
    /// Pairs a track role with the label shown in every track's combo box; combos are selected by
    /// matching Role, so a role missing from Roles would make First throw.
    /// </summary>
    public record RoleOption(TrackRole Role, string Label);

    /// <summary>
    /// One shared array is the ItemsSource for every combo, so selections are these very instances
    /// and the order here is the order shown.
    /// </summary>
    public static readonly RoleOption[] Roles =
    {
        new(TrackRole.Drums, "Drums"),
        new(TrackRole.Bass, "Bass"),
        new(TrackRole.Keys, "Keys"),
        new(TrackRole.Pad, "Pad"),
        new(TrackRole.Melody, "Melody"),
        new(TrackRole.Extra, "Own instrument"),
        new(TrackRole.AnalysisOnly, "Chords only (not played)"),
        new(TrackRole.Ignore, "Leave out"),
    };

    /// <summary>
    /// Set while the import-all handler pushes new roles into the combos, so each SelectionChanged
    /// handler returns early instead of writing the role back and rebuilding once per track.
    /// </summary>
    private bool _settingRoles;

    private readonly ImportedMidi _midi;
    private readonly string _styleId, _title;
    /// <summary>
    /// Receives a track to hear it on its own and null to stop; the window plays nothing itself.
    /// </summary>
    private readonly Action<ImportedTrack?> _preview;
    /// <summary>
    /// One entry per row built by TrackRow, keyed by the track object, so the import-all handler
    /// can resync every combo after UseEveryTrack changes the roles.
    /// </summary>
    private readonly Dictionary<ImportedTrack, ComboBox> _roleCombos = new();
    private readonly TextBlock _summary = new() { TextWrapping = TextWrapping.Wrap, Margin = new(0, 4, 0, 0) };
    private readonly TextBlock _chordsPreview = new()
    {
        FontFamily = new("Cascadia Mono, Consolas"),
        FontSize = 12,
        TextWrapping = TextWrapping.Wrap,
        Opacity = 0.8,
        Margin = new(0, 4, 0, 0),
    };
    private readonly TextBlock _shiftLabel = new()
    {
        Width = 120, VerticalAlignment = VerticalAlignment.Center, TextAlignment = TextAlignment.Center,
    };
    private readonly List<Button> _playButtons = new();
    private readonly Button _importButton;
    /// <summary>
    /// Read once from the file; its GridSteps converts shift cells to grid steps and its Id is
    /// compared with style time signatures.
    /// </summary>
    private readonly Meter _meter;
    private readonly ComboBox _styleCombo = new();
    private readonly StackPanel _styleRow;
    /// <summary>
    /// Bar-line shift in cells, negative for earlier, with no limit in either direction; a cell is
    /// an eighth when GridSteps is 2 and a beat otherwise, so 3 cells in such a meter reach Build
    /// as 6 steps.
    /// </summary>
    private int _shiftCells;
    /// <summary>
    /// The track being heard, or null; compared by reference so that pressing the same row's button
    /// again stops it.
    /// </summary>
    private ImportedTrack? _playing;

    // The style to build with, and whether the user has already been asked. Both survive a
    // change of settings so that moving the bar lines or unticking a track does not keep
    // settling the question again.
    private bool _fillingStyles;
    /// <summary>
    /// Null means the drum-matching entry, which builds from the open style with matchDrums on; any
    /// other value is a style id the user picked, and drum matching is then off.
    /// </summary>
    private string? _styleChoice;
    /// <summary>
    /// Comma-joined ids of the last style matches; FillStyles refills the combo only when this
    /// changes, so a rebuild that finds the same matches keeps the user's pick.
    /// </summary>
    private string _matchKey = "";

    /// <summary>
    /// The last successful build, set back to null whenever Build throws.
    /// </summary>
    public ImportResult? Result { get; private set; }

    public ImportWindow(ImportedMidi midi, string styleId, string title, Action<ImportedTrack?> preview)
    {
        _midi = midi;
        _styleId = styleId;
        _title = title;
        _preview = preview;

        // The out value from MeterFor is discarded; only the meter is kept.
        _meter = SongImporter.MeterFor(midi, out _);

        Title = $"Import MIDI · {midi.FileName}";
        Width = 760;
        Height = 760;
        MinWidth = 600;
        MinHeight = 420;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        ShowInTaskbar = false;

        var root = new DockPanel { Margin = new(18) };

        // The list sits between two fixed parts, so it has to be given all the height that
        // is left rather than it taking all of it and pushing the rest off the bottom.
        var top = new StackPanel { Margin = new(0, 0, 0, 12) };
        DockPanel.SetDock(top, Dock.Top);
        top.Children.Add(new TextBlock
        {
            Text = midi.FileName,
            FontSize = 18,
            FontWeight = FontWeights.SemiBold,
        });
        // The tempo the notes gave, not the rate they were played at.
        var bpm = (int)Math.Round(midi.QuarterBpm / _meter.QuarterTempoFactor);
        // The track count uses the same filter as the rows below, so it matches the number of rows
        // listed.
        top.Children.Add(new TextBlock
        {
            Text = $@"{bpm} bpm{(_meter.Id == "6/8" ? " ♩." : "")}  ·  {midi.Numerator}/{midi.Denominator}  ·  {midi.Tracks.Count(t => t.Notes.Count > 0)} tracks with notes",
            Opacity = 0.75,
            Margin = new(0, 2, 0, 0),
        });
        top.Children.Add(new TextBlock
        {
            Text = "Check what each track is. DorraTra plays the tracks you keep exactly as they " +
                   "are and generates the parts you don't have. Choose “Own instrument” for any " +
                   "other track (strings, brass, a second guitar…) to play it with its own sound.",
            TextWrapping = TextWrapping.Wrap,
            Margin = new(0, 8, 0, 0),
        });

        var rolesRow = new StackPanel { Orientation = Orientation.Horizontal, Margin = new(0, 10, 0, 0) };
        var importEverything = new Button
        {
            Content = "Import all tracks",
            Padding = new(12, 4, 12, 4),
            ToolTip = "Play every track in the file. The first bass, keys, pad and melody keep their " +
                      $"places, drums stay drums, and every other track gets an instrument of its own " +
                      $"(up to {SongImporter.MaxExtras}).",
        };
        importEverything.Click += (_, _) =>
        {
            // UseEveryTrack changes the roles on the track objects, the combos are then resynced
            // from Role with their handlers muted, and one Analyse follows.
            SongImporter.UseEveryTrack(_midi);
            _settingRoles = true;
            foreach (var (track, combo) in _roleCombos)
                combo.SelectedItem = Roles.First(r => r.Role == track.Role);
            _settingRoles = false;
            Analyse();
        };
        rolesRow.Children.Add(importEverything);
        rolesRow.Children.Add(new TextBlock
        {
            Text = "Every track plays, each with its own sound.",
            Opacity = 0.65,
            FontSize = 11.5,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new(10, 0, 0, 0),
        });
        top.Children.Add(rolesRow);

        root.Children.Add(top);

        var bottom = new StackPanel { Margin = new(0, 12, 0, 0) };
        DockPanel.SetDock(bottom, Dock.Bottom);

        var shiftRow = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new(0, 0, 0, 10),
        };
        shiftRow.Children.Add(new TextBlock
        {
            Text = "Bar lines",
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new(0, 0, 8, 0),
        });
        var left = new Button { Content = "◀", Width = 34, ToolTip = "Move the music earlier against the bar lines" };
        var right = new Button { Content = "▶", Width = 34, ToolTip = "Move the music later, e.g. when it starts with a pickup before bar 1" };
        // Each press moves one cell and rebuilds at once.
        left.Click += (_, _) => { _shiftCells--; Analyse(); };
        right.Click += (_, _) => { _shiftCells++; Analyse(); };
        shiftRow.Children.Add(left);
        shiftRow.Children.Add(_shiftLabel);
        shiftRow.Children.Add(right);
        shiftRow.Children.Add(new TextBlock
        {
            Text = "Only needed if the chords come out shifted, e.g. a song that starts with a pickup.",
            Opacity = 0.6,
            FontSize = 11,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new(10, 0, 0, 0),
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 330,
        });
        bottom.Children.Add(shiftRow);

        _styleRow = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new(0, 0, 0, 10),
            Visibility = Visibility.Collapsed,
        };
        _styleRow.Children.Add(new TextBlock
        {
            Text = "Style",
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new(0, 0, 8, 0),
        });
        _styleCombo.Width = 360;
        _styleCombo.DisplayMemberPath = nameof(StyleChoice.Label);
        _styleCombo.ToolTip = "The style DorraTra uses for the parts it generates";
        _styleCombo.SelectionChanged += (_, _) =>
        {
            // Ignores selections that FillStyles makes itself; a user pick stores its id, which is
            // null for the drum-matching entry, and rebuilds.
            if (_fillingStyles || _styleCombo.SelectedItem is not StyleChoice c) return;
            _styleChoice = c.Id;
            Analyse();
        };
        _styleRow.Children.Add(_styleCombo);
        bottom.Children.Add(_styleRow);

        var summaryCard = new Border
        {
            Padding = new(12, 10, 12, 10),
            CornerRadius = new(6),
            Background = new SolidColorBrush(Color.FromArgb(24, 128, 128, 128)),
        };
        var summaryStack = new StackPanel();
        summaryStack.Children.Add(new TextBlock
        {
            Text = "What DorraTra found",
            FontWeight = FontWeights.SemiBold,
        });
        summaryStack.Children.Add(_summary);
        summaryStack.Children.Add(new ScrollViewer
        {
            Content = _chordsPreview,
            MaxHeight = 90,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        });
        summaryCard.Child = summaryStack;
        bottom.Children.Add(summaryCard);

        var buttons = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new(0, 12, 0, 0),
        };
        // Named field: Analyse toggles IsEnabled after each parse attempt.
        _importButton = new Button { Content = "Import", Width = 110, IsDefault = true, Margin = new(0, 0, 8, 0) };
        // The look comes from the application resources by key, so the button keeps its default
        // look where no such resource exists.
        _importButton.SetResourceReference(StyleProperty, "AccentButtonStyle");
        _importButton.Click += (_, _) =>
        {
            // Enter reaches this through IsDefault, so the check keeps a failed last build from
            // closing the dialog as accepted.
            if (Result is not null) DialogResult = true;
        };
        var cancel = new Button { Content = "Cancel", Width = 90, IsCancel = true };
        buttons.Children.Add(_importButton);
        buttons.Children.Add(cancel);
        bottom.Children.Add(buttons);

        root.Children.Add(bottom);

        // The list is added last so that the DockPanel gives this undocked ScrollViewer whatever
        // height the top and bottom parts leave.
        var list = new StackPanel();
        foreach (var track in midi.Tracks.Where(t => t.Notes.Count > 0))
            list.Children.Add(TrackRow(track));
        root.Children.Add(new ScrollViewer { Content = list, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });

        Content = root;

        // Stops any solo preview however the window is closed.
        Closed += (_, _) => _preview(null);

        // The first build runs here, so the summary, the style row and Result are filled before
        // the window is shown.
        Analyse();
    }

    /// <summary>
    /// Builds one bordered row for a track: a solo button, its name and details, and a role combo
    /// with the importer's guess beneath it. The button and the combo are registered in the shared
    /// lists used by the other handlers.
    /// </summary>
    private FrameworkElement TrackRow(ImportedTrack t)
    {
        var border = new Border
        {
            Padding = new(10, 8, 10, 8),
            Margin = new(0, 0, 0, 6),
            CornerRadius = new(6),
            BorderThickness = new(1),
            BorderBrush = new SolidColorBrush(Color.FromArgb(68, 128, 128, 128)),
        };
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new() { Width = new(40) });
        grid.ColumnDefinitions.Add(new());
        grid.ColumnDefinitions.Add(new() { Width = new(210) });

        var play = new Button
        {
            Content = "▶",
            Width = 32, Height = 32,
            Padding = new(0),
            ToolTip = "Hear this track on its own",
            VerticalAlignment = VerticalAlignment.Center,
        };
        play.Click += (_, _) =>
        {
            // Pressing the row that is playing turns it off, and any other row takes over the
            // solo; every button is reset to ▶ before only the new one shows ■.
            var turningOff = ReferenceEquals(_playing, t);
            _playing = turningOff ? null : t;
            foreach (var b in _playButtons)
                b.Content = "▶";
            if (!turningOff) play.Content = "■";
            _preview(_playing);
        };
        _playButtons.Add(play);
        grid.Children.Add(play);

        var info = new StackPanel
        {
            Margin = new(8, 0, 8, 0),
            VerticalAlignment = VerticalAlignment.Center,
        };
        info.Children.Add(new TextBlock
        {
            Text = t.Name,
            FontWeight = FontWeights.SemiBold,
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        // Min and Max need at least one note; rows are only made for tracks with notes.
        var lo = t.Notes.Min(n => n.Note);
        var hi = t.Notes.Max(n => n.Note);
        // Channel index 9, shown as channel 10, is the General MIDI drum channel, so no pitch
        // range or program name is given; a one-pitch track shows a single note name.
        var range = t.Channel == 9 ? "drum kit" : lo == hi ? NoteName(lo) : $"{NoteName(lo)}–{NoteName(hi)}";
        info.Children.Add(new TextBlock
        {
            Text = $"{(t.Channel == 9 ? "" : GmNames.Name(t.Program) + "  ·  ")}{t.Notes.Count} notes  ·  {range}  ·  channel {t.Channel + 1}",
            FontSize = 11,
            Opacity = 0.65,
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        Grid.SetColumn(info, 1);
        grid.Children.Add(info);

        var roleRow = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        var combo = new ComboBox
        {
            ItemsSource = Roles,
            DisplayMemberPath = nameof(RoleOption.Label),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            SelectedItem = Roles.First(r => r.Role == t.Role),
        };
        _roleCombos[t] = combo;
        combo.SelectionChanged += (_, _) =>
        {
            if (_settingRoles || combo.SelectedItem is not RoleOption r) return;
            // Writes the role onto the shared track object that Build reads, then rebuilds.
            t.Role = r.Role;
            Analyse();
        };
        roleRow.Children.Add(combo);
        roleRow.Children.Add(new TextBlock
        {
            Text = "Guess: " + t.GuessReason,
            FontSize = 11,
            Opacity = 0.6,
            Margin = new(2, 3, 0, 0),
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        Grid.SetColumn(roleRow, 2);
        grid.Children.Add(roleRow);

        border.Child = grid;
        return border;
    }

    /// <summary>Show the styles to choose between, and remember the choice on a rebuild.</summary>
    private void FillStyles(ImportResult r)
    {
        var key = string.Join(",", r.StyleMatches.Select(m => m.Style.Id));
        // Visibility is updated before the early return, so the row hides as soon as a build finds
        // no matches.
        _styleRow.Visibility = r.StyleMatches.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        if (key == _matchKey) return;
        _matchKey = key;
        // With no matches the stored pick is cleared, so the next build goes back to the open
        // style with drum matching.
        if (r.StyleMatches.Count == 0) { _styleChoice = null; return; }

        // The first entry always has a null id, the drum-matching choice, labelled with the best
        // match.
        var choices = new List<StyleChoice>
        {
            new(null, "Match my drums: " + StyleLabel(r.StyleMatches[0].Style)),
        };
        choices.AddRange(r.StyleMatches.Skip(1).Select(m =>
            new StyleChoice(m.Style.Id, "Also close: " + StyleLabel(m.Style))));

        // What was already open, if none of the above fit it and it is the right meter, so
        // moving the bar lines onto a figure that only works in 4/4 offers it too.
        var current = BuiltInStyles.Get(_styleId);
        // The open style is offered only when it is not among the matches and its time signature
        // equals the file's meter id.
        if (r.StyleMatches.All(m => m.Style.Id != current.Id) && current.TimeSignature == _meter.Id)
            choices.Add(new StyleChoice(current.Id, "Keep current style: " + StyleLabel(current)));

        _fillingStyles = true;
        _styleCombo.ItemsSource = choices;
        // Keeps the earlier pick if it is still offered and otherwise falls back to the first
        // entry.
        _styleCombo.SelectedItem = choices.FirstOrDefault(c => c.Id == _styleChoice) ?? choices[0];
        _fillingStyles = false;
        // When the fallback changed the pick, for instance a style that stopped matching after a
        // shift, the stored id is updated and Analyse runs again inside the outer call, which then
        // sees Result replaced and stops.
        if (_styleCombo.SelectedItem is StyleChoice chosen && chosen.Id != _styleChoice)
        {
            _styleChoice = chosen.Id;
            Analyse();
        }
    }

    private sealed record StyleChoice(string? Id, string Label);

    internal static string StyleLabel(Style s) => s.Genre + " · " + s.Name;

    /// <summary>
    /// For example, 60 gives pitch class 0 and octave 60 / 12 − 1 = 4.
    /// </summary>
    private static string NoteName(int midi)
    {
        return NoteNames.Name(midi % 12, false) + (midi / 12 - 1);
    }

    private void Analyse()
    {
        // For example, −2 cells in a meter with GridSteps 2 reads "−2 eighths", and +1 in any
        // other meter reads "+1 beat".
        _shiftLabel.Text = _shiftCells == 0
            ? "as in the file"
            : $"{(_shiftCells > 0 ? "+" : "−")}{Math.Abs(_shiftCells)} {(_meter.GridSteps == 2 ? "eighth" : "beat")}{(Math.Abs(_shiftCells) == 1 ? "" : "s")}";

        try
        {
            // The shift goes to Build in grid steps, and drum matching is asked for only while the
            // user has not picked a style.
            var r = SongImporter.Build(_midi, _styleChoice ?? _styleId, _title, _shiftCells * _meter.GridSteps, matchDrums: _styleChoice is null);
            Result = r;
            var song = r.Song;
            // FillStyles may start a nested rebuild with a changed choice, which replaces Result
            // and writes the summary itself.
            FillStyles(r);
            if (!ReferenceEquals(Result, r)) return;   // FillStyles rebuilt with the new choice and showed that
            var style = BuiltInStyles.Get(song.StyleId);
            var swing = song.Swing ?? style.Swing;
            // Bars are each section's parsed chord cells times its repeats, with repeats below 1
            // counted once; for example, 8 cells × 2 repeats gives 16.
            var bars = song.Sections.Sum(s => ChordSheet.Parse(s.Chords, _meter).Count * Math.Max(1, s.Repeats));
            var clips = song.Sections.SelectMany(s => s.Clips).ToList();
            var parts = clips.Select(c => c.Part).Distinct().OrderBy(p => p).ToList();
            // Generated parts are the standard parts that no clip supplies, excluding those that
            // can only come from an import.
            var generated = Parts.Standard.Where(p => !Parts.ImportOnly(p) && !parts.Contains(p)).ToList();

            // Feel is "6/8 lilt" in 6/8 whatever the swing; otherwise 0.5 or more reads swung,
            // above 0.15 reads lightly swung, and anything lower reads straight, so 0.3 shows
            // lightly swung.
            var lines = new List<string>
            {
                $"Key: {r.Key.Name}   ·   {song.TimeSignature}, {song.Tempo} bpm   ·   {bars} bars in {song.Sections.Count} section{(song.Sections.Count == 1 ? "" : "s")}",
                r.ChordCount == 0
                    ? "No chords found."
                    : $"{r.ChordCount} chords found{(r.UnsureCount > 0 ? $", {r.UnsureCount} marked “?” because they could be something else" : "")}.",
                "Imported: " + (parts.Count == 0 ? "nothing" : string.Join(", ", parts.Select(p =>
                {
                    // Extra parts are listed under their track name rather than their slot.
                    if (!Parts.IsExtra(p)) return p.ToString();
                    // Its own name from the file, not the slot it took.
                    var c = clips.First(c => c.Part == p);
                    return Parts.TrackName(c.Name);
                })))
                  + "   ·   Generated by DorraTra: " + (generated.Count == 0 ? "nothing" : string.Join(", ", generated)),
                $"Style for generated parts: {style.Genre} · {style.Name}{(r.StyleFromDrums ? " (closest to your drums)" : "")}   ·   Feel: "
                  + (song.TimeSignature == "6/8" ? "6/8 lilt" : swing >= 0.5 ? "swung" : swing > 0.15 ? "lightly swung" : "straight")
                  + (song.Swing is not null && parts.Contains(Part.Drums) ? " (from your drums)" : ""),
            };
            // Each importer warning gets a line of its own after the summary lines.
            lines.AddRange(r.Warnings.Select(w => "⚠ " + w));

            _summary.Text = string.Join("\n", lines);
            _chordsPreview.Text = string.Join("\n", song.Sections.Select(s =>
                $"{s.Name}{(s.Repeats > 1 ? $" ×{s.Repeats}" : "")} ({EnergyLevel.Name(s.Energy).ToLowerInvariant()}):  {s.Chords.Replace("\n", " ")}"));
            // Re-enables Import after an earlier failed attempt.
            _importButton.IsEnabled = true;
        }
        catch (Exception ex)
        {
            // Any exception from the build or the summary clears Result, shows its message and
            // disables Import.
            Result = null;
            _summary.Text = "⚠ " + ex.Message;
            _chordsPreview.Text = "";
            _importButton.IsEnabled = false;
        }
    }
}
