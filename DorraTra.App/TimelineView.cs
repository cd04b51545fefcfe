/*
 * Draws a song arrangement as stacked rows: coloured section blocks, a chord row with one label
 * per bar, and, when expanded, one lane per part with its notes as rectangles. Horizontal position
 * is the bar index times PixelsPerBar, and ticks are converted through the arrangement's bar
 * length. Setting Arrangement, Expanded, PixelsPerBar or LaneHeight re-measures and redraws. A
 * click in the top rows seeks to a bar, a right-click opens a menu supplied by the host, and
 * dragging a section boundary is reported through BoundaryMoved only on release. Dragging a MIDI
 * file over the control highlights the target lane and bar, and the drop raises FileDropped,
 * leaving the arrangement data to the host.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Model;

namespace DorraTra.App;

/// <summary>The song laid out along a time axis: structure and chords, then the notes per lane.</summary>
public sealed class TimelineView : FrameworkElement
{
    /// <summary>
    /// Fixed heights of the structure band and the chord row; TrackHeight is also the smallest lane
    /// height that LaneHeight accepts.
    /// </summary>
    public const double StructureHeight = 30, ChordHeight = 22, TrackHeight = 44;
    public static readonly Part[] Tracks = Parts.Standard;

    /// <summary>
    /// Names match case-insensitively, and ColourFor trims before looking up, so " chorus " gets
    /// the Chorus colour.
    /// </summary>
    private static readonly Dictionary<string, Color> SectionColours = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Intro"] = Color.FromRgb(0x5b, 0x8d, 0xb8), ["Verse"] = Color.FromRgb(0x3f, 0x9e, 0x7a),
        ["Pre-Chorus"] = Color.FromRgb(0xc2, 0x9b, 0x2e), ["Chorus"] = Color.FromRgb(0xd9, 0x6c, 0x3b),
        ["Bridge"] = Color.FromRgb(0x8e, 0x5f, 0xc2), ["Solo"] = Color.FromRgb(0xc2, 0x4e, 0x84), ["Outro"] = Color.FromRgb(0x6b, 0x7a, 0x8f),
    };
    /// <summary>
    /// Used for section names missing from the table; the choice comes from a hash of the name, so
    /// the same name always gets the same colour.
    /// </summary>
    private static readonly Color[] Fallback = [Color.FromRgb(0x2f,0x8f,0xa8), Color.FromRgb(0xa8,0x6b,0x2f), Color.FromRgb(0x6a,0x9e,0x3f), Color.FromRgb(0xa8,0x3f,0x5c), Color.FromRgb(0x4f,0x5f,0xc2)];

    // Readable, distinct hues per part.
    public static readonly Dictionary<Part, Color> PartColours = new()
    {
        [Part.Drums] = Color.FromRgb(0xe0,0x8a,0x3c), [Part.Bass] = Color.FromRgb(0x4c,0xa3,0xdd), [Part.Keys] = Color.FromRgb(0x5f,0xb8,0x6a),
        [Part.Pad] = Color.FromRgb(0xa9,0x7c,0xd9), [Part.Melody] = Color.FromRgb(0xe0,0x5c,0x8a), [Part.Extra1] = Color.FromRgb(0x2f,0xa8,0xa0),
        [Part.Extra2] = Color.FromRgb(0xc9,0x8b,0x2b), [Part.Extra3] = Color.FromRgb(0x7a,0x8c,0xe0), [Part.Extra4] = Color.FromRgb(0xb8,0x5c,0xb8),
        [Part.Extra5] = Color.FromRgb(0x8d,0xa8,0x3a), [Part.Extra6] = Color.FromRgb(0xd0,0x6a,0x5a), [Part.Extra7] = Color.FromRgb(0x4f,0x9f,0xc8),
        [Part.Extra8] = Color.FromRgb(0xa8,0x8a,0x6a), [Part.Extra9] = Color.FromRgb(0x6a,0xb8,0x8a),
    };

    /// <summary>
    /// Carries the tick at the start of the clicked bar.
    /// </summary>
    public event Action<long>? SeekRequested;
    /// <summary>
    /// Carries the file path, the lane under the drop (null above the lanes, below the last lane,
    /// or when collapsed) and the bar.
    /// </summary>
    public event Action<string, Part?, int>? FileDropped;
    private ArrangementResult? _arrangement;
    private Part[] _lanes = Parts.Standard;
    private double _pixelsPerBar = 72;
    private bool _expanded;
    /// <summary>
    /// Drop highlight state; a bar of -1 means nothing is being dragged over the control.
    /// </summary>
    private Part? _dropLane; private int _dropBar = -1;
    /// <summary>
    /// Queried during rendering; parts for which it returns true draw their notes faintly.
    /// </summary>
    private Func<Part, bool>? _silent;
    private double _laneHeight = TrackHeight;
    /// <summary>
    /// Maps a bar index to a menu; a null result opens nothing.
    /// </summary>
    public System.Func<int, ContextMenu?>? StructureMenu;
    /// <summary>
    /// _dragFrom is the boundary bar where the drag began and _dragTo the snapped bar under the
    /// cursor; both are -1 when no drag is active.
    /// </summary>
    private int _dragFrom = -1, _dragTo = -1;
    /// <summary>
    /// Without this the drag-over and drop overrides below receive no events.
    /// </summary>
    public TimelineView() => AllowDrop = true;
    public IReadOnlyList<Part> Lanes => _lanes;
    public event Action? LanesChanged;
    public Func<Part, bool>? Silent { get => _silent; set { _silent = value; InvalidateVisual(); } }

    public void Refresh() => InvalidateVisual();
    /// <summary>
    /// Values below TrackHeight are raised to it; measure is invalidated because TotalHeight
    /// depends on the lane height.
    /// </summary>
    public double LaneHeight { get => _laneHeight; set { _laneHeight = Math.Max(TrackHeight, value); InvalidateMeasure(); InvalidateVisual(); } }
    public ArrangementResult? Arrangement
    {
        get => _arrangement;
        // Extra lanes only appear when the arrangement names them.
        set { _arrangement = value; var next = Parts.Standard.Concat(Parts.Extras.Where(p => value?.PartNames.ContainsKey(p)==true)).ToArray();
            bool changed = !next.SequenceEqual(_lanes); _lanes = next; InvalidateMeasure(); InvalidateVisual();
            // Raised only when the lane list actually differs, so an arrangement update with the
            // same named extras does not trigger it.
            if (changed) LanesChanged?.Invoke(); }
    }
    /// <summary>
    /// An extra shows its assigned name; any other part, or an extra without a name, shows its enum
    /// name.
    /// </summary>
    public static string LaneName(Part part, ArrangementResult? arr)
        => Parts.IsExtra(part) && arr != null && arr.PartNames.TryGetValue(part, out var n) ? n : part.ToString();
    public bool Expanded { get => _expanded; set { _expanded = value; InvalidateMeasure(); InvalidateVisual(); } }
    /// <summary>
    /// Zoom is kept between 16 and 400 pixels per bar.
    /// </summary>
    public double PixelsPerBar { get => _pixelsPerBar; set { _pixelsPerBar = Math.Clamp(value, 16, 400); InvalidateMeasure(); InvalidateVisual(); } }
    public double TotalHeight => StructureHeight + ChordHeight + (_expanded ? _lanes.Length * _laneHeight : 0);
    /// <summary>
    /// If a bar is 1920 ticks and PixelsPerBar is 72, tick 960 maps to x = 36.
    /// </summary>
    public double XForTick(long tick) => tick / (double)BarTicks * _pixelsPerBar;
    /// <summary>
    /// Without an arrangement, Arranger's bar length is used.
    /// </summary>
    private long BarTicks => _arrangement?.BarTicks ?? Arranger.BarTicks;

    /// <summary>
    /// Width covers every bar plus 4 pixels, with a 10-pixel minimum when there are no bars.
    /// </summary>
    protected override Size MeasureOverride(Size availableSize) =>
        new(Math.Max((_arrangement?.Bars.Count ?? 0) * _pixelsPerBar + 4, 10), TotalHeight);

    // ---- structure editing ----
    public event Action<int, int>? BoundaryMoved;

    /// <summary>
    /// Returns, in ascending order, the bar indices where section or pass differs from the previous
    /// bar; sections A A B B with passes 1 1 1 2 give [2, 3]. Bar 0 is never included, and a null
    /// arrangement gives an empty list.
    /// </summary>
    private List<int> Boundaries()
    {
        var bars = _arrangement?.Bars; var b = new List<int>();
        if (bars == null) return b;
        for (int i = 1; i < bars.Count; i++) if (bars[i].SectionIndex != bars[i - 1].SectionIndex || bars[i].Pass != bars[i - 1].Pass) b.Add(i);
        return b;
    }
    // A boundary is draggable in the structure band, within a few pixels of its line.
    private int BoundaryAt(Point p)
    {
        // Boundaries can be grabbed only in the structure band.
        if (p.Y > StructureHeight) return -1;
        // The first boundary within 6 pixels of the point wins.
        foreach (var bi in Boundaries()) if (Math.Abs(p.X - bi * _pixelsPerBar) <= 6) return bi;
        return -1;
    }

    protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
    {
        base.OnMouseMove(e);
        var p = e.GetPosition(this);
        // While no drag is active, the move only switches the cursor to a resize arrow over a
        // boundary.
        if (_dragFrom < 0) { Cursor = BoundaryAt(p) >= 0 ? System.Windows.Input.Cursors.SizeWE : null; return; }
        var bs = Boundaries();
        int idx = bs.IndexOf(_dragFrom);
        int prev = idx > 0 ? bs[idx - 1] : 0;
        // The neighbouring boundaries, or 0 and the bar count at the ends, limit the drag; with
        // boundaries [4, 8] in 12 bars, dragging 4 is confined to bars 1 through 7, so no section
        // shrinks to zero bars.
        int next = idx + 1 < bs.Count ? bs[idx + 1] : _arrangement!.Bars.Count;
        // Rounding snaps to the nearest bar line.
        int t = Math.Clamp((int)Math.Round(p.X / _pixelsPerBar), prev + 1, next - 1);
        // Redraws only when the snapped bar changes.
        if (t != _dragTo) { _dragTo = t; InvalidateVisual(); }
        e.Handled = true;
    }
    protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
    {
        base.OnMouseLeftButtonUp(e);
        if (_dragFrom < 0) return;
        int from = _dragFrom, to = _dragTo;
        // Drag state is cleared before the event is raised, so a handler that replaces the
        // arrangement finds the view idle.
        _dragFrom = _dragTo = -1; ReleaseMouseCapture(); InvalidateVisual(); e.Handled = true;
        // The second argument is the offset: a drag from bar 4 to bar 6 raises BoundaryMoved(4,
        // 2); releasing at the starting bar raises nothing.
        if (to >= 0 && to != from) BoundaryMoved?.Invoke(from, to - from);
    }
    /// <summary>
    /// Losing capture mid-drag cancels it without raising BoundaryMoved.
    /// </summary>
    protected override void OnLostMouseCapture(System.Windows.Input.MouseEventArgs e) { base.OnLostMouseCapture(e); if (_dragFrom >= 0) { _dragFrom = _dragTo = -1; InvalidateVisual(); } }

    protected override void OnMouseRightButtonUp(System.Windows.Input.MouseButtonEventArgs e)
    {
        base.OnMouseRightButtonUp(e);
        if (_arrangement == null || _arrangement.Bars.Count == 0 || StructureMenu == null) return;
        var p = e.GetPosition(this);
        // The menu opens only over the structure and chord rows; clicks in the lanes are ignored.
        if (p.Y > StructureHeight + ChordHeight) return;
        // Clicks right of the last bar count as the last bar.
        int bar = Math.Clamp((int)(p.X / _pixelsPerBar), 0, _arrangement.Bars.Count - 1);
        var menu = StructureMenu(bar);
        if (menu != null) { menu.PlacementTarget = this; menu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint; menu.IsOpen = true; e.Handled = true; }
    }
    protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
    {
        base.OnMouseLeftButtonDown(e);
        if (_arrangement == null || _arrangement.Bars.Count == 0) return;
        var p = e.GetPosition(this);
        int b = BoundaryAt(p);
        // Capturing the mouse keeps move and release events arriving even when the cursor leaves
        // the control.
        if (b >= 0) { _dragFrom = _dragTo = b; CaptureMouse(); InvalidateVisual(); e.Handled = true; return; }
        int bar = Math.Clamp((int)(p.X / _pixelsPerBar), 0, _arrangement.Bars.Count - 1);
        // Any other click, lanes included, seeks to the start of the bar under the cursor.
        SeekRequested?.Invoke(bar * BarTicks); e.Handled = true;
    }

    public static Color ColourFor(string sectionName)
    {
        // Lookup uses the trimmed name, while the hash below uses the untrimmed lowercased name.
        if (SectionColours.TryGetValue(sectionName.Trim(), out var c)) return c;
        // Arithmetic wraps on overflow by default, so h can come out negative before Math.Abs.
        int h = 0; foreach (char ch in sectionName.ToLowerInvariant()) h = h * 31 + ch;
        return Fallback[Math.Abs(h) % Fallback.Length];
    }

    // ---- drag and drop ----

    public static string? MidiPath(System.Windows.IDataObject data)
        => data.GetData(System.Windows.DataFormats.FileDrop) is string[] files
            ? files.FirstOrDefault(f => f.EndsWith(".mid", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".midi", StringComparison.OrdinalIgnoreCase)) : null;

    /// <summary>Which lane and bar a point falls in, or no lane for "let the file decide".</summary>
    private (Part? lane, int bar) HitTest(Point p)
    {
        int barCount = _arrangement?.Bars.Count ?? 0;
        // With no bars the bar is 0; otherwise it is clamped into the existing bars.
        int bar = barCount == 0 ? 0 : Math.Clamp((int)(p.X / _pixelsPerBar), 0, barCount - 1);
        double top = StructureHeight + ChordHeight;
        if (!_expanded || p.Y < top) return (null, bar);
        // Lane index counts down from the top of the lanes; with 44-pixel lanes, a point 100
        // pixels below the chord row falls in lane 2.
        int i = (int)((p.Y - top) / _laneHeight);
        return (i >= 0 && i < _lanes.Length ? _lanes[i] : null, bar);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);
        // Drags without a .mid or .midi file are left unhandled.
        if (MidiPath(e.Data) == null) return;
        var (lane, bar) = HitTest(e.GetPosition(this));
        e.Effects = DragDropEffects.Copy; e.Handled = true;
        // Redraws only when the target lane or bar changes.
        if (lane != _dropLane || bar != _dropBar) { _dropLane = lane; _dropBar = bar; InvalidateVisual(); }
    }

    protected override void OnDragLeave(DragEventArgs e)
    {
        base.OnDragLeave(e);
        _dropLane = null; _dropBar = -1; InvalidateVisual();
    }

    protected override void OnDrop(DragEventArgs e)
    {
        base.OnDrop(e);
        var path = MidiPath(e.Data);
        // The highlight is cleared before the path check, so even a drop without a MIDI file
        // removes it.
        _dropLane = null; _dropBar = -1; InvalidateVisual();
        if (path == null) return;
        var (lane, bar) = HitTest(e.GetPosition(this));
        e.Handled = true;
        FileDropped?.Invoke(path, lane, bar);
    }

    // ---- rendering ----

    private static System.Windows.Media.SolidColorBrush Brush(Color c, byte alpha = 255)
    { var b = new System.Windows.Media.SolidColorBrush(Color.FromArgb(alpha, c.R, c.G, c.B)); b.Freeze(); return b; }

    protected override void OnRender(DrawingContext dc)
    {
        var arr = _arrangement;
        double w = ActualWidth, h = TotalHeight;
        // A transparent fill over the whole area makes empty parts of the control hit-testable for
        // mouse and drag events.
        dc.DrawRectangle(System.Windows.Media.Brushes.Transparent, null, new Rect(0, 0, w, h));
        if (arr == null || arr.Bars.Count == 0) return;

        // Text and lines use the inherited foreground, with gray when it is not a solid brush.
        var ink = (TextElement.GetForeground(this) as System.Windows.Media.SolidColorBrush) ?? System.Windows.Media.Brushes.Gray;
        var inkColour = ink.Color;
        // Translucent versions of the ink: faint grid lines for bars, stronger rules at section
        // starts.
        var grid = new Pen(Brush(inkColour, 0x1C), 1); grid.Freeze();
        var rule = new Pen(Brush(inkColour, 0x46), 1); rule.Freeze();
        double dpi = VisualTreeHelper.GetDpi(this).PixelsPerDip;

        FormattedText Text(string s, double size, System.Windows.Media.Brush brush, Typeface face, double maxWidth)
            => new(s, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, face, size, brush, dpi)
                { MaxTextWidth = Math.Max(1, maxWidth), MaxLineCount = 1, Trimming = TextTrimming.CharacterEllipsis };

        var ui = new Typeface(new System.Windows.Media.FontFamily("Segoe UI"), System.Windows.FontStyles.Normal, System.Windows.FontWeights.SemiBold, System.Windows.FontStretches.Normal);
        var mono = new Typeface("Cascadia Mono, Consolas");

        // Row 1: structure bands, coalescing repeats of the same section and pass.
        var bars = arr.Bars; int start = 0;
        // Running to bars.Count flushes the last run. A band merges consecutive bars with the same
        // section index whatever their pass.
        for (int i = 1; i <= bars.Count; i++)
        {
            if (i < bars.Count && bars[i].SectionIndex == bars[start].SectionIndex) continue;
            double x0 = start * _pixelsPerBar, x1 = i * _pixelsPerBar;
            var col = ColourFor(bars[start].SectionName);
            dc.DrawRoundedRectangle(Brush(col, 0xDC), null, new Rect(x0 + 1, 3, Math.Max(1, x1 - x0 - 2), StructureHeight - 6), 5, 5);
            // Passes 1, 1, 2, 2 inside one band give two distinct passes, a white divider at the
            // third bar and a label such as "Chorus  ×2".
            int repeats = bars.Skip(start).Take(i - start).Select(b => b.Pass).Distinct().Count();
            for (int k = start + 1; k < i; k++)
                if (bars[k].Pass != bars[k - 1].Pass) dc.DrawLine(new Pen(Brush(System.Windows.Media.Colors.White, 0x8C), 1.5), new Point(k * _pixelsPerBar, 6), new Point(k * _pixelsPerBar, StructureHeight - 6));
            string label = repeats > 1 ? $"{bars[start].SectionName}  ×{repeats}" : bars[start].SectionName;
            dc.DrawText(Text(label, 12, System.Windows.Media.Brushes.White, ui, x1 - x0 - 12), new Point(x0 + 8, 8));
            start = i;
        }

        double chordTop = StructureHeight, lanesTop = StructureHeight + ChordHeight;
        // bar lines
        for (int i = 0; i < bars.Count; i++)
        {
            double x = i * _pixelsPerBar;
            bool section = i == 0 || bars[i].SectionIndex != bars[i - 1].SectionIndex;
            dc.DrawLine(section ? rule : grid, new Point(x + 0.5, chordTop), new Point(x + 0.5, h));
            // Chord labels are skipped below 28 pixels per bar, where they would not fit.
            if (_pixelsPerBar >= 28)
                dc.DrawText(Text(bars[i].Display, 11.5, ink, mono, _pixelsPerBar - 6), new Point(x + 4, chordTop + 3));
        }

        // Structure-boundary drag: highlight the move region and show the offset.
        if (_dragFrom >= 0 && _dragTo >= 0)
        {
            var accent = Brush(System.Windows.Media.Color.FromRgb(0x3b, 0x82, 0xf6), 255);
            double xf = _dragFrom * _pixelsPerBar, xt = _dragTo * _pixelsPerBar;
            // Shades the span between the original and the current position; the solid marker is
            // drawn at the target even before the cursor moves.
            if (_dragTo != _dragFrom)
                dc.DrawRectangle(Brush(System.Windows.Media.Color.FromRgb(0x3b, 0x82, 0xf6), 50), null, new Rect(Math.Min(xf, xt), 0, Math.Abs(xt - xf), h));
            dc.DrawRectangle(accent, null, new Rect(xt - 2, 0, 4, h));
            int off = _dragTo - _dragFrom;
            // An offset of -3 reads "−3 bars" and +1 reads "+1 bar".
            var txt = Text(off == 0 ? "drag to move" : $"{(off > 0 ? "+" : "−")}{Math.Abs(off)} bar{(Math.Abs(off)==1?"":"s")}", 11.5, System.Windows.Media.Brushes.White, ui, 200);
            double tx = xt + 6; dc.DrawRoundedRectangle(accent, null, new Rect(tx - 4, 4, txt.Width + 8, txt.Height + 4), 3, 3);
            dc.DrawText(txt, new Point(tx, 6));
        }

        // Collapsed view ends after the top rows and the drag overlay.
        if (!_expanded) return;
        for (int t = 0; t < _lanes.Length; t++)
        {
            var part = _lanes[t]; double y = lanesTop + t * _laneHeight;
            // Every other lane gets a faint band so neighbouring lanes stay distinguishable.
            if (t % 2 == 0) dc.DrawRectangle(Brush(inkColour, 0x0A), null, new Rect(0, y, w, _laneHeight));
            dc.DrawLine(grid, new Point(0, y + 0.5), new Point(w, y + 0.5));

            // Imported spans sit behind the lane, faintly.
            foreach (var sp in arr.ImportedSpans.Where(sp => sp.Part == part))
            {
                // Spans are placed by tick like notes; the label appears only when the span is
                // wider than 60 pixels.
                double sx = XForTick(sp.Start), ex = XForTick(sp.End);
                dc.DrawRectangle(Brush(PartColours[part], 0x22), null, new Rect(sx, y + 1, ex - sx, _laneHeight - 1));
                if (ex - sx > 60) dc.DrawText(Text("imported", 9.5, Brush(PartColours[part], 255), ui, ex - sx - 8), new Point(sx + 4, y + _laneHeight - 14));
            }

            // The lane under the cursor during an import drag, marked at the bar the drop will land on.
            if (_dropLane == part && _dropBar >= 0)
            { var hi = new Pen(Brush(PartColours[part], 255), 2);
              double dx = _dropBar * _pixelsPerBar;
              // The highlight runs from the drop bar to the right edge and is at least one bar
              // wide.
              dc.DrawRectangle(Brush(PartColours[part], 0x3C), hi, new Rect(dx, y + 1, Math.Max(_pixelsPerBar, w - dx), _laneHeight - 2)); }

            var notes = arr.Notes.Where(n => n.Part == part).ToList();
            if (notes.Count == 0) continue;
            int pitchMin = notes.Min(n => n.Note), pitchMax = notes.Max(n => n.Note);
            // Range is at least 1, so a lane with a single pitch does not divide by zero.
            int range = Math.Max(1, pitchMax - pitchMin);
            // Note rows scale with the lane height.
            double usable = _laneHeight - 10;
            // Row height is the usable height split across the pitch range, kept between 2 and
            // max(5, laneHeight/14). For a 44-pixel lane with notes 40 to 52: usable is 34, 34/13
            // is about 2.6, the limit is 5, so rows are 2.6 pixels.
            double noteH = Math.Clamp(usable / (range + 1), 2, Math.Max(5, _laneHeight / 14));
            // Parts the Silent predicate marks true are drawn at low opacity instead of nearly
            // opaque.
            byte a = (_silent?.Invoke(part) == true) ? (byte)0x3C : (byte)0xE6;
            var fill = Brush(PartColours[part], a);
            foreach (var n in notes)
            {
                double x = XForTick(n.StartTick);
                // Drums get a fixed tick-like width of a 32nd of a bar, at least 2 pixels; other
                // parts span their length less half a pixel, at least 1.5, so repeated notes stay
                // visually separate.
                double nw = part == Part.Drums ? Math.Max(2, _pixelsPerBar / 32) : Math.Max(1.5, XForTick(n.LengthTicks) - 0.5);
                // The highest pitch sits 5 pixels below the lane top and the lowest at the bottom
                // of the usable area; in the 40-to-52 example, note 40 lands about 31.4 pixels
                // lower than note 52.
                double ny = y + 5 + (pitchMax - n.Note) / (double)range * (usable - noteH);
                dc.DrawRectangle(fill, null, new Rect(x, ny, nw, noteH));
            }
        }
    }
}
