/*
 * Edits a chord chart as plain text: it reads the text into lists of chord symbols per bar,
 * changes those lists and writes them back in one normalized layout. Each edit method runs
 * ReadBars, checks its index and then calls WriteBars. An out-of-range index returns the input
 * unchanged, with null becoming an empty string, rather than normalized text. Symbols, including
 * "/" and "%", are kept exactly as written, and no timing is applied.
 */
namespace DorraTra.Core.Model;

/// <summary>
/// 和弦小节编辑：对和弦表做结构化操作（改某小节、加减小节），
/// 输出规范文本（每行 4 个小节）。
/// 每个小节至多 4 个和弦。
/// </summary>
public static class ChordSheetEditor
{
    private const int MaxChordsPerBar = 4;
    private const int BarsPerLine = 4;

    /// <summary>
    /// 把和弦表文本拆成小节列表（每小节为和弦符号序列）。
    /// </summary>
    public static List<List<string>> ReadBars(string? text)
    {
        var bars = new List<List<string>>();
        if (string.IsNullOrWhiteSpace(text))
        {
            return bars;
        }

        // Splitting matches ChordSheet.Parse: spaces separate chords within one bar only when the
        // text contains a pipe, and otherwise each token is a bar. Bars with no symbols are
        // skipped.
        bool pipeSeparated = text.Contains('|');
        var barTexts = pipeSeparated
            ? text.Split(['|', '\n', '\r'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            : text.Split([' ', '\t', '\n', '\r'], StringSplitOptions.RemoveEmptyEntries);

        foreach (string barText in barTexts)
        {
            string[] symbols = barText.Split([' ', '\t'], StringSplitOptions.RemoveEmptyEntries);
            if (symbols.Length > 0)
            {
                bars.Add(symbols.ToList());
            }
        }
        return bars;
    }

    /// <summary>
    /// 把小节列表写成规范文本，每行 <see cref="BarsPerLine"/> 个小节，
    /// 行首行尾与小节之间用单个空格，小节之间用竖线分隔。
    /// </summary>
    public static string WriteBars(IReadOnlyList<IReadOnlyList<string>> bars)
    {
        if (bars.Count == 0)
        {
            return "";
        }

        var lines = new List<string>();
        for (int from = 0; from < bars.Count; from += BarsPerLine)
        {
            int to = Math.Min(from + BarsPerLine, bars.Count);
            var barTexts = new List<string>(to - from);
            for (int i = from; i < to; i++)
            {
                barTexts.Add(string.Join(" ", bars[i]));
            }
            // Bars ["C","G"] and ["Am"] give "| C G | Am |", and a fifth bar starts a new line
            // joined by "\n". Because the output contains pipes, reading it back keeps multi-chord
            // bars together.
            lines.Add("| " + string.Join(" | ", barTexts) + " |");
        }
        return string.Join("\n", lines);
    }

    /// <summary>把第 <paramref name="barIndex"/> 小节替换为单个和弦。</summary>
    public static string ReplaceBar(string? text, int barIndex, string symbol)
    {
        var bars = ReadBars(text);
        if (!InRange(bars, barIndex))
        {
            return text ?? "";
        }
        bars[barIndex] = [symbol];
        return WriteBars(bars);
    }

    /// <summary>向第 <paramref name="barIndex"/> 小节添加和弦（最多 <see cref="MaxChordsPerBar"/> 个，满则替换最后一个）。</summary>
    public static string AddToBar(string? text, int barIndex, string symbol)
    {
        var bars = ReadBars(text);
        if (!InRange(bars, barIndex))
        {
            return text ?? "";
        }
        var slots = bars[barIndex];
        // A bar that already holds four chords gets its last chord overwritten, so this method
        // never grows a bar past the limit.
        if (slots.Count >= MaxChordsPerBar)
        {
            slots[^1] = symbol;
        }
        else
        {
            slots.Add(symbol);
        }
        return WriteBars(bars);
    }

    /// <summary>在末尾追加一个小节。</summary>
    public static string AppendBar(string? text, string symbol)
    {
        var bars = ReadBars(text);
        bars.Add([symbol]);
        return WriteBars(bars);
    }

    /// <summary>在第 <paramref name="barIndex"/> 位置插入一个小节（越界则贴齐边界）。</summary>
    public static string InsertBar(string? text, int barIndex, string symbol)
    {
        var bars = ReadBars(text);
        // Clamping lets any index work: a negative value inserts at the front, and a value past
        // the end appends.
        int index = Math.Clamp(barIndex, 0, bars.Count);
        bars.Insert(index, [symbol]);
        return WriteBars(bars);
    }

    /// <summary>删除第 <paramref name="barIndex"/> 小节。</summary>
    public static string RemoveBar(string? text, int barIndex)
    {
        var bars = ReadBars(text);
        if (!InRange(bars, barIndex))
        {
            return text ?? "";
        }
        bars.RemoveAt(barIndex);
        return WriteBars(bars);
    }

    /// <summary>把第 <paramref name="from"/> 小节移到第 <paramref name="to"/> 位置。</summary>
    public static string MoveBar(string? text, int from, int to)
    {
        var bars = ReadBars(text);
        if (!InRange(bars, from) || !InRange(bars, to))
        {
            return text ?? "";
        }
        // The target index refers to the list after removal, so with bars A B C, moving 0 to 2
        // gives B C A. Both indices must name existing bars, which keeps to a valid insert
        // position.
        var bar = bars[from];
        bars.RemoveAt(from);
        bars.Insert(to, bar);
        return WriteBars(bars);
    }

    private static bool InRange(List<List<string>> bars, int index) => index >= 0 && index < bars.Count;
}
