/*
 * Moves, splits and joins sections in whole bars while keeping each section's chord sheet, fill
 * marks, unsure marks and clips lined up with its bars. Each public edit first finds which section
 * objects to change. A repeated section is unrolled into one section per pass so that a single
 * pass can be edited. The two sections then go to Splice, which lays them end to end as one run of
 * bars and ticks. It divides chords, fills, marks and clips at the cut bar and renumbers the
 * second half from zero. The list is changed in place, so indices can shift after unrolling.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorraTra.Core.Model;

/// <summary>Structural edits on song sections that keep chords, fills, unsure marks and clips in step.</summary>
public static class SectionEdit
{
    /// <summary>Moves the boundary between two sections by whole bars; returns how far it actually moved.</summary>
    public static int MoveBoundary(IList<Section> sections, int left, int leftPass, int right, int rightPass, int deltaBars, Meter meter)
    {
        if (deltaBars == 0 || !Locate(sections, ref left, leftPass, ref right, rightPass)) return 0;
        var first = sections[left];
        var second = sections[right];
        var firstBars = Bars(first);
        var secondBars = Bars(second);
        // Each side keeps at least one bar. With 4 and 3 bars and deltaBars +5, the first gets
        // Math.Clamp(9, 1, 6) = 6 and the method returns 2.
        var newBars = Math.Clamp(firstBars + deltaBars, 1, firstBars + secondBars - 1);
        if (newBars == firstBars) return 0;
        Splice(first, second, newBars, meter);
        return newBars - firstBars;
    }

    public static bool Split(IList<Section> sections, int index, int pass, int atBar, Meter meter)
        => SplitOff(sections, index, pass, atBar, meter) != null;

    /// <summary>Splits a section at a bar and returns the new section holding the rest.</summary>
    public static Section? SplitOff(IList<Section> sections, int index, int pass, int atBar, Meter meter)
    {
        if (index < 0 || index >= sections.Count) return null;
        if (sections[index].Repeats > 1)
        {
            Unroll(sections, index);
            // After unrolling, pass picks which copy to split. It is clamped so that the index
            // stays inside the list.
            index += Math.Clamp(pass, 0, sections.Count - 1 - index);
        }
        var first = sections[index];
        // The cut must fall strictly inside the section, so neither half is empty.
        if (atBar <= 0 || atBar >= Bars(first)) return null;
        var second = new Section { Name = first.Name, Energy = first.Energy, StyleId = first.StyleId };
        sections.Insert(index + 1, second);
        Splice(first, second, atBar, meter);
        return second;
    }

    public static bool Join(IList<Section> sections, int left, int leftPass, int right, int rightPass, Meter meter)
    {
        if (!Locate(sections, ref left, leftPass, ref right, rightPass)) return false;
        var first = sections[left];
        var second = sections[right];
        // Cutting after the last bar moves every bar, fill, mark and clip of the second section
        // into the first. The second section is left empty and is then removed.
        Splice(first, second, Bars(first) + Bars(second), meter);
        sections.Remove(second);
        return true;
    }

    /// <summary>Turns a repeated section into one section per pass, each keeping its own pass's clips.</summary>
    public static List<Section> Unroll(IList<Section> sections, int index)
    {
        var original = sections[index];
        var count = Math.Max(1, original.Repeats);
        var passes = new List<Section>();
        // The clips are captured before the loop because pass 0 reuses the original object and
        // reassigns its Clips.
        var clips = original.Clips.ToList();
        for (var pass = 0; pass < count; pass++)
        {
            var section = pass == 0 ? original : new Section
            {
                Name = original.Name,
                Energy = original.Energy,
                StyleId = original.StyleId,
                Chords = original.Chords,
                Fills = original.Fills,
                Unsure = original.Unsure
            };
            // A clip with a negative Pass plays on every pass, so each copy gets it; other clips
            // go only to their own pass. Every copy is marked -1 because each section now plays
            // once.
            section.Clips = clips.Where(c => c.Pass < 0 || c.Pass == pass)
                .Select(c =>
                {
                    var copy = CopyClip(c, c.Notes);
                    copy.Pass = -1;
                    return copy;
                }).ToList();
            section.Repeats = 1;
            passes.Add(section);
        }
        for (var i = 1; i < passes.Count; i++)
            sections.Insert(index + i, passes[i]);
        return passes;
    }

    public static int Bars(Section s) => ChordSheetEditor.ReadBars(s.Chords).Count;

    private static bool Locate(IList<Section> sections, ref int left, int leftPass, ref int right, int rightPass)
    {
        if (left < 0 || right < 0 || left >= sections.Count || right >= sections.Count || right < left) return false;
        var same = left == right;
        // The right section is unrolled first because inserting after it leaves the left index
        // unchanged. Unrolling the left section afterwards pushes right along by the number of
        // passes added.
        if (!same && sections[right].Repeats > 1)
        {
            Unroll(sections, right);
            right += Math.Max(0, rightPass);
        }
        if (sections[left].Repeats > 1)
        {
            var added = sections[left].Repeats - 1;
            Unroll(sections, left);
            // When both indices name the same repeated section, they now pick two of its passes.
            // If the passes are equal, the method returns false.
            if (same) right = left + Math.Max(0, rightPass);
            else right += added;
            left += Math.Max(0, leftPass);
        }
        return left != right;
    }

    private static void Splice(Section first, Section second, int cut, Meter meter)
    {
        var firstBars = ChordSheetEditor.ReadBars(first.Chords);
        var secondBars = ChordSheetEditor.ReadBars(second.Chords);
        var firstCount = firstBars.Count;
        // Ticks per bar, at 120 per step: the 16 steps of a 4/4 bar give 1920.
        long barTicks = meter.StepsPerBar * 120L;

        // The second section's first bar is made standalone, so a leading repeat or slash is not
        // read as continuing the first section's last chord.
        var all = firstBars.Concat(Explicit(secondBars, 0, null)).ToList();
        var head = all.Take(cut).ToList();
        var tail = all.Skip(cut).ToList();
        if (tail.Count > 0)
            tail = Explicit(all, cut, LastChord(head)).Skip(cut).ToList();
        first.Chords = ChordSheetEditor.WriteBars(head);
        second.Chords = ChordSheetEditor.WriteBars(tail);

        var fills = SectionFills.Parse(first.Fills).ToList();
        // The second section's fills are renumbered onto the combined bar count. They are then
        // split at cut, and the tail's fills are renumbered from zero.
        fills.AddRange(SectionFills.Parse(second.Fills).Select(kv => new KeyValuePair<int, int>(kv.Key + firstCount, kv.Value)));
        first.Fills = SectionFills.Write(fills.Where(kv => kv.Key < cut).ToDictionary());
        second.Fills = SectionFills.Write(fills.Where(kv => kv.Key >= cut).ToDictionary(kv => kv.Key - cut, kv => kv.Value));

        var marks = Marks(first.Unsure, 0).Concat(Marks(second.Unsure, firstCount)).ToList();
        first.Unsure = WriteMarks(marks.Where(m => m.Bar < cut), 0);
        second.Unsure = WriteMarks(marks.Where(m => m.Bar >= cut), cut);

        long firstLength = firstCount * barTicks;
        long total = (firstCount + secondBars.Count) * barTicks;
        long cutAt = cut * barTicks;
        // Each clip is placed on the combined timeline at its section's offset and is bounded by
        // that section's length.
        var placed = first.Clips.Select(c => (Clip: c, Offset: 0L, Length: firstLength))
            .Concat(second.Clips.Select(c => (Clip: c, Offset: firstLength, Length: total - firstLength)))
            .ToList();
        first.Clips = Cut(placed, 0L, cutAt);
        second.Clips = Cut(placed, cutAt, total);
    }

    private static List<Clip> Cut(List<(Clip Clip, long Offset, long Length)> clips, long from, long to)
    {
        var result = new List<Clip>();
        foreach (var (clip, offset, length) in clips)
        {
            // The clip's span is trimmed first to its own section and then to the window. Notes
            // are kept by start time alone and shifted so the window begins at zero.
            var start = offset + Math.Max(0L, clip.Start);
            var end = offset + Math.Min(clip.End, length);
            var keptStart = Math.Max(start, from);
            var keptEnd = Math.Min(end, to);
            var notes = clip.Notes
                .Where(n => offset + n.Start >= from && offset + n.Start < to)
                .Select(n => n with { Start = offset + n.Start - from })
                .ToList();
            if (keptEnd > keptStart || notes.Count != 0)
            {
                var piece = CopyClip(clip, notes);
                piece.Start = Math.Max(0L, keptStart - from);
                // A piece that reaches the window end is left open-ended with long.MaxValue.
                // Otherwise its end is relative to the window and never before its start.
                piece.End = keptEnd >= to ? long.MaxValue : Math.Max(piece.Start, keptEnd - from);
                result.Add(piece);
            }
        }
        return result;
    }

    private static Clip CopyClip(Clip c, List<ClipNote> notes)
        => new Clip
        {
            Part = c.Part,
            Program = c.Program,
            Name = c.Name,
            Pass = c.Pass,
            Start = c.Start,
            End = c.End,
            Notes = notes.ToList()
        };

    /// <summary>Makes the bar at a position stand on its own: a repeat or slash start is replaced by the chord it continues.</summary>
    private static List<List<string>> Explicit(List<List<string>> bars, int at, string? before)
    {
        var copy = bars.Select(b => b.ToList()).ToList();
        if (at >= copy.Count) return copy;
        var source = at;
        while (source >= 0 && copy[source] is ["%"]) source--;
        var bar = source < 0 ? new List<string> { "N.C." } : copy[source].ToList();
        // A leading slash or repeat takes the last chord before the source bar. Failing that it
        // takes the given chord, and then N.C.
        var chord = source != at
            ? LastChord(copy.Take(source).ToList()) ?? before ?? "N.C."
            : before ?? "N.C.";
        if (bar.Count > 0 && bar[0] is "/" or "%") bar[0] = chord;
        copy[at] = bar;
        return copy;
    }

    private static string? LastChord(List<List<string>> bars)
    {
        for (var i = bars.Count - 1; i >= 0; i--)
        {
            // Whole-bar repeats and slash or repeat tokens are skipped, so the result is the last
            // written chord, or null if there is none.
            if (bars[i] is ["%"]) continue;
            for (var j = bars[i].Count - 1; j >= 0; j--)
                if (bars[i][j] is not ("/" or "%")) return bars[i][j];
        }
        return null;
    }

    /// <summary>A section's unsure marks ("bar:step:symbol" joined by ';'), each bar moved by <paramref name="shift"/>.</summary>
    public static IEnumerable<Mark> Marks(string? text, int shift)
    {
        if (string.IsNullOrWhiteSpace(text)) yield break;
        foreach (var entry in text.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var colon = entry.IndexOf(':');
            // Only the text before the first colon is parsed as the bar. Entries without a numeric
            // bar are dropped, and the rest of each entry is kept as written.
            if (colon > 0 && int.TryParse(entry[..colon], out var bar))
                yield return new Mark(bar + shift, entry[(colon + 1)..]);
        }
    }

    /// <summary>
    /// Bars are written relative to shift, so the tail's marks restart from zero.
    /// </summary>
    private static string WriteMarks(IEnumerable<Mark> marks, int shift)
        => string.Join(";", marks.Select(m => $"{m.Bar - shift}:{m.Rest}"));

    /// <summary>One unsure mark: its bar, and the "step:symbol" after it.</summary>
    public sealed record Mark(int Bar, string Rest);
}
