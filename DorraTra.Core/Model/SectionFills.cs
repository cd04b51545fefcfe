/*
 * Reads, writes and edits a section's drum-fill marks, which map each bar to a fill length in
 * beats or to the Ending value. It also converts a mark into the range of steps the fill plays
 * over.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorraTra.Core.Model;

/// <summary>Drum-fill marks of a section as text: "bar:beats" pairs joined by ';', with "E" for an ending.</summary>
public static class SectionFills
{
    public const int Ending = -1;

    public static SortedDictionary<int, int> Parse(string? text)
    {
        var fills = new SortedDictionary<int, int>();
        if (string.IsNullOrWhiteSpace(text)) return fills;
        foreach (var entry in text.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var parts = entry.Split(':');
            // Negative bars, unparseable entries and beat counts outside 1 to 4 are skipped. If a
            // bar appears more than once, its last value is kept.
            if (parts.Length == 2 && int.TryParse(parts[0], out var bar) && bar >= 0)
            {
                if (parts[1].Equals("E", StringComparison.OrdinalIgnoreCase))
                    fills[bar] = Ending;
                else if (int.TryParse(parts[1], out var beats) && beats >= 1 && beats <= 4)
                    fills[bar] = beats;
            }
        }
        return fills;
    }

    public static string Write(IReadOnlyDictionary<int, int> fills)
        => string.Join(";", fills.OrderBy(kv => kv.Key)
            .Select(kv => $"{kv.Key}:{(kv.Value == Ending ? "E" : kv.Value.ToString())}"));

    /// <summary>
    /// Adds or replaces the mark for one bar by parsing, updating and rewriting, so the output
    /// stays ordered by bar.
    /// </summary>
    public static string Set(string text, int bar, int beats)
    {
        var fills = Parse(text);
        fills[bar] = beats;
        return Write(fills);
    }

    public static string Remove(string text, int fromBar, int toBar)
    {
        var fills = Parse(text);
        // Both ends of the range are inclusive. The keys are copied to a list first, so the
        // dictionary is not changed while it is being enumerated.
        foreach (var bar in fills.Keys.Where(b => b >= fromBar && b <= toBar).ToList())
            fills.Remove(bar);
        return Write(fills);
    }

    /// <summary>The step range a fill covers: the last beats of its bar, or the whole bar for an ending.</summary>
    public static (int, int) Span(int bar, int beats, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        var steps = meter.StepsPerBar;
        var start = bar * steps;
        var end = start + steps;
        // In 4/4, bar 2 with 1 beat spans steps (44, 48), and an ending covers (32, 48). Math.Min
        // caps a long fill at the whole bar.
        if (beats != Ending)
            return (end - Math.Min(steps, beats * meter.StepsPerBeat), end);
        return (start, end);
    }
}
