namespace DorraTra.Core.Import;

/// <summary>Groups bars into named sections (Intro, Verse, Chorus, Bridge…) from how repetitive
/// they are, and labels which groups the song actually uses — chorus = the louder of the first two
/// repeated sections. Every bar ends up inside exactly one section, so nothing is left unlabelled
/// and each section gets its own bar range.</summary>
public static class SectionFinder
{
    public sealed record Block(string Name, int From, int To, int Repeats, int Energy);

    public static List<Block> Find(IReadOnlyList<string> barKeys, IReadOnlyList<double> barEnergy,
                                   int phraseBars = 4, int maxBars = 8)
    {
        int totalBars = barKeys.Count;
        if (totalBars == 0) return [];
        // With fewer than two phrases there is nothing to compare, so the whole song is one Verse
        // at energy level 2.
        if (totalBars < 2 * phraseBars)                      // too short to find repeats in
            return [new Block("Verse", 0, totalBars, 1, 2)];

        // 1. Cut the bars into phrase chunks and give each the id of the first earlier chunk
        //    it resembles, or a new id if none does.
        var bounds = new List<int>();
        for (int b = 0; b < totalBars; b += phraseBars) bounds.Add(b);
        // A trailing remainder shorter than half a phrase, rounded up, joins the previous chunk.
        // With phraseBars 4, 9 bars split as 0–4 and 4–9, while 10 bars split as 0–4, 4–8 and
        // 8–10.
        if (totalBars - bounds[^1] < (phraseBars + 1) / 2) bounds.RemoveAt(bounds.Count - 1);
        bounds.Add(totalBars);
        var templates = new List<int>();                      // template id -> chunk index of its first occurrence
        var chunkTemplate = new List<int>();
        for (int p = 0; p + 1 < bounds.Count; p++)
        {
            // A chunk is compared only with the first occurrence of each template. Chunks of
            // different lengths never match.
            int found = templates.FindIndex(r => Similar(barKeys, bounds[r], bounds[r + 1], bounds[p], bounds[p + 1]));
            if (found < 0) { templates.Add(p); found = templates.Count - 1; }
            chunkTemplate.Add(found);
        }
        var chunks = Collapse(barKeys, chunkTemplate.Select((l, i) => (l, bounds[i], bounds[i + 1], 1)).ToList());

        // 2. Fuse runs into longer sections: the most frequent neighbouring pair (no longer than
        //    maxBars, earliest first on a tie) becomes a new section, until no pair repeats.
        int nextId = templates.Count;
        while (true)
        {
            var pairCount = new Dictionary<(int LeftId, int LeftRepeats, int RightId, int RightRepeats), int>();
            var firstSeen = new Dictionary<(int LeftId, int LeftRepeats, int RightId, int RightRepeats), int>();
            for (int i = 0; i + 1 < chunks.Count; i++)
            {
                var a = chunks[i]; var b = chunks[i + 1];
                // Span(b) + b.From − a.From is the number of bars the pair would cover.
                if (Span(b) + b.From - a.From > maxBars) continue;
                var k = (a.Id, a.Repeats, b.Id, b.Repeats);
                pairCount[k] = pairCount.GetValueOrDefault(k) + 1;
                firstSeen.TryAdd(k, i);
            }
            var repeats = pairCount.Where(kv => kv.Value >= 2).ToList();
            // Each pass fuses at least one pair, so the run count falls and the loop ends.
            if (repeats.Count == 0) break;
            var pick = repeats.OrderByDescending(kv => kv.Value).ThenBy(kv => firstSeen[kv.Key]).First().Key;

            // Rewrite each run, fusing the right neighbour into the left wherever the pair's the pattern.
            var next = new List<(int Id, int From, int To, int Repeats)>();
            int fused = nextId++;
            for (int i = 0; i < chunks.Count; i++)
            {
                if (i + 1 < chunks.Count &&
                    chunks[i].Id == pick.LeftId && chunks[i].Repeats == pick.LeftRepeats &&
                    chunks[i + 1].Id == pick.RightId && chunks[i + 1].Repeats == pick.RightRepeats)
                {
                    // The fused section spans both runs and starts with one repeat.
                    next.Add((fused, chunks[i].From, chunks[i + 1].From + Span(chunks[i + 1]), 1));
                    i++;                                  // the right neighbour was consumed
                }
                else next.Add(chunks[i]);
            }
            chunks = Collapse(barKeys, next);
        }

        // 3. Merge neighbouring sections that occur only once, as long as they fit in maxBars.
        var soleUses = chunks.GroupBy(r => r.Id).Where(g => g.Sum(r => r.Repeats) == 1).Select(g => g.Key).ToHashSet();
        var grouped = new List<(int Id, int From, int To, int Repeats)>();
        foreach (var c in chunks)
        {
            if (grouped.Count > 0 && soleUses.Contains(grouped[^1].Id) && soleUses.Contains(c.Id) &&
                c.To - grouped[^1].From <= maxBars)
            {
                int fused = nextId++;
                soleUses.Add(fused);
                // The merged id also counts as single-use, so a third neighbour can join it while
                // it fits.
                grouped[^1] = (fused, grouped[^1].From, c.To, 1);
            }
            else grouped.Add(c);
        }
        chunks = grouped;

        double mean = barEnergy.Count == 0 ? 0 : barEnergy.Average();
        var occurrences = chunks.GroupBy(r => r.Id).ToDictionary(g => g.Key, g => g.Sum(r => r.Repeats));
        var groupEnergy = chunks.GroupBy(r => r.Id).ToDictionary(
            g => g.Key, g => g.SelectMany(r => Enumerable.Range(r.From, (r.To - r.From) * r.Repeats))
                              .Where(i => i < barEnergy.Count).Select(i => barEnergy[i]).DefaultIfEmpty(0).Average());
        var label = new Dictionary<int, string>();
        var repeating = chunks.Select(r => r.Id).Distinct().Where(s => occurrences[s] >= 2).ToList();
        if (repeating.Count >= 2)                            // louder -> chorus, the less loud -> verse
        {
            // The first two repeating ids in song order. On equal energy the second becomes
            // Chorus.
            int a = repeating[0], b = repeating[1];
            (label[a], label[b]) = groupEnergy[b] >= groupEnergy[a] ? ("Verse", "Chorus") : ("Chorus", "Verse");
        }
        else if (repeating.Count == 1) label[repeating[0]] = "Verse";
        char letter = 'C';
        foreach (int s in repeating.Skip(2)) label[s] = $"Section {letter++}";
        string[] extras = { "Bridge", "Solo", "Break" };
        int used = 0;
        var result = new List<Block>();
        for (int i = 0; i < chunks.Count; i++)
        {
            var (s, from, to, times) = chunks[i];
            string name = label.TryGetValue(s, out var l) ? l
                : i == 0 && chunks.Count > 1 ? "Intro"
                : i == chunks.Count - 1 && chunks.Count > 2 ? "Outro"
                : (repeating.Count == 1 && !label.ContainsValue("Chorus") && groupEnergy[s] > groupEnergy[repeating[0]] * 1.10 ? "Chorus"
                   : used < extras.Length ? extras[used++] : $"Section {letter++}");
            // Later runs with the same id reuse this name.
            label.TryAdd(s, name);
            result.Add(new Block(name, from, to, times, Energy(barEnergy, mean, from, to)));
        }
        return result;
    }

