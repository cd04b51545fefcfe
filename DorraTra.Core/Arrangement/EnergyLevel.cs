namespace DorraTra.Core.Arrangement;

/// <summary>A section's energy (1 Soft, 2 Normal, 3 Big, 4 Max) and what it takes from a style's three levels.</summary>
public static class EnergyLevel
{
    /// <summary>
    /// Out-of-range energies clamp: 0 or less reads as Soft, 5 or more as Max.
    /// </summary>
    public static string Name(int energy) => Math.Clamp(energy, 1, 4) switch
    {
        1 => "Soft",
        2 => "Normal",
        3 => "Big",
        _ => "Max",
    };

    /// <summary>Big and Max both play a style's top level; Max plays it harder.</summary>
    public static int StyleLevel(int energy) => Math.Clamp(energy, 1, 3);

    /// <summary>
    /// A style without the wanted level falls back to level 2, then to any level. A style with no
    /// levels at all makes First throw.
    /// </summary>
    public static StyleVariation Variation(Style style, int energy) =>
        style.Energy.TryGetValue(StyleLevel(energy), out var exact) ? exact
        : style.Energy.TryGetValue(2, out var mid) ? mid
        : style.Energy.Values.First();

    /// <summary>How much louder each note plays at this energy.</summary>
    public static int VelocityLift(int energy) => Math.Clamp(energy, 1, 4) switch
    {
        1 => -6,
        2 => 0,
        3 => 4,
        _ => 10,
    };
}
