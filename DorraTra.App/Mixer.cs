using System.Windows;
using System.Windows.Controls;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Midi;
using DorraTra.Core.Model;

namespace DorraTra.App;

/// <summary>
/// Narrow view of the window the mixer drives.
/// </summary>
public interface IMixerHost
{
    ArrangementResult? Arrangement { get; }
    Player Player { get; }
    long CursorTick { get; }
    void TogglePlay();
    void Seek(long tick);
    /// <summary>A Mix value changed.</summary>
    void MixChanged();
    /// <summary>A block boundary at a bar was dragged.</summary>
    void MoveBoundary(int bar, int delta);
    /// <summary>The context menu for a structure lane's cell.</summary>
    ContextMenu StructureMenu(int bar);
    /// <summary>Lane-panel state for a part.</summary>
    (bool HasStates, bool ViewingState, string Summary, string Candidates)
        LaneState(Part part);
    /// <summary>Toggle a source for a part.</summary>
    void ToggleSource(Part part);
    /// <summary>Re-pick the source a lane uses.</summary>
    void TryAnother(Part part);
    /// <summary>The pattern popup for a part, or null when there is none.</summary>
    ContextMenu? PatternMenu(Part part);
    /// <summary>The sound chosen for a part, or null when none is.</summary>
    int? ChosenInstrument(Part part);
    /// <summary>Save (or clear, with null) the sound for a part.</summary>
    void SetInstrument(Part part, int? program);
}

/// <summary>
/// The timeline with a header per lane (volume, source, another pattern, instrument) and the
/// playhead; it hands what is done on it to its host.
/// </summary>
public sealed class Mixer : DockPanel
{
    private readonly IMixerHost _host;
    /// <summary>
    /// Fixed width; the name column (80) plus the slider (90) and the combo box (150) fill the top
    /// row of each header.
    /// </summary>
    private readonly StackPanel _headers = new() { Width = 330 };
    private readonly System.Windows.Shapes.Rectangle _playhead = new() { Width = 2, Fill = System.Windows.Media.Brushes.OrangeRed };

    public TimelineView Timeline { get; } = new() { Expanded = true, LaneHeight = 56 };

    /// <summary>The instrument choices of every lane: the style's sound, then the 128 GM programs.</summary>
    private static readonly List<Option> Instruments = [new(-1, "Style's sound"), .. Enumerable.Range(0, 128).Select(p => new Option(p, GmNames.Name(p)))];

    public Mixer(IMixerHost host)
    {
        _host = host;
        // The mixer takes focus so that Space reaches the KeyDown handler below.
        Focusable = true;
        Timeline.SeekRequested += host.Seek;
        Timeline.BoundaryMoved += host.MoveBoundary;
        Timeline.StructureMenu = host.StructureMenu;
        Timeline.LanesChanged += BuildHeaders;
        // A lane whose channel volume is 0 is drawn faded by the timeline.
        Timeline.Silent = part => host.Player.Mix.ChannelVolume(part) == 0;
        KeyDown += (_, e) =>
        {
            if (e.Key != System.Windows.Input.Key.Space) return;
            host.TogglePlay();
            e.Handled = true;
        };
        // Clicking anywhere in the mixer, child controls included, pulls focus back here so Space
        // keeps toggling playback.
        PreviewMouseDown += (_, _) => Focus();

        // The overlay ignores hits, so clicks on the playhead fall through to the timeline for
        // seeking and boundary drags.
        var overlay = new Canvas { IsHitTestVisible = false };
        overlay.Children.Add(_playhead);
        var track = new Grid();
        track.Children.Add(Timeline);
        // The overlay is added after the timeline in the same grid cell, so the playhead draws on
        // top of it.
        track.Children.Add(overlay);
        SetDock(_headers, Dock.Left);
        // The headers dock left, outside the scroll viewer. The last child fills the rest, so
        // headers stay put while the timeline scrolls sideways.
        Children.Add(_headers);
        // Vertical scrolling is off because the headers do not scroll; lanes and headers must stay
        // level with each other.
        Children.Add(new ScrollViewer
        {
            Content = track,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
        });
        // The timeline starts with the standard lanes and raises LanesChanged only on a change, so
        // the first headers are built here.
        BuildHeaders();
    }

    /// <summary>Shows the host's current arrangement.</summary>
    public void Refresh()
    {
        Timeline.Arrangement = _host.Arrangement;
        // Headers are rebuilt even when the lanes are the same, because names, lane states and
        // chosen sounds can change with a new arrangement.
        BuildHeaders();
        UpdatePlayhead();
    }

