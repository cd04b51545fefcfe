/*
 * Data holder for a virtual MIDI clip: name, pass, part, program, a Start–End span whose End
 * defaults to long.MaxValue, and notes timed relative to Start.
 */
namespace DorraTra.Core.Model;

/// <summary>
/// 列表的最小单元：一段虚拟 MIDI。
/// </summary>
public sealed class Clip
{
    public string Name { get; set; } = "";

    /// <summary>节段编号；-1 = 全轮通用。</summary>
    public int Pass { get; set; } = -1;

    public Part Part { get; set; }

    public int Program { get; set; }

    public long Start { get; set; }

    public long End { get; set; } = long.MaxValue;

    public List<ClipNote> Notes { get; set; } = [];
}

/// <summary>片段内的虚拟音符；坐标相对片段起点（从 0 开始）。</summary>
public sealed record ClipNote(int Note, int Velocity, long Start, long Length);
