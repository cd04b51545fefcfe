using System;
using System.Collections.Generic;
using System.Linq;

namespace DorraTra.Core.Model;

/// <summary>A time signature with its step grid and how its tempo maps onto quarter notes.</summary>
public sealed record Meter(string Id, int Numerator, int Denominator, int StepsPerBar, int StepsPerBeat, int GridSteps, double QuarterTempoFactor, string Description)
{
    /// <summary>
    /// Sixteen steps at four per beat makes each step a sixteenth note.
    /// </summary>
    public static readonly Meter FourFour = new("4/4", 4, 4, 16, 4, 4, 1.0, "Common time: four beats to a bar");
    public static readonly Meter ThreeFour = new("3/4", 3, 4, 12, 4, 4, 1.0, "Waltz time: three beats to a bar");
    /// <summary>
    /// Its beat is a dotted quarter, so tempo 80 gives QuarterBpm 120. Two beats of six steps fill
    /// the bar, and CellsPerBar is 6.
    /// </summary>
    public static readonly Meter SixEight = new("6/8", 6, 8, 12, 6, 2, 1.5, "Compound time: two swaying beats of three eighths");

    public static IReadOnlyList<Meter> All { get; } = [FourFour, ThreeFour, SixEight];

    /// <summary>Unknown ids fall back to common time.</summary>
    public static Meter Parse(string? id) => All.FirstOrDefault(m => m.Id == id?.Trim()) ?? FourFour;

    public int BeatsPerBar => StepsPerBar / StepsPerBeat;

    public int CellsPerBar => StepsPerBar / GridSteps;

    /// <summary>Step offsets where each of n chords in one bar starts.</summary>
    public int[] SlotBoundaries(int n)
    {
        // Zero or negative counts also get a single slot at the bar start.
        if (n <= 1) return [0];
        return (Id, n) switch
        {
            ("4/4", 2) => [0, 8],
            ("4/4", 3) => [0, 8, 12],
            ("3/4", 2) => [0, 8],
            _ => Enumerable.Range(0, n).Select(i => (int)Math.Round((double)StepsPerBar * i / n)).ToArray()
        };
    }

    public double QuarterBpm(int tempo) => tempo * QuarterTempoFactor;

    public override string ToString() => Id;
}
