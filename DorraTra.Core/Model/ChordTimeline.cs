/*
 * Treats a chord chart as a flat timeline of chords whose lengths are counted in sixteenth steps,
 * and converts between chart text and that timeline for a given meter. Read goes through
 * ChordSheetEditor.ReadBars, expands continuations and "%" bars into merged runs, and numbers
 * their start steps. Write snaps runs to the meter grid, pads them to whole bars and rebuilds the
 * bar tokens. Each editing method reads the text into a (symbol, steps) list, changes the list and
 * writes it back, so a successful edit returns normalized text with start steps recomputed.
 */
namespace DorraTra.Core.Model;

/// <summary>一段拍子和弦：和弦持续 <paramref name="Steps"/> 个 16 分音格，从 <paramref name="StartStep"/> 开始。</summary>
public sealed record ChordBlock(string Symbol, int StartStep, int Steps);

/// <summary>
/// 和弦时间线：以“和弦 + 持续步数”表示和弦表。
///
/// 文本里的 <c>/</c> 或 <c>%</c> 表示“延续上一段”，读取时并回上一段；
/// 仅含 <c>%</c> 的小节重复上一小节。
///
/// 内部一律以 16 分音格计量；不同拍号下按该拍号的小节边界映射。
/// </summary>
public static class ChordTimeline
{
    /// <summary>
    /// These constants describe 4/4 only; Read and Write use the Meter's own values. StepsPerBar
    /// also serves as Insert's default length.
    /// </summary>
    public const int StepsPerBeat = 4;
    public const int StepsPerBar = StepsPerBeat * 4;

    private const string NoChord = "N.C.";

    /// <summary>
    /// 解析和弦表为拍子列表：逐小节铺轴，
    /// 延续记号并入上一段。
    /// 小节内的和弦按拍号的小节边界等距铺开；<c>/</c> 或 <c>%</c> 视为
    /// “延续上一段”。
    /// </summary>
    public static List<ChordBlock> Read(string? text, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        var runs = new List<(string Symbol, int Steps)>(); // 合并的持续拍
        List<string>? previousBar = null;                  // 上一小节的和弦序列，供“%”取用
        foreach (var bar in ChordSheetEditor.ReadBars(text))
        {
            List<string> slots = bar;
            // A "%" bar replays the last non-"%" bar's tokens, including its "/" marks.
            // previousBar is not updated here, so several "%" bars in a row all repeat that same
            // bar, and a "%" before any real bar is skipped.
            if (bar is ["%"])
            {
                if (previousBar is null)
                {
                    continue;
                }
                slots = previousBar;
            }
            else
            {
                previousBar = bar;
            }

            // 跨拍子时按小节内相对位置映射；刀宽是过程值，下次 Write 再规整
            int slotCount = slots.Count;
            int[] boundaries = meter.SlotBoundaries(slotCount);
            for (int index = 0; index < slotCount; index++)
            {
                int steps = (index + 1 < slotCount ? boundaries[index + 1] : meter.StepsPerBar) - boundaries[index];
                string symbol = slots[index];
                // Unlike ChordSheet.Parse, a continuation here joins the previous run even across
                // a bar line, so "| C | / |" reads as a single C run covering both bars. A
                // continuation with no run before it starts an "N.C." run, which later marks then
                // extend.
                if (symbol is "/" or "%")
                {
                    // 延续：并入上一段，别开新段
                    if (runs.Count == 0)
                    {
                        runs.Add((NoChord, steps));
                        continue;
                    }
                    runs[^1] = (runs[^1].Symbol, runs[^1].Steps + steps);
                    continue;
                }
                runs.Add((symbol, steps));
            }
        }

        var blocks = new List<ChordBlock>(runs.Count);
        // Start steps are running sums of the run lengths, so runs of 8 and 24 steps start at 0
        // and 8.
        int start = 0;
        foreach (var (symbol, steps) in runs)
        {
            blocks.Add(new ChordBlock(symbol, start, steps));
            start += steps;
        }
        return blocks;
    }

