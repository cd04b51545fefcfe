/*
 * Builds a modal dialog that learns a style from the song's parts, shows a text preview of each
 * energy level's one-bar patterns and saves the result as a user style. The constructor lays out
 * the name box, one checkbox per learnable part, the preview card and the buttons, then calls
 * Learn once so the preview is filled before the window appears. Each checkbox click calls Learn
 * again, which rebuilds a throwaway style under a preview id. Save learns the style again under
 * the final name and id, writes and registers it, and closes the dialog with a true result.
 */
using System.Windows;
using System.Windows.Controls;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Import;
using DorraTra.Core.Model;
using Style = DorraTra.Core.Arrangement.Style;

namespace DorraTra.App;

/// <summary>Learns a user style from the parts of the loaded song, previews it and saves it under a name.</summary>
public sealed class MakeStyleWindow : Window
{
    private readonly Song _song;
    private readonly ArrangementResult _arr;
    private readonly TextBox _name;
    private readonly Dictionary<Part, CheckBox> _parts = new();
    private readonly TextBlock _preview = new() { FontFamily = new System.Windows.Media.FontFamily("Cascadia Mono, Consolas"), FontSize = 12, TextWrapping = TextWrapping.NoWrap },
                               _summary = new() { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 6) };
    private readonly CheckBox _useNow = new() { Content = "Use it for this song now", MinWidth = 0, Margin = new Thickness(0, 10, 0, 0) };
    private readonly Button _save;
    /// <summary>
    /// The style from the last preview run. It is null when no part is ticked or learning threw,
    /// and Save then does nothing.
    /// </summary>
    private Style? _learned;

    /// <summary>
    /// Set only after the style has been both saved and registered. It stays null on cancel or on a
    /// failed save.
    /// </summary>
    public Style? Saved { get; private set; }
    public bool UseNow => _useNow.IsChecked == true;

    public MakeStyleWindow(Song song, ArrangementResult arr)
    {
        _song = song; _arr = arr;
        Title = "Make a style from this song";
        Width = 720; Height = 640; MinWidth = 560; MinHeight = 480;
        WindowStartupLocation = WindowStartupLocation.CenterOwner; ShowInTaskbar = false;

        var root = new DockPanel { Margin = new Thickness(18) };
        var top = new StackPanel();
        DockPanel.SetDock(top, Dock.Top);
        top.Children.Add(new TextBlock
        {
            Text = "DorraTra listens to what this song plays (imported or generated) and turns each part into a one-bar pattern for every energy level (Soft, Normal, Big, Max). The style then works on any song in " + song.TimeSignature + ", in Genre ▸ My styles.",
            TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 12),
        });
        top.Children.Add(new TextBlock { Text = "Name", FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 0, 0, 4) });
        // A blank title or the title "Untitled" gives "My groove". Otherwise " groove" is added to
        // the trimmed title.
        _name = new TextBox { Text = string.IsNullOrWhiteSpace(song.Title) || song.Title == "Untitled" ? "My groove" : song.Title.Trim() + " groove",
                              FontSize = 14, Padding = new Thickness(6, 3, 6, 3) };
        top.Children.Add(_name);
        top.Children.Add(new TextBlock { Text = "Learn these parts (the others come from the song's current style)", FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 12, 0, 4) });
        var partRow = new WrapPanel();
        foreach (var part in StyleLearner.Learnable)
        {
            // A part counts as heard when some section holds a clip for it and the song does not
            // list it in GenerateOver. Only the label changes, since every box starts ticked.
            var heard = song.Sections.Any(s => s.Clips.Any(c => c.Part == part)) && !song.GenerateOver.Contains(part);
            var cb = new CheckBox { Content = heard ? $"{part} (imported)" : part.ToString(), IsChecked = true, MinWidth = 0, Margin = new Thickness(0, 0, 18, 0) };
            // Each tick or untick relearns at once, so the preview and the Save button always
            // match the current selection.
            cb.Click += (_, _) => Learn();
            _parts[part] = cb;
            partRow.Children.Add(cb);
        }
        top.Children.Add(partRow);
        root.Children.Add(top);

        var bottom = new StackPanel { Margin = new Thickness(0, 12, 0, 0) };
        DockPanel.SetDock(bottom, Dock.Bottom);
        bottom.Children.Add(_useNow);
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = System.Windows.HorizontalAlignment.Right, Margin = new Thickness(0, 10, 0, 0) };
        _save = new Button { Content = "Save style", Width = 120, IsDefault = true, Margin = new Thickness(0, 0, 8, 0) };
        _save.SetResourceReference(StyleProperty, "AccentButtonStyle");
        _save.Click += (_, _) => Save();
        buttons.Children.Add(_save);
        buttons.Children.Add(new Button { Content = "Cancel", Width = 90, IsCancel = true });
        bottom.Children.Add(buttons);
        root.Children.Add(bottom);

        var card = new Border
        {
            Margin = new Thickness(0, 14, 0, 0), Padding = new Thickness(12, 10, 12, 10), CornerRadius = new CornerRadius(6),
            Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(24, 128, 128, 128)),
        };
        var inner = new DockPanel();
        var head = new TextBlock { Text = "What it learned", FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 0, 0, 4) };
        DockPanel.SetDock(head, Dock.Top);
        DockPanel.SetDock(_summary, Dock.Top);
        inner.Children.Add(head); inner.Children.Add(_summary);
        inner.Children.Add(new ScrollViewer { Content = _preview, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
        card.Child = inner;
        root.Children.Add(card);
        Content = root;

        Loaded += (_, _) => { _name.Focus(); _name.SelectAll(); };
        // This must run after _save is created, because Learn enables or disables that button.
        Learn();
    }

    private void Learn()
    {
        var chosen = _parts.Where(kv => kv.Value.IsChecked == true).Select(kv => kv.Key).ToList();
        // With nothing ticked there is nothing to learn, so saving is blocked and the preview is
        // cleared.
        if (chosen.Count == 0) { _learned = null; _save.IsEnabled = false; _summary.Text = "Tick at least one part to learn."; _preview.Text = ""; return; }
        try
        {
            // The id and name here are placeholders for the preview only. Save calls Learn again
            // with the real ones.
            _learned = StyleLearner.Learn(_song, _arr, "user-preview", "preview", chosen);
            _save.IsEnabled = true;
            // Only sections with chords are counted as played. Their energy values are
            // deduplicated and sorted to list the levels that were heard.
            var played = _song.Sections.Where(s => !string.IsNullOrWhiteSpace(s.Chords)).Select(s => s.Energy).Distinct().Order().ToList();
            string[] levelNames = ["", "Soft", "Normal", "Max"];
            // Swing of 0.5 or more reads as swung, above 0.15 as lightly swung, and anything lower
            // as straight. For example, 0.3 reads as lightly swung.
            _summary.Text = $"{_learned.TimeSignature}, {_learned.DefaultTempo} bpm, "
                + (_learned.Swing >= 0.5 ? "swung" : _learned.Swing > 0.15 ? "lightly swung" : "straight")
                + ". Heard at: " + string.Join(", ", played.Select(EnergyLevel.Name))
                + (played.Select(EnergyLevel.StyleLevel).Distinct().Count() < 3 ? " (the other levels copy the nearest one)." : ".");
            var lines = new List<string>();
            foreach (var level in (int[])[1, 2, 3])
            {
                // A level that holds the same object as the level below it is a copy, so it is
                // left out of the preview. Only neighbouring levels are compared.
                if (level > 1 && ReferenceEquals(_learned.Energy[level], _learned.Energy[level - 1])) continue;
                var v = _learned.Energy[level];
                lines.Add("── " + levelNames[level] + " ──");
                // Drums are listed in note-number order. Numbers with no label show as "Drum n".
                foreach (var (d, pat) in v.Drums.OrderBy(kv => kv.Key))
                    lines.Add($"{DrumNames.GetValueOrDefault(d, $"Drum {d}"),-11} {Spaced(pat)}");
                lines.Add($"{"Bass",-11} {Spaced(v.Bass)}");
                lines.Add($"{"Keys",-11} {Spaced(v.Keys)}");
                lines.Add($"{"Pad",-11} {Spaced(v.Pad)}");
                lines.Add("");
            }
            lines.Add("Bass: R root  3 third  5 fifth  7 seventh  8 octave  A approach note   Keys/Pad: X x o chord (loud…soft)  1-4 single notes  - hold");
            _preview.Text = string.Join("\n", lines);
        }
        catch (Exception ex)
        {
            _learned = null; _save.IsEnabled = false;
            _summary.Text = "⚠ " + ex.Message;
            _preview.Text = "";
        }
    }

    /// <summary>
    /// Labels for General MIDI percussion note numbers. Several numbers share one label, such as 35
    /// and 36 for Kick.
    /// </summary>
    private static readonly Dictionary<int, string> DrumNames = new()
    {
        [35] = "Kick", [36] = "Kick", [37] = "Side stick", [38] = "Snare", [39] = "Clap", [40] = "Snare", [41] = "Low tom", [42] = "Closed hat", [43] = "Low tom",
        [44] = "Pedal hat", [45] = "Low tom", [46] = "Open hat", [47] = "Mid tom", [48] = "High tom", [49] = "Crash", [50] = "High tom", [51] = "Ride",
        [53] = "Ride bell", [54] = "Tambourine", [56] = "Cowbell", [57] = "Crash 2", [69] = "Cabasa", [70] = "Shaker", [75] = "Claves",
    };

    /// <summary>One step per character, whitespace removed, grouped in fours (sixes in 6/8).</summary>
    private string Spaced(string pattern)
    {
        var clean = new string(pattern.Where(c => !char.IsWhiteSpace(c)).ToArray());
        // Patterns are grouped by six in 6/8 and by four in every other meter. This reads
        // _learned, which Learn sets before it calls this method.
        int per = _learned?.TimeSignature == "6/8" ? 6 : 4;
        // Rounds the group count up, so a trailing partial group is kept. For example,
        // "x..xx.x..x" has 10 steps, giving (10+3)/4 = 3 groups: "x..x x.x. .x". An empty pattern
        // gives an empty string.
        return string.Join(" ", Enumerable.Range(0, (clean.Length + per - 1) / per).Select(i => clean.Substring(i * per, Math.Min(per, clean.Length - i * per))));
    }

    private void Save()
    {
        if (_learned is null) return;
        var name = _name.Text.Trim();
        // A blank name returns focus to the name box and saves nothing.
        if (name.Length == 0) { _name.Focus(); return; }
        // Names match without regard to case, but only within the same time signature. The same
        // name in another meter counts as a separate style.
        var existing = UserStyles.All.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase) && s.TimeSignature == _learned.TimeSignature);
        if (existing is not null && MessageBox.Show(this, "You already have a style called “" + name + "”. Replace it?", "DorraTra", MessageBoxButton.OKCancel) != MessageBoxResult.OK) return;
        var chosen = _parts.Where(kv => kv.Value.IsChecked == true).Select(kv => kv.Key).ToList();
        // Reusing the existing style's id makes this save replace that style. When there is no
        // match, a new id is made from the name.
        var learned = StyleLearner.Learn(_song, _arr, existing?.Id ?? UserStyles.NewId(name), name, chosen);
        try
        {
            UserStyles.Save(learned);
            // Registering comes after writing, so a failed write leaves the style unregistered.
            // Saved stays null and the dialog stays open.
            UserStyles.Register(learned);
            Saved = learned;
            // A true dialog result closes the modal window and tells the caller a style was saved.
            DialogResult = true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "Couldn't save the style:\n" + ex.Message, "DorraTra", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
