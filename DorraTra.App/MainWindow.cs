/*
 * The window holds one Song, shows it in WPF controls, and after each edit builds a fresh
 * ArrangementResult that the mixer, the player and the exporters read. Control handlers go through
 * Edit or EditSection, which do nothing while _loading is set, so filling the controls from the
 * song never writes back into it or arranges half-filled state. The mixer calls back through the
 * IMixerHost members for lane state, pattern and instrument choices, structure edits and seeking,
 * and each of those edits ends by arranging again. A 40 ms timer moves the playhead and relabels
 * the play button, and closing the window stops the timer and disposes the player.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Import;
using DorraTra.Core.Midi;
using DorraTra.Core.Model;
using DorraTra.Core.Theory;
using Style = DorraTra.Core.Arrangement.Style;

namespace DorraTra.App;

/// <summary>
/// The song being made: its settings and sections, chord help, the transport, import and export,
/// and the mixer with the arrangement's timeline. Every edit arranges the song again.
/// </summary>
public sealed class MainWindow : Window, IMixerHost
{
    /// <summary>
    /// The song being edited; an import replaces it whole, and LoadSong then refills every control
    /// from it.
    /// </summary>
    private Song _song = NewSong();
    /// <summary>
    /// Where playback starts when the player is stopped; stopping stores the player's tick here,
    /// Seek sets it, and an import resets it to 0.
    /// </summary>
    private long _cursor;
    /// <summary>
    /// True while code fills the controls; Edit, EditSection and ShowSection return at once, so
    /// selection and text events raised by filling are not taken as user edits.
    /// </summary>
    private bool _loading;

    private readonly Mixer _mixer;
    private readonly TextBox _title = new() { Width = 200 }, _tempo = new() { Width = 50 };
    private readonly TextBox _chords = new() { AcceptsReturn = true, Height = 90, FontFamily = new("Cascadia Mono, Consolas"), TextWrapping = TextWrapping.Wrap };
    private readonly ComboBox _meter = new() { ItemsSource = Options.TimeSignatures, Width = 60 };
    private readonly ComboBox _genre = new() { Width = 150 }, _variation = new() { Width = 220, DisplayMemberPath = nameof(StyleOption.Label), SelectedValuePath = nameof(StyleOption.Value) };
    private readonly ComboBox _device = new() { Width = 240 };
    private readonly ListBox _sections = new() { Height = 160 };
    private readonly ComboBox _sectionName = new() { ItemsSource = Options.SectionNames, IsEditable = true, Width = 140 };
    /// <summary>
    /// These two combos hold Option items whose Value the section handlers cast to int.
    /// </summary>
    private readonly ComboBox _energy = Choice(Options.Energies), _repeats = Choice(Options.Repeats);
    private readonly ComboBox _sectionStyle = new() { ItemsSource = Options.SectionStyles, DisplayMemberPath = nameof(StyleOption.Label), SelectedValuePath = nameof(StyleOption.Value), Width = 260 };
    private readonly StackPanel _palette = new();
    private readonly WrapPanel _suggestions = new();
    private readonly TextBlock _key = new() { FontWeight = FontWeights.SemiBold }, _status = new() { TextWrapping = TextWrapping.Wrap, Opacity = 0.8 };
    private readonly TextBlock _errors = new() { TextWrapping = TextWrapping.Wrap, Foreground = System.Windows.Media.Brushes.Firebrick };
    private readonly TextBlock _unsure = new() { TextWrapping = TextWrapping.Wrap, Opacity = 0.8 };
    private readonly Button _play = new() { Content = "▶ Play", Width = 80 };
    private readonly CheckBox _loop = new() { Content = "Loop", VerticalAlignment = VerticalAlignment.Center, Margin = new(6, 0, 6, 0) };
    /// <summary>
    /// Export progress arrives as a fraction, so the bar runs from 0 to 1 and shows only during a
    /// WAV render.
    /// </summary>
    private readonly ProgressBar _progress = new() { Width = 120, Height = 12, Maximum = 1, Visibility = Visibility.Collapsed };

    /// <summary>
    /// Null until the first Rearrange, which the constructor reaches through LoadSong and
    /// ShowSections; transport, export and structure members do nothing while it is null.
    /// </summary>
    public ArrangementResult? Arrangement { get; private set; }
    public Player Player { get; } = new();
    /// <summary>
    /// The live tick while playing, else the stored cursor, so the playhead stays put after
    /// stopping.
    /// </summary>
    public long CursorTick => Player.IsPlaying ? Player.CurrentTick : _cursor;

    public MainWindow()
    {
        Title = "DorraTra";
        Width = 1280; Height = 860;
        // The mixer gets this window as its host; a drop on its timeline goes to FileDropped.
        _mixer = new Mixer(this);
        _mixer.Timeline.FileDropped += FileDropped;
        _sectionStyle.GroupStyle.Add(GroupStyle.Default);
        // User styles are reloaded before LoadSong shows the song's style, so a saved style can be
        // listed and selected.
        Options.RefreshUserStyles();

        // The song.
        var songRow = Row(Label("Title"), _title, Label("Tempo"), _tempo, Label("Time"), _meter, Label("Style"), _genre, _variation);
        // Raised on every keystroke, so each letter arranges the song again.
        _title.TextChanged += (_, _) => Edit(() => _song.Title = _title.Text);
        // Tempo is read only when the box loses focus; a number is clamped, so 300 becomes 240 and
        // 20 becomes 40, and text that is not a number leaves the tempo unchanged.
        _tempo.LostFocus += (_, _) => Edit(() => _song.Tempo = int.TryParse(_tempo.Text, out var bpm) ? Math.Clamp(bpm, 40, 240) : _song.Tempo);
        // SetMeter may change the style and tempo too, and refills the style lists.
        _meter.SelectionChanged += (_, _) => Edit(() => SetMeter((string)_meter.SelectedItem));
        _genre.SelectionChanged += (_, _) => Edit(() =>
        {
            // Selecting the first variation raises the variation handler below, which runs as its
            // own Edit and sets the song's style from it.
            _variation.ItemsSource = Options.VariationsOf((string)_genre.SelectedItem, _song.TimeSignature);
            _variation.SelectedIndex = 0;
        });
        _variation.SelectionChanged += (_, _) => Edit(() =>
        {
            // A null value, seen while the list is swapped, or the style already chosen leaves the
            // song alone, so re-selecting a style does not reset a tempo the user typed.
            if (_variation.SelectedValue is not string id || id == _song.StyleId) return;
            _song.StyleId = id;
            // Choosing a style takes its default tempo and shows it in the tempo box.
            _song.Tempo = BuiltInStyles.Get(id).DefaultTempo;
            _tempo.Text = _song.Tempo.ToString();
        });
        // Kept outside Edit so the tooltip follows the selection even while controls are being
        // filled.
        _variation.SelectionChanged += (_, _) => _variation.ToolTip = (_variation.SelectedItem as StyleOption)?.Description;

        // The transport, the device, import and export.
        _play.Click += (_, _) => TogglePlay();
        _device.ItemsSource = Player.DeviceNames();
        _device.SelectedItem = Player.DefaultDeviceName;
        // Changing the output device starts that device up again and reports the result.
        _device.SelectionChanged += (_, _) =>
        {
            Player.SetDevice(_device.SelectedItem as string);
            Warmup();
        };
        var transport = Row(_play, _loop, Label("Output"), _device,
            Action("Import MIDI…", () => { if (Ask(new Microsoft.Win32.OpenFileDialog { Filter = "MIDI files|*.mid;*.midi" }) is { } path) ImportFrom(path); }),
            Action("Make a style…", MakeStyle),
            Action("Export MIDI…", ExportMidi),
            Action("Export WAV…", ExportWav),
            _progress);

        // The sections and the one being edited.
        _sections.SelectionChanged += (_, _) => ShowSection();
        // The editable combo's inner text box raises the routed TextChanged event, so typing a
        // name and picking one from the list both reach the section.
        _sectionName.AddHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, new TextChangedEventHandler((_, _) =>
            EditSection(s => s.Name = _sectionName.Text)));
        _chords.TextChanged += (_, _) => EditSection(s => s.Chords = _chords.Text);
        // ShowSection clears the selection when there is no section; a null value then keeps the
        // section's current energy instead of failing the cast.
        _energy.SelectionChanged += (_, _) => EditSection(s => s.Energy = (int)(_energy.SelectedValue ?? s.Energy));
        _repeats.SelectionChanged += (_, _) => EditSection(s => s.Repeats = (int)(_repeats.SelectedValue ?? s.Repeats));
        _sectionStyle.SelectionChanged += (_, _) => EditSection(s => s.StyleId = _sectionStyle.SelectedValue as string ?? s.StyleId);
        _sectionStyle.SelectionChanged += (_, _) => _sectionStyle.ToolTip = (_sectionStyle.SelectedItem as StyleOption)?.Description;
        var sectionPanel = new StackPanel { Width = 380, Margin = new(0, 0, 12, 0) };
        sectionPanel.Children.Add(Row(Label("Sections"), Action("Add", AddSection), Action("Remove", RemoveSection)));
        sectionPanel.Children.Add(_sections);
        sectionPanel.Children.Add(Row(Label("Name"), _sectionName, Label("Repeats"), _repeats));
        sectionPanel.Children.Add(Row(Label("Energy"), _energy, Label("Style"), _sectionStyle));
        sectionPanel.Children.Add(Label("Chords (bars between |, chords of a bar by spaces)"));
        sectionPanel.Children.Add(_chords);
        sectionPanel.Children.Add(_unsure);
        sectionPanel.Children.Add(_errors);

        var help = new StackPanel();
        help.Children.Add(_key);
        help.Children.Add(Label("Next, usually:"));
        help.Children.Add(_suggestions);
        help.Children.Add(_palette);

        var editor = new DockPanel { Margin = new(0, 8, 0, 8) };
        DockPanel.SetDock(sectionPanel, Dock.Left);
        editor.Children.Add(sectionPanel);
        editor.Children.Add(new ScrollViewer { Content = help, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, MaxHeight = 360 });

        var top = new StackPanel { Margin = new(12) };
        top.Children.Add(songRow);
        top.Children.Add(transport);
        top.Children.Add(_status);
        top.Children.Add(editor);
        var root = new DockPanel();
        DockPanel.SetDock(top, Dock.Top);
        root.Children.Add(top);
        root.Children.Add(new ScrollViewer { Content = _mixer, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
        Content = root;

        // At 40 ms the playhead and the Play or Stop label update about 25 times a second.
        var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(40) };
        timer.Tick += (_, _) =>
        {
            _mixer.UpdatePlayhead();
            _play.Content = Player.IsPlaying ? "■ Stop" : "▶ Play";
        };
        timer.Start();
        // Disposing the player on close releases the output device; the timer is stopped first so
        // it cannot reach a disposed player.
        Closed += (_, _) => { timer.Stop(); Player.Dispose(); };

        LoadSong();
        Warmup();
    }

    private static Song NewSong()
    {
        // A new song uses the first 4/4 style, its default tempo and a single Verse section.
        var style = BuiltInStyles.DefaultFor(Meter.FourFour.Id);
        return new Song { Title = "Untitled", StyleId = style.Id, Tempo = style.DefaultTempo, Sections = [new Section { Name = "Verse" }] };
    }

    /// <summary>
    /// Parsed from the song's time signature on each use, so it follows SetMeter at once.
    /// </summary>
    private Meter Meter => Meter.Parse(_song.TimeSignature);
    /// <summary>
    /// Null with no selection, or when the index no longer fits the section list.
    /// </summary>
    private Section? Current => _sections.SelectedIndex >= 0 && _sections.SelectedIndex < _song.Sections.Count ? _song.Sections[_sections.SelectedIndex] : null;

    // ---- the song ----

    /// <summary>Shows the whole song in the controls, then arranges it.</summary>
    private void LoadSong()
    {
        // The flag covers the title, tempo and meter boxes, whose handlers would otherwise write
        // back or arrange.
        _loading = true;
        _title.Text = _song.Title;
        _tempo.Text = _song.Tempo.ToString();
        _meter.SelectedItem = _song.TimeSignature;
        ShowStyle();
        // Cleared before ShowSections, which sets and clears the flag itself and then shows the
        // section and arranges.
        _loading = false;
        ShowSections(0);
    }

    /// <summary>Shows the song's style (its genre, then the genre's styles in its time) without raising edits.</summary>
    private void ShowStyle()
    {
        // The caller's flag is saved and restored, so the call works both inside LoadSong, where
        // the flag is already set, and from SetMeter or MakeStyle, where it is not.
        var loading = _loading;
        _loading = true;
        // Section styles are filtered to the new time before the song style's genre and variations
        // are selected.
        Options.FilterSectionStyles(_song.TimeSignature);
        var style = BuiltInStyles.Get(_song.StyleId);
        _genre.ItemsSource = BuiltInStyles.Genres(_song.TimeSignature);
        _genre.SelectedItem = style.Genre;
        _variation.ItemsSource = Options.VariationsOf(style.Genre, _song.TimeSignature);
        _variation.SelectedValue = style.Id;
        _loading = loading;
    }

    /// <summary>A new time signature: the styles and fills that fit it, a song style in it, and no part style of another.</summary>
    private void SetMeter(string meter)
    {
        _song.TimeSignature = meter;
        // ToList copies the pairs, since removing from the dictionary while enumerating it would
        // throw; part styles in another time are dropped.
        foreach (var (part, id) in _song.PartStyles.ToList())
            if (BuiltInStyles.Get(id).TimeSignature != meter) _song.PartStyles.Remove(part);
        // A song style in another time is replaced by that time's default style and tempo.
        if (BuiltInStyles.Get(_song.StyleId).TimeSignature != meter)
        {
            var style = BuiltInStyles.DefaultFor(meter);
            _song.StyleId = style.Id;
            _song.Tempo = style.DefaultTempo;
            _tempo.Text = _song.Tempo.ToString();
        }
        ShowStyle();
    }

    /// <summary>Applies an edit made in the controls (not while they are being filled) and arranges again.</summary>
    private void Edit(Action change)
    {
        // While controls are filled the change is dropped entirely, not only the rearranging.
        if (_loading) return;
        change();
        Rearrange();
    }

    private void Rearrange()
    {
        // Arranges the whole song with the chord parser and style lookup, lists any errors one per
        // line, and refreshes the mixer from the result.
        Arrangement = new Arranger(ChordParser.Parse, BuiltInStyles.Get).Arrange(_song);
        _errors.Text = string.Join("\n", Arrangement.Errors);
        _mixer.Refresh();
    }

    // ---- the sections ----

    private void ShowSections(int select)
    {
        _loading = true;
        // The list items are rebuilt from the sections; the flag stops the selection change from
        // showing a section midway.
        _sections.ItemsSource = _song.Sections.Select(s => new ListBoxItem { Content = Describe(s) }).ToList();
        // Clamped into the list: asking for 3 with two sections selects 1, and with no sections
        // selects -1.
        _sections.SelectedIndex = Math.Clamp(select, -1, _song.Sections.Count - 1);
        _loading = false;
        // ShowSection is called here, after the flag is cleared, because the SelectionChanged
        // raised above returned early.
        ShowSection();
        Rearrange();
    }

    private void ShowSection()
    {
        // Skips the selection event raised while ShowSections rebuilds the list.
        if (_loading) return;
        var section = Current;
        _loading = true;
        _sectionName.Text = section?.Name ?? "";
        _chords.Text = section?.Chords ?? "";
        // A null section clears the energy, repeats and style selections.
        _energy.SelectedValue = section?.Energy;
        _repeats.SelectedValue = section?.Repeats;
        _sectionStyle.SelectedValue = section?.StyleId;
        _unsure.Text = Unsure(section);
        _loading = false;
        ShowChordHelp();
    }

    private void EditSection(Action<Section> change)
    {
        // Edits are ignored while filling and when no section is selected.
        if (_loading || Current is not { } section) return;
        change(section);
        ((ListBoxItem)_sections.SelectedItem).Content = Describe(section);
        ShowChordHelp();
        Rearrange();
    }

    /// <summary>
    /// For example a Chorus with Repeats 2 and energy 3 of 8 bars reads "Chorus ×2 (Big) — 8 bars";
    /// the ×n appears only above one repeat.
    /// </summary>
    private static string Describe(Section s) =>
        $"{s.Name}{(s.Repeats > 1 ? $" ×{s.Repeats}" : "")} ({EnergyLevel.Name(s.Energy)}) — {SectionEdit.Bars(s)} bars";

    /// <summary>The chords the import was unsure of, by bar (counted from 1).</summary>
    private static string Unsure(Section? s) =>
        SectionEdit.Marks(s?.Unsure, 1).Select(m => $"bar {m.Bar}: {m.Rest[(m.Rest.IndexOf(':') + 1)..]}?")
            .ToList() is { Count: > 0 } marks ? "Unsure: " + string.Join(", ", marks) : "";

    private void AddSection()
    {
        // The new section goes after the selected one; with no selection the index is 0 and it
        // goes first, and the clamp keeps it inside the list.
        var at = _sections.SelectedIndex + 1;
        _song.Sections.Insert(Math.Clamp(at, 0, _song.Sections.Count), new Section { Name = "Verse" });
        ShowSections(at);
    }

    private void RemoveSection()
    {
        // The last remaining section can't be removed.
        if (Current is not { } section || _song.Sections.Count == 1) return;
        var at = _sections.SelectedIndex;
        _song.Sections.Remove(section);
        // The same position stays selected, or the new last section when the removed one was last.
        ShowSections(Math.Min(at, _song.Sections.Count - 1));
    }

    // ---- chord help ----

    private void ShowChordHelp()
    {
        // Every bar's symbols of the current sheet are parsed; symbols that fail to parse and
        // no-chord marks are dropped before guessing the key.
        var played = ChordSheetEditor.ReadBars(Current?.Chords).SelectMany(bar => bar)
            .Select(symbol => ChordParser.TryParse(symbol, out var chord) ? chord : null)
            .OfType<Chord>().Where(c => !c.IsNoChord).ToList();
        var key = ChordSuggester.GuessKey(played);
        _key.Text = "Key: " + KeyChords.KeyName(key, false);
        _suggestions.Children.Clear();
        // Suggestions and the key's chord palette are rebuilt from scratch after each chord edit.
        foreach (var s in ChordSuggester.Suggest(played))
            _suggestions.Children.Add(ChordButton(s.Symbol, s.Reason));
        _palette.Children.Clear();
        foreach (var group in KeyChords.For(key, false))
        {
            _palette.Children.Add(Label(group.Title));
            var chords = new WrapPanel();
            foreach (var c in group.Chords)
                chords.Children.Add(ChordButton(c.Symbol, $"{c.Numeral} · {c.Hint}"));
            _palette.Children.Add(chords);
        }
    }

    /// <summary>A chord to click onto the end of the sheet; held down, it sounds.</summary>
    private Button ChordButton(string symbol, string hint)
    {
        var button = new Button { Content = symbol, ToolTip = hint, MinWidth = 52, Margin = new(0, 0, 4, 4) };
        // Pressing sounds the chord and releasing stops it; the Click below still appends it.
        button.PreviewMouseLeftButtonDown += (_, _) => Audition(symbol);
        button.PreviewMouseLeftButtonUp += (_, _) => Player.StopAudition();
        button.Click += (_, _) =>
        {
            if (Current is not { } section) return;
            // Setting the text raises TextChanged, which stores the sheet through EditSection and
            // arranges again.
            _chords.Text = ChordSheetEditor.AppendBar(section.Chords, symbol);
        };
        return button;
    }

    private void Audition(string symbol)
    {
        var chord = ChordParser.Parse(symbol);
        var style = BuiltInStyles.Get(_song.StyleId);
        // The bass note is 36 plus the chord's bass pitch class, so a pitch class of 9 gives note
        // 45; the song style's keys and bass sounds are used.
        Player.Audition(new Voicer().Voice(chord), 36 + chord.BassPitchClass, style.KeysProgram, style.BassProgram);
    }

    // ---- transport ----

    public void TogglePlay()
    {
        if (Player.IsPlaying)
        {
            // The stop position is kept so the next Play resumes from there.
            _cursor = Player.CurrentTick;
            Player.Stop();
        }
        else if (Arrangement is { } arrangement)
        {
            Play(arrangement, _cursor);
        }
    }

    public void Seek(long tick)
    {
        _cursor = tick;
        // While playing, a seek restarts playback at the new tick; while stopped it only moves the
        // cursor.
        if (Player.IsPlaying && Arrangement is { } arrangement) Play(arrangement, tick);
        _mixer.UpdatePlayhead();
    }

    private void Play(ArrangementResult arrangement, long from)
    {
        // A failure to start shows in the status line instead of escaping the click handler.
        try { Player.Play(arrangement, _song.Title, _loop.IsChecked == true, from); }
        catch (Exception ex) { _status.Text = "Can't play: " + ex.Message; }
    }

    public void MixChanged() => Player.ApplyMix();

    /// <summary>Starts the output device off the UI thread and says how it went.</summary>
    private void Warmup()
    {
        _status.Text = "Starting the sound…";
        // The device starts on a worker thread; the continuation runs whether or not Warmup threw,
        // and Dispatcher.Invoke writes the outcome on the UI thread.
        Task.Run(Player.Warmup).ContinueWith(_ => Dispatcher.Invoke(() =>
            _status.Text = Player.WarmupError is { } error ? "Sound: " + error : "Sound: " + Player.ActiveDescription));
    }

    // ---- import, styles, export ----

    private void ImportFrom(string path)
    {
        if (ReadMidi(path) is not { } midi) return;
        // The dialog gets a callback so it can preview single tracks through this window's player.
        var window = new ImportWindow(midi, _song.StyleId, Path.GetFileNameWithoutExtension(path), track => Preview(midi, track)) { Owner = this };
        if (window.ShowDialog() != true || window.Result is not { } result) return;
        // Playback stops and per-part volumes are cleared before the imported song replaces the
        // current one.
        Player.Stop();
        Player.Mix.Volumes.Clear();
        _song = result.Song;
        _cursor = 0;
        LoadSong();
    }

    /// <summary>The file read, or null when it can't be, with the reason shown.</summary>
    private ImportedMidi? ReadMidi(string path)
    {
        // Any read failure becomes a warning and a null result, so callers only check for null.
        try { return MidiReader.Read(path); }
        catch (Exception ex) { Warn("Couldn't read that file:\n" + ex.Message); return null; }
    }

    /// <summary>Plays one imported track alone, over and over; null stops it.</summary>
    private void Preview(ImportedMidi midi, ImportedTrack? track)
    {
        // Stopping first means a null or empty track simply ends the preview.
        Player.Stop();
        if (track is null || track.Notes.Count == 0) return;
        // Channel 9, the tenth MIDI channel, plays as drums; other tracks take the part of their
        // role, or keys when the role maps to none.
        var part = track.Channel == 9 ? Part.Drums : SongImporter.PartFor(track.Role) ?? Part.Keys;
        var meter = SongImporter.MeterFor(midi, out _);
        var notes = track.Notes.Select(n => new NoteEvent(part, n.Note, n.Velocity, n.Start, n.Length)).ToList();
        // A one-off arrangement of just this track, ending where its last note ends, played in a
        // loop without the song's mix.
        var preview = new ArrangementResult(notes, [new ProgramChange(part, track.Program, 0)], [],
            notes.Max(n => n.StartTick + n.LengthTicks), (int)midi.QuarterBpm, [], meter, midi.QuarterBpm);
        try { Player.Play(preview, track.Name, loop: true, useMix: false); }
        catch (Exception ex) { _status.Text = "Can't play: " + ex.Message; }
    }

    private void MakeStyle()
    {
        // A style is made from the current arrangement, so nothing happens before one exists.
        if (Arrangement is not { } arrangement) return;
        var window = new MakeStyleWindow(_song, arrangement) { Owner = this };
        if (window.ShowDialog() != true) return;
        Options.RefreshUserStyles();
        // The song switches to the saved style only when the dialog asked to use it now.
        if (window.UseNow && window.Saved is { } saved) _song.StyleId = saved.Id;
        ShowStyle();
        Rearrange();
    }

    private void ExportMidi()
    {
        // Exports need an arrangement and a chosen path; the file is built with the player's
        // current mix.
        if (Arrangement is not { } arrangement || Ask(new Microsoft.Win32.SaveFileDialog { Filter = "MIDI file|*.mid", FileName = _song.Title + ".mid" }) is not { } path) return;
        try { MidiWriter.Build(arrangement, _song.Title, Player.Mix).Write(path, overwriteFile: true); }
        catch (Exception ex) { Warn("Couldn't save the MIDI file:\n" + ex.Message); }
    }

    /// <summary>
    /// Async void is used for a click handler, so every exception is caught inside and shown as a
    /// warning.
    /// </summary>
    private async void ExportWav()
    {
        if (Arrangement is not { } arrangement || Ask(new Microsoft.Win32.SaveFileDialog { Filter = "WAV audio|*.wav", FileName = _song.Title + ".wav" }) is not { } path) return;
        // Progress is created on the UI thread, so the render's reports update the bar there.
        var progress = new Progress<double>(p => _progress.Value = p);
        _progress.Visibility = Visibility.Visible;
        try { await Task.Run(() => WavRenderer.Render(arrangement, path, progress, default, Player.Mix)); }
        catch (Exception ex) { Warn("Couldn't render the WAV file:\n" + ex.Message); }
        finally { _progress.Visibility = Visibility.Collapsed; }
    }

    private void FileDropped(string path, Part? lane, int bar)
    {
        // A drop outside any lane imports the whole file as a new song.
        if (lane is not { } part)
        {
            ImportFrom(path);
            return;
        }
        if (Arrangement is not { } arrangement || ReadMidi(path) is not { } midi) return;
        var role = SongImporter.RoleFor(part);
        // The first track with notes whose role matches the lane is preferred, else the first
        // track with any notes.
        var track = midi.Tracks.FirstOrDefault(t => t.Notes.Count > 0 && t.Role == role) ?? midi.Tracks.FirstOrDefault(t => t.Notes.Count > 0);
        if (track is null) { Warn("That file has no notes."); return; }
        var past = SongImporter.PlaceInLane(_song, arrangement, track, part, bar, midi.FileName);
        // The bar is counted from 0, so it is shown plus one.
        _status.Text = past > 0 ? $"{past} notes of “{track.Name}” fall past the end of the song." : $"“{track.Name}” placed in {part} from bar {bar + 1}.";
        // Rebuilding the section list also arranges again with the placed notes.
        ShowSections(_sections.SelectedIndex);
    }

    // ---- lanes ----

    private Style StyleFor(Part part) =>
        BuiltInStyles.Get(_song.PartStyles.TryGetValue(part, out var id) ? id : _song.StyleId);

    /// <summary>The styles a part may take its pattern from: the song style's genre, in the song's time.</summary>
    private List<Style> Candidates() =>
        [.. BuiltInStyles.InGenre(BuiltInStyles.Get(_song.StyleId).Genre, _song.TimeSignature)];

    public (bool HasStates, bool ViewingState, string Summary, string Candidates) LaneState(Part part)
    {
        // A lane has clips when any section holds a clip of that part.
        var hasClips = _song.Sections.Any(s => s.Clips.Any(c => c.Part == part));
        // The style generates when there are no clips or the part is marked to generate over them;
        // otherwise the clips play.
        var generated = !hasClips || _song.GenerateOver.Contains(part);
        var summary = !generated ? "Playing the clips"
            : Parts.ImportOnly(part) ? "Nothing to play"
            : (hasClips ? "Generated over the clips: " : "Generated: ") + StyleFor(part).Name;
        // The second value is true when the clips are playing; the candidates are one style name
        // per line.
        return (hasClips, !generated, summary, string.Join("\n", Candidates().Select(s => s.Name)));
    }

    public void ToggleSource(Part part)
    {
        // Remove returns false when the part was absent, so the part is toggled in or out.
        if (!_song.GenerateOver.Remove(part)) _song.GenerateOver.Add(part);
        Rearrange();
    }

    public void TryAnother(Part part)
    {
        var candidates = Candidates();
        if (Parts.ImportOnly(part) || candidates.Count == 0) return;
        // A part whose style is not a candidate gets index -1, so it moves to the first candidate.
        var at = candidates.FindIndex(s => s.Id == StyleFor(part).Id);
        // Steps to the next candidate and wraps: with three candidates, index 2 goes to 0.
        _song.PartStyles[part] = candidates[(at + 1) % candidates.Count].Id;
        Rearrange();
    }

    public ContextMenu? PatternMenu(Part part)
    {
        if (Parts.ImportOnly(part)) return null;
        var menu = new ContextMenu();
        // The first entry drops the part's own style, so it follows the song style again.
        menu.Items.Add(MenuItem("The song's style", !_song.PartStyles.ContainsKey(part), () => _song.PartStyles.Remove(part)));
        foreach (var style in Candidates())
            menu.Items.Add(MenuItem(style.Name, _song.PartStyles.GetValueOrDefault(part) == style.Id, () => _song.PartStyles[part] = style.Id));
        return menu;
    }

    /// <summary>
    /// Null means the part has no program of its own.
    /// </summary>
    public int? ChosenInstrument(Part part) => _song.Programs.TryGetValue(part, out var program) ? program : null;

    public void SetInstrument(Part part, int? program)
    {
        // A null program removes the override.
        if (program is { } p) _song.Programs[part] = p;
        else _song.Programs.Remove(part);
        Rearrange();
    }

    // ---- structure ----

    public void MoveBoundary(int bar, int delta)
    {
        // The bar is the first one after the boundary, so it must have a bar before it.
        if (Arrangement is not { Bars: var bars } || bar <= 0 || bar >= bars.Count) return;
        // The sections and passes on both sides of the boundary are passed so the edit can tell
        // which sections meet there.
        SectionEdit.MoveBoundary(_song.Sections, bars[bar - 1].SectionIndex, bars[bar - 1].Pass, bars[bar].SectionIndex, bars[bar].Pass, delta, Meter);
        ShowSections(_sections.SelectedIndex);
    }

    public ContextMenu StructureMenu(int bar)
    {
        var menu = new ContextMenu();
        // An empty menu comes back when there is no arrangement or the bar is outside it.
        if (Arrangement is not { Bars: var bars } || bar < 0 || bar >= bars.Count) return menu;
        var (index, pass, inSection) = (bars[bar].SectionIndex, bars[bar].Pass, bars[bar].BarInSection);
        var section = _song.Sections[index];
        // Repeats of 0 or 1 count as one pass; with Repeats 3, pass 2 is the last.
        var lastPass = pass == Math.Max(1, section.Repeats) - 1;
        // A split is offered only inside a section, not on its first bar.
        if (inSection > 0)
            menu.Items.Add(MenuItem("Split here", false, () => SectionEdit.Split(_song.Sections, index, pass, inSection, Meter)));
        // A join is offered only on the last pass, when a next section exists.
        if (index + 1 < _song.Sections.Count && lastPass)
            menu.Items.Add(MenuItem("Join with the next section", false, () => SectionEdit.Join(_song.Sections, index, pass, index + 1, 0, Meter)));
        if (section.Repeats > 1)
            menu.Items.Add(MenuItem("Unroll the repeats", false, () => SectionEdit.Unroll(_song.Sections, index)));
        var fills = new MenuItem { Header = "Fill on this bar" };
        // The fill on this bar of the section, 0 when it has none.
        var fill = SectionFills.Parse(section.Fills).GetValueOrDefault(inSection);
        foreach (var option in Options.FillsFor(Meter))
        {
            // The option matching the bar's current fill is shown checked.
            var item = MenuItem(option.Label, fill == option.Beats, () => section.Fills = SectionFills.Set(section.Fills, inSection, option.Beats));
            item.ToolTip = option.Hint;
            fills.Items.Add(item);
        }
        if (fill != 0)
            fills.Items.Add(MenuItem("No fill", false, () => section.Fills = SectionFills.Remove(section.Fills, inSection, inSection)));
        menu.Items.Add(fills);
        var energy = new MenuItem { Header = "Energy" };
        foreach (var option in Options.Energies)
            energy.Items.Add(MenuItem(option.Label, section.Energy == (int)option.Value, () => section.Energy = (int)option.Value));
        menu.Items.Add(energy);
        return menu;
    }

    /// <summary>A menu entry that makes a change to the song, then shows the sections and arranges again.</summary>
    private MenuItem MenuItem(string header, bool chosen, Action change)
    {
        // Every entry's change is followed by ShowSections, which refreshes the list text and
        // arranges again.
        var item = new MenuItem { Header = header, IsChecked = chosen };
        item.Click += (_, _) =>
        {
            change();
            ShowSections(_sections.SelectedIndex);
        };
        return item;
    }

    // ---- small builders ----

    private static ComboBox Choice(List<Option> options) =>
        new() { ItemsSource = options, DisplayMemberPath = nameof(Option.Label), SelectedValuePath = nameof(Option.Value), Width = 90 };

    /// <summary>
    /// Labels carry their own right margin, so Row leaves them as they are.
    /// </summary>
    private static TextBlock Label(string text) => new() { Text = text, VerticalAlignment = VerticalAlignment.Center, Margin = new(0, 4, 6, 4) };

    private static Button Action(string text, Action act)
    {
        var button = new Button { Content = text, Padding = new(8, 2, 8, 2), Margin = new(0, 0, 6, 0) };
        button.Click += (_, _) => act();
        return button;
    }

    private static StackPanel Row(params UIElement[] children)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal, Margin = new(0, 0, 0, 6) };
        foreach (var child in children)
        {
            // Elements with no right margin get 8 to space the row; text blocks keep their own
            // margins.
            if (child is FrameworkElement { Margin.Right: 0 } element and not TextBlock) element.Margin = new(0, 0, 8, 0);
            row.Children.Add(child);
        }
        return row;
    }

    /// <summary>
    /// The chosen path, or null when the dialog is cancelled.
    /// </summary>
    private string? Ask(Microsoft.Win32.FileDialog dialog) => dialog.ShowDialog(this) == true ? dialog.FileName : null;

    /// <summary>
    /// Warnings are owned by this window, so they stay on top of it.
    /// </summary>
    private void Warn(string message) => MessageBox.Show(this, message, "DorraTra", MessageBoxButton.OK, MessageBoxImage.Warning);
}