    public void UpdatePlayhead()
    {
        // The height follows the lane count and lane height, which change with the arrangement.
        _playhead.Height = Timeline.TotalHeight;
        Canvas.SetLeft(_playhead, Timeline.XForTick(_host.CursorTick));
    }

    private void BuildHeaders()
    {
        _headers.Children.Clear();
        // This spacer covers the structure and chord rows, so each header that follows lines up
        // with its lane.
        _headers.Children.Add(new Border { Height = TimelineView.StructureHeight + TimelineView.ChordHeight });
        foreach (var part in Timeline.Lanes)
            _headers.Children.Add(Header(part));
    }

    private FrameworkElement Header(Part part)
    {
        var (hasStates, viewing, summary, candidates) = _host.LaneState(part);
        // The range 0..127 matches a MIDI channel-volume value. At 0 the lane is drawn faded.
        var volume = new Slider { Minimum = 0, Maximum = 127, Value = _host.Player.Mix.ChannelVolume(part), Width = 90, ToolTip = "Volume" };
        volume.ValueChanged += (_, e) =>
        {
            // The slider gives doubles, so the value is truncated. Each part keeps its own entry
            // in the mix.
            _host.Player.Mix.Volumes[part] = (int)e.NewValue;
            _host.MixChanged();
            // The timeline redraws so a lane fades or returns as its volume reaches or leaves 0.
            Timeline.Refresh();
        };
        var instrument = new ComboBox
        {
            ItemsSource = Instruments, DisplayMemberPath = nameof(Option.Label), SelectedValuePath = nameof(Option.Value),
            SelectedValue = _host.ChosenInstrument(part) ?? -1, Width = 150, IsEnabled = part != Part.Drums,
        };
        // This is subscribed after SelectedValue is set in the initializer, so building a header
        // never saves a sound.
        instrument.SelectionChanged += (_, _) =>
        {
            // A negative value clears the saved sound instead of storing -1.
            if (instrument.SelectedValue is int program) _host.SetInstrument(part, program < 0 ? null : program);
        };
        var top = new StackPanel { Orientation = Orientation.Horizontal, Margin = new(0, 2, 0, 0) };
        top.Children.Add(new TextBlock { Text = TimelineView.LaneName(part, _host.Arrangement), Width = 80, FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center });
        top.Children.Add(volume);
        top.Children.Add(instrument);

        var source = new System.Windows.Controls.Primitives.ToggleButton
        {
            Content = summary, ToolTip = candidates.Length > 0 ? candidates : null, IsChecked = viewing,
            Visibility = hasStates ? Visibility.Visible : Visibility.Collapsed, Margin = new(0, 0, 4, 0),
        };
        source.Click += (_, _) => _host.ToggleSource(part);
        // Import-only parts cannot be re-picked.
        var another = new Button { Content = "Try another", Margin = new(0, 0, 4, 0), IsEnabled = !Parts.ImportOnly(part) };
        another.Click += (_, _) => _host.TryAnother(part);
        var menu = _host.PatternMenu(part);
        // The menu is also attached as the ContextMenu, so a right-click opens it too. The button
        // is hidden when the host offers no menu.
        var pattern = new Button { Content = "Pattern ▾", ContextMenu = menu, Visibility = menu is null ? Visibility.Collapsed : Visibility.Visible };
        pattern.Click += (_, _) =>
        {
            if (menu is null) return;
            // Without a placement target the popup would not open at the button.
            menu.PlacementTarget = pattern;
            menu.IsOpen = true;
        };
        // The left margin of 80 matches the name column width, so this row starts under the
        // slider.
        var bottom = new StackPanel { Orientation = Orientation.Horizontal, Margin = new(80, 2, 0, 0) };
        // When there are no states the toggle is collapsed, so the summary is shown as plain text
        // instead.
        if (!hasStates) bottom.Children.Add(new TextBlock { Text = summary, Opacity = 0.7, Margin = new(0, 0, 6, 0), VerticalAlignment = VerticalAlignment.Center });
        bottom.Children.Add(source);
        bottom.Children.Add(another);
        bottom.Children.Add(pattern);

        // The header height equals the timeline's lane height, so header rows and lanes stay
        // aligned.
        var header = new StackPanel { Height = Timeline.LaneHeight, Margin = new(4, 0, 4, 0) };
        header.Children.Add(top);
        header.Children.Add(bottom);
        return header;
    }
}