    private static int Span((int Id, int From, int To, int Repeats) u) => (u.To - u.From) * u.Repeats;

    /// <summary>Consecutive identical runs are one section.</summary>
    private static List<(int Id, int From, int To, int Repeats)> Collapse(IReadOnlyList<string> keys, List<(int Id, int From, int To, int Repeats)> units)
    {
        var outList = new List<(int Id, int From, int To, int Repeats)>();
        foreach (var u in units)
        {
            if (outList.Count > 0)
            {
                var prev = outList[^1];
                int len = prev.To - prev.From;
                // Runs merge as repeats only when their bars are identical, not merely similar.
                if (prev.Id == u.Id && u.To - u.From == len && Exact(keys, prev.From, u.From, len * u.Repeats))
                { outList[^1] = (prev.Id, prev.From, prev.To, prev.Repeats + u.Repeats); continue; }
            }
            outList.Add(u);
        }
        return outList;
    }

    private static bool Similar(IReadOnlyList<string> keys, int aFrom, int aTo, int bFrom, int bTo)
    {
        if (aTo - aFrom != bTo - bFrom) return false;
        int len = aTo - aFrom, same = 0;
        for (int i = 0; i < len; i++) if (keys[aFrom + i] == keys[bFrom + i]) same++;
        // Needs 75% of bars equal, rounded up. For example, 3 of 4 bars, or 6 of 8.
        return same >= Math.Ceiling(len * 0.75);
    }

    private static bool Exact(IReadOnlyList<string> keys, int aFrom, int bFrom, int len)
    {
        for (int i = 0; i < len; i++) if (keys[aFrom + i] != keys[bFrom + i]) return false;
        return true;
    }

    private static int Energy(IReadOnlyList<double> barEnergy, double mean, int from, int to)
    {
        // With no energy data every section gets the middle level 2.
        if (mean <= 0) return 2;
        double relative = Enumerable.Range(from, to - from).Where(i => i < barEnergy.Count).Select(i => barEnergy[i])
                                    .DefaultIfEmpty(mean).Average() / mean;
        // For example, 1.3 × the mean gives 3, 0.7 × gives 1, and anything up to 1.25 × gives 2.
        return relative < 0.75 ? 1 : relative > 1.6 ? 4 : relative > 1.25 ? 3 : 2;
    }
}
