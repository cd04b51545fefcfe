namespace DorraTra.Core.Arrangement;

/// <summary>
/// General MIDI drum numbers are fixed. Alsaro uses these actual note values, not a
/// local pad labeling convention, so future mapping tables have a single source.
/// </summary>
public static class Drum
{
    public const int Kick = 36;
    public const int Rim = 37;
    public const int Snare = 40;
    public const int Clap = 39;
    public const int ClosedHat = 42;
    public const int PedalHat = 44;
    public const int OpenHat = 46;
    public const int LowTom = 45;
    public const int MidTom = 47;
    public const int HighTom = 50;
    public const int Crash = 49;
    public const int Ride = 51;
    public const int RideBell = 53;
    public const int Tambourine = 54;
    public const int Cowbell = 56;
    public const int Shaker = 70;
    /// <summary>
    /// Alias for Rim, so both are note 37; a switch or map keyed by note cannot hold separate
    /// entries for them.
    /// </summary>
    public const int SideStick = Rim;
}