    /// <summary>
    /// 写为和弦符号（完全自给自足，与现有文本无关；允许空 blocks → 空串）：
    ///
    /// 1. 刀宽吸附到拍号网格；
    /// 2. 总长向上对齐到整小节，尾段延长补足；
    /// 3. 按小节切刀，保留边界分组并写符号（不把相同和弦合并）；
    /// 4. 行首行尾与小节之间各一个空格，每行 4 个小节。
    /// </summary>
    public static string Write(IReadOnlyList<(string Symbol, int Steps)> blocks, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        if (blocks.Count == 0)
        {
            return "";
        }
        int grid = meter.GridSteps, bar = meter.StepsPerBar, cells = meter.CellsPerBar;
        // Only Symbol and Steps are used, and positions come entirely from summing the snapped
        // lengths.
        var runs = blocks.Select(b => (b.Symbol, Steps: Snap(b.Steps, grid))).ToList();
        int total = runs.Sum(b => b.Steps);
        // With a 16-step bar and snapped runs of 8 and 4, the total of 12 leaves a remainder of
        // 12. The last run therefore grows by 4 to 8, and the chart fills exactly one bar.
        int remainder = total % bar;
        if (remainder != 0) // 尾段延长，补足整小节 — 不截断、不越界
        {
            var tail = runs[^1];
            runs[^1] = (tail.Symbol, tail.Steps + (bar - remainder));
            total += bar - remainder;
        }
        // Each cell is one grid unit. Only a run's first cell gets its symbol and the rest stay
        // null, which BarTokens writes as continuations, so adjacent equal chords stay separate.
        var cellSymbols = new string[total / grid];
        int position = 0;
        foreach (var (symbol, steps) in runs)
        {
            cellSymbols[position] = symbol;
            position += steps / grid;
        }
        var bars = new List<IReadOnlyList<string>>();
        for (int index = 0; index < cellSymbols.Length; index += cells)
        {
            string[] barCells = cellSymbols.Skip(index).Take(cells).ToArray();
            bars.Add(BarTokens(barCells, meter));
        }
        return ChordSheetEditor.WriteBars(bars);
    }

    /// <summary>
    /// 把一个小节的网格格子写成和弦符号序列：取能让和弦起点恰好落在边界上的
    /// 最少等分方式，空格子写为延续记号 <c>"/"</c>。
    /// </summary>
    private static List<string> BarTokens(string[] barCells, Meter meter)
    {
        int grid = meter.GridSteps;
        // Offset 0 is always a boundary, even when a run from the previous bar continues into this
        // bar, so such a bar begins with "/".
        var cells = new SortedSet<int> { 0 }; // 分拍
        for (int index = 0; index < barCells.Length; index++)
        {
            if (barCells[index] is not null)
            {
                cells.Add(index * grid);
            }
        }
        // Slot counts are tried from 1 upward, so the first match is the fewest even slots whose
        // boundaries all lie on the grid and exactly equal the set of chord starts. For example,
        // if SlotBoundaries(2) returns [0, 8] with grid 4 and chords start at cells 0 and 2, the
        // bar is written as two tokens.
        for (int slotCount = 1; slotCount <= barCells.Length; slotCount++)
        {
            int[] candidate = meter.SlotBoundaries(slotCount);
            if (candidate.Any(step => step % grid != 0) || !cells.SetEquals(candidate))
            {
                continue;
            }
            return candidate.Select(step => barCells[step / grid] ?? "/").ToList();
        }
        // When no even split matches, every cell is written out: its chord where one starts, and
        // "/" elsewhere.
        return [.. barCells.Select(c => c ?? "/")];
    }

    /// <summary>把第 <paramref name="index"/> 段的和弦换成 <paramref name="symbols"/> 中的一个或多个。</summary>
    public static string SetSymbol(string? text, int index, string symbols, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        int grid = meter.GridSteps;
        var list = ReadList(text, meter);
        if (!InRange(list, index))
        {
            return text ?? "";
        }
        // A null symbols string is treated as empty, and when no names remain the block is
        // removed.
        string[] names = (symbols ?? "").Split([' ', '\t', '\r', '\n'], StringSplitOptions.RemoveEmptyEntries);
        if (names.Length == 0)
        {
            return Remove(text, index, meter);
        }
        // 多个和弦：把被选拍数按和弦数再分配
        if (names.Length == 1)
        {
            list[index] = (names[0], list[index].Steps);
            return Write(list, meter);
        }
        int chordCount = names.Length;
        // Each new chord gets whole cells, at least one each. A 4-cell block shared among 3 names
        // gives base 1 with 1 extra cell to the first chord, so 8, 4 and 4 steps at grid 4. A
        // 2-cell block with 3 names grows to 3 cells, which pushes later blocks back.
        int usedCells = Math.Max(Snap(list[index].Steps, grid) / grid, chordCount);
        int baseCells = usedCells / chordCount;
        int extraCells = usedCells - baseCells * chordCount;
        var inserted = new List<(string Symbol, int Steps)>(chordCount);
        for (int slotIndex = 0; slotIndex < chordCount; slotIndex++)
        {
            inserted.Add((names[slotIndex], (baseCells + (slotIndex == 0 ? extraCells : 0)) * grid));
        }
        list.RemoveAt(index);
        list.InsertRange(index, inserted);
        return Write(list, meter);
    }

