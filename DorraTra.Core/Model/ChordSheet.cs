/*
 * Turns chord-chart text into a list of bars, each a list of BarSlot positions measured in
 * sixteenth steps for the given meter, or 4/4 when none is passed. Bars are split first, and then
 * each bar's chords are placed at the meter's slot boundaries. Continuation marks either stretch
 * an earlier slot or carry a chord over from the previous bar.
 */
namespace DorraTra.Core.Model;

/// <summary>
/// 1 小节 = 16 个 16 分音等距位置。
/// </summary>
public static class ChordSheet
{
    public const int StepsPerBar = 16;

    /// <summary>
    /// 解析和弦表。空格分隔决定小节内和弦数，<c>|</c> 或换行分隔小节，4/4
    /// 小节内的和弦等距铺到 16 个 16 分音位置（1 个=整小节，2 个=每个 2 拍…）；
    /// 其它拍号下按该拍号的小节边界铺。<c>/</c> 或 <c>%</c> 表示“延续上一个和弦”；
    /// 只写 <c>%</c> 的小节表示“重复上一小节”。
    /// </summary>
    public static List<List<BarSlot>> Parse(string? text, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        int stepsPerBar = meter.StepsPerBar;
        var bars = new List<List<BarSlot>>();
        if (string.IsNullOrWhiteSpace(text))
        {
            return bars;
        }

        // With a pipe anywhere in the text, pipes and line breaks split bars and spaces split
        // chords within a bar. Without a pipe, every whitespace-separated token becomes its own
        // one-chord bar, so "C G Am" gives three bars.
        bool pipeSeparated = text.Contains('|');
        var barTexts = pipeSeparated
            ? text.Split(['|', '\n', '\r'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            : text.Split([' ', '\t', '\n', '\r'], StringSplitOptions.RemoveEmptyEntries);

        foreach (string barText in barTexts)
        {
            string[] symbols = barText.Split([' ', '\t'], StringSplitOptions.RemoveEmptyEntries);
            if (symbols.Length == 0)
            {
                continue;
            }
            if (symbols is ["%"])
            {
                // A "%" bar that comes before any real bar has nothing to copy and is dropped.
                // Otherwise the previous bar's slots are copied into a new list.
                if (bars.Count > 0)
                {
                    bars.Add([.. bars[^1]]); // 重复上一小节
                }
                continue;
            }

            int[] boundaries = meter.SlotBoundaries(symbols.Length);
            var slots = new List<BarSlot>();
            for (int i = 0; i < symbols.Length; i++)
            {
                int start = boundaries[i];
                // The last slot runs to the end of the bar, so with boundaries [0, 8] in a 16-step
                // bar the slots span 0–8 and 8–16.
                int end = i + 1 < symbols.Length ? boundaries[i + 1] : stepsPerBar;
                if (symbols[i] is "/" or "%")
                {
                    // Inside a bar, a continuation widens the slot before it up to this slot's
                    // end. At the start of a bar it opens a new slot holding the previous bar's
                    // last chord, or "N.C." in the first bar. Every added bar has at least one
                    // slot, so bars[^1][^1] exists.
                    if (slots.Count > 0)
                    {
                        BarSlot previous = slots[^1];
                        slots[^1] = previous with { LengthSteps = end - previous.StartStep };
                    }
                    else
                    {
                        string symbol = bars.Count > 0 ? bars[^1][^1].Symbol : "N.C.";
                        slots.Add(new BarSlot(symbol, start, end - start));
                    }
                }
                else
                {
                    slots.Add(new BarSlot(symbols[i], start, end - start));
                }
            }
            bars.Add(slots);
        }
        return bars;
    }
}