    /// <summary>拍长改 <paramref name="newSteps"/> 格（吸附到拍号网格）。</summary>
    public static string Resize(string? text, int index, int newSteps, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        var list = ReadList(text, meter);
        if (!InRange(list, index))
        {
            return text ?? "";
        }
        // Because Snap never returns less than one grid, a zero or negative length leaves a
        // one-cell block instead of removing it.
        list[index] = (list[index].Symbol, Snap(newSteps, meter.GridSteps));
        return Write(list, meter);
    }

    /// <summary>在第 <paramref name="index"/> 段之前插入一个新和弦（越界则贴齐边界）。steps 为 16 分音格数，默认 = 一整小节。</summary>
    public static string Insert(string? text, int index, string symbol, int steps = StepsPerBar, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        // A non-positive length, or the 4/4 default passed with another meter, becomes the meter's
        // full bar length.
        if (steps <= 0 || (steps == StepsPerBar && meter != Meter.FourFour))
        {
            steps = meter.StepsPerBar;
        }
        var list = ReadList(text, meter);
        // Clamping means an index of int.MaxValue, as Append passes, places the chord last.
        list.Insert(Math.Clamp(index, 0, list.Count), (symbol.Trim(), Snap(steps, meter.GridSteps)));
        return Write(list, meter);
    }

    /// <summary>末尾追加一个和弦。steps 为 16 分音格数，默认 = 一整小节。</summary>
    public static string Append(string? text, string symbol, int steps = StepsPerBar, Meter? meter = null)
        => Insert(text, int.MaxValue, symbol, steps, meter);

    /// <summary>删除第 <paramref name="index"/> 段（相邻段延续接上）；删空则返回空串。</summary>
    public static string Remove(string? text, int index, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        var list = ReadList(text, meter);
        if (!InRange(list, index))
        {
            return text ?? "";
        }
        // When Write re-lays the list, later blocks move earlier by the removed length. Removing
        // the only block leaves an empty list, for which Write returns "".
        list.RemoveAt(index);
        return Write(list, meter);
    }

    /// <summary>把第 <paramref name="from"/> 段移到第 <paramref name="to"/> 处（相邻段延续接上）。</summary>
    public static string Move(string? text, int from, int to, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        var list = ReadList(text, meter);
        if (!InRange(list, from) || !InRange(list, to))
        {
            return text ?? "";
        }
        var block = list[from];
        list.RemoveAt(from);
        // As in ChordSheetEditor.MoveBar, to is an index in the list after removal. Start steps
        // are recomputed, so the other blocks close up around the moved one.
        list.Insert(to, block);
        return Write(list, meter);
    }

    /// <summary>
    /// 在第 <paramref name="index"/> 段中点切一刀，后半替成 <paramref name="newSymbol"/>
    /// ；段只有 1 格时则就地改和弦，不切。
    /// </summary>
    public static string Split(string? text, int index, string newSymbol, Meter? meter = null)
    {
        meter ??= Meter.FourFour;
        int grid = meter.GridSteps;
        var list = ReadList(text, meter);
        if (!InRange(list, index))
        {
            return text ?? "";
        }
        var (symbol, steps) = list[index];
        int liveCells = Snap(steps, grid) / grid;
        // A block of one cell cannot be halved, so it takes the new symbol and is set to exactly
        // one grid. Otherwise a 3-cell block becomes 2 cells of the old chord followed by 1 cell
        // of the new one.
        if (liveCells <= 1)
        {
            list[index] = (newSymbol.Trim(), grid);
            return Write(list, meter);
        }
        int leftCells = (liveCells + 1) / 2; // 奇数拍左右差 1，合计不变
        list[index] = (symbol, leftCells * grid);
        list.Insert(index + 1, (newSymbol.Trim(), (liveCells - leftCells) * grid));
        return Write(list, meter);
    }

    private static List<(string Symbol, int Steps)> ReadList(string? text, Meter meter)
        => Read(text, meter).Select(b => (b.Symbol, b.Steps)).ToList();

    private static bool InRange<T>(List<T> list, int index) => index >= 0 && index < list.Count;

    /// <summary>
    /// Rounds to the nearest multiple of grid, with halves rounding up, and never returns less than
    /// one grid. With grid 4, 5 becomes 4, 6 becomes 8 and 1 becomes 4.
    /// </summary>
    private static int Snap(int steps, int grid) =>
        Math.Max(grid, (steps + grid / 2) / grid * grid);
}
