/*
 * Defines thirty ready-made arrangement styles in three genre groups of ten and hands them out
 * through Styles(), the only non-private member. Each private factory fills one Style with
 * identity text, a default tempo, a swing amount, three program numbers and three pattern groups
 * built through StyleKit helpers. Energy is E over three V calls, each pairing a D map of
 * (constant, pattern) rows with three more strings. Fills is F over three D maps, and Ending is
 * End over three strings. The constants at the top are shared by every factory, and nothing is
 * cached, so each call to Styles() builds new objects.
 */
namespace DorraTra.Core.Arrangement.Styles;

/// <summary>
/// Holds no state beyond the constants below, so factories can be reordered or added freely as long
/// as each one is also listed in Styles(). Pattern strings are written as sixteen characters,
/// either in four groups of four separated by spaces or, mostly for Ending and some last strings,
/// as one unbroken run of sixteen.
/// </summary>
internal static class MetalPunkCinematicStyles
{
    /// <summary>
    /// Integer keys that each D row pairs with its pattern string. A row takes its meaning from the
    /// number it carries, so changing a value here changes that row in every style that names it.
    /// For example, S is 40 everywhere it appears, across all three genres.
    /// </summary>
    private const int K = 36, S = 40, Rm = 37, Cl = 39, H = 42, Ph = 44, Oh = 46, Cr = 49, Cr2 = 57, Rd = 51, Bl = 53, Ch = 52,
        Sp = 55, Tb = 54, Cb = 56, Sh = 70;
    /// <summary>
    /// Six rising values, from 41 to 50, used mostly in the last group of fill rows. In the
    /// HardRock second fill, for example, the T6 row hits position 14 and the T3 row hits position
    /// 16, giving a short run in the final four positions before the next bar. The cinematic styles
    /// also use T1 and T3 inside Energy rows.
    /// </summary>
    private const int T1 = 41, T2 = 43, T3 = 45, T4 = 47, T5 = 48, T6 = 50;
    /// <summary>
    /// Shared Genre labels. HR is assigned to the first ten factories, PS to the next ten and CN to
    /// the last ten, so editing one string renames the whole group at once. The Id prefixes "hrm-",
    /// "punk-" and "cine-" follow the same split and are kept separately in each factory.
    /// </summary>
    private const string HR = "Hard Rock & Metal", PS = "Punk & Ska", CN = "Cinematic";

    /// <summary>
    /// Builds all thirty styles on each call by invoking every factory once, in genre order: ten
    /// HR, then ten PS, then ten CN. Each factory uses new(), so callers get fresh Style instances
    /// and cannot change what a later call returns. A factory that is defined but missing from this
    /// list is never returned. All thirty Id values here are distinct.
    /// </summary>
    public static IEnumerable<Style> Styles() =>
    [
        HardRock(), Gallop(), Thrash(), Doom(), Glam(), NuMetal(), Power(), Grunge(), Stoner(), Breakdown(),
        PunkRock(), PopPunk(), Hardcore(), SkatePunk(), TwoTone(), SkaPunk(), ThirdWave(), PostPunk(), Garage(), Rocksteady(),
        Epic(), Ambient(), Tension(), Heroic(), Piano(), SciFi(), Trailer(), Lullaby(), Adventure(), Noir()
    ];

    // ---------------- Hard Rock & Metal ----------------
    private static Style HardRock() => new() { Id = "hrm-hard-rock", Genre = HR, Name = "Hard Rock",
        Description = "Big mid-tempo riff rock with power chords and a stomping backbeat.",
        DefaultTempo = 118, Swing = 0, BassProgram = 34, KeysProgram = 30, PadProgram = T6,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R--- ---- R--- ----", "b--- ---- b--- ----", ""),
            StyleKit.V(StyleKit.D((K, "x... ..x. x.x. ...."), (S, ".... x... .... x..."), (H, "xxxx xxxx xxxx xxxx")), "R.R. R.R. R.R. R.R.", "b-b- b-b- b-b- b-b-", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... ..x. x.x. ..x."), (S, ".... X... .... X..."), (Oh, "x.x. x.x. x.x. x.x.")), "R-RR R-RR R-RR R-A.", "b-bb b-bb b-bb b-b-", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x.x."), (H, "x.x. x.x. x.x. ....")),
            StyleKit.D((K, "x... ..x. x... ...."), (S, ".... x... x.x. x.x."), (T6, ".... .... .... .x.."), (T3, ".... .... .... ...x")),
            StyleKit.D((K, "x... ..x. x... x..."), (S, ".... x... xxxx ...."), (T6, ".... .... .... x..."), (T4, ".... .... .... .x.."), (T3, ".... .... .... ..xx"))),
        Ending = StyleKit.End("R---------------", "b---------------", "X---------------") };

    /// <summary>
    /// The K row carries the gallop: "x.xx ..xx" repeated gives 10 hits in the first Energy slot,
    /// and "x.xx" four times gives 12 in the second and third. The first two strings after D copy
    /// the K positions exactly. "R.RR ..RR" and "b.bb ..bb" line up with "x.xx ..xx", so a change
    /// to the K rhythm should be copied into those strings to keep them locked together.
    /// </summary>
    private static Style Gallop() => new() { Id = "hrm-heavy-metal-gallop", Genre = HR, Name = "Heavy Metal Gallop",
        Description = "Galloping kick and pick-bass triplet-feel riffing in classic heavy metal style.",
        DefaultTempo = 148, Swing = 0, BassProgram = 34, KeysProgram = 30, PadProgram = T5,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x.xx ..xx x.xx ..xx"), (S, ".... x... .... x..."), (Rd, "x... x... x... x...")), "R.RR ..RR R.RR ..RR", "b.bb ..bb b.bb ..bb", ""),
            StyleKit.V(StyleKit.D((K, "x.xx x.xx x.xx x.xx"), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.RR R.RR R.RR R.RR", "b.bb b.bb b.bb b.bb", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "x.xx x.xx x.xx x.xx"), (S, ".... X... .... X..."), (Rd, "x.x. x.x. x.x. x.x.")), "R.RR R.RR R.RR 5.RR", "b.bb b.bb b.bb b.bb", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x.xx ..xx x.xx ...."), (S, ".... x... .... xxxx")),
            StyleKit.D((K, "x.xx x.xx x... ...."), (S, ".... x... xxxx ...."), (T6, ".... .... .... x.x."), (T3, ".... .... .... .x.x")),
            StyleKit.D((K, "x.xx x.xx x.xx x.xx"), (S, ".... .... xxxx ...."), (T6, ".... xxxx .... ...."), (T4, ".... .... .... xxxx"), (Cr, "X... .... .... ...."))),
        Ending = StyleKit.End("R---------------", "b---------------", "") };

    /// <summary>
    /// The three Energy slots double the K density each time: 4 hits ("x..." x4), then 8 ("x.x."
    /// x4), then 16 ("xxxx" x4). The S row stays on positions 3, 7, 11 and 15 throughout, with
    /// lowercase x in the first two slots and capital X in the third. The first two strings after D
    /// follow the same growth, from eight marks per bar to sixteen.
    /// </summary>
    private static Style Thrash() => new() { Id = "hrm-thrash", Genre = HR, Name = "Thrash",
        Description = "Breakneck skank beat with palm-mute eighths and snare on every offbeat.",
        DefaultTempo = 190, Swing = 0, BassProgram = 34, KeysProgram = 29, PadProgram = 0,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, "..x. ..x. ..x. ..x."), (H, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "b.b. b.b. b.b. b.b.", ""),
            StyleKit.V(StyleKit.D((K, "x.x. x.x. x.x. x.x."), (S, "..x. ..x. ..x. ..x."), (Rd, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "bbbb bbbb bbbb bbbb", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "xxxx xxxx xxxx xxxx"), (S, "..X. ..X. ..X. ..X."), (Rd, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "bbbb bbbb bbbb bbbb", "")),
        Fills = StyleKit.F(StyleKit.D((K, "x.x. x.x. x.x. x.x."), (S, "..x. ..x. xxxx xxxx")),
            StyleKit.D((K, "xxxx xxxx xxxx xxxx"), (S, "..x. ..x. xxxx ...."), (T6, ".... .... .... xxxx")),
            StyleKit.D((K, "xxxx xxxx xxxx xxxx"), (S, "xxxx xxxx xxxx ...."), (T4, ".... .... xxxx ...."), (T3, ".... .... .... xxxx"))),
        Ending = StyleKit.End("R---------------", "b---------------", "") };

    /// <summary>
    /// Its DefaultTempo of 56 is the lowest in this file. The first slot has only one K hit at
    /// position 1 and one S hit at position 9, and every slot repeats "X---------------" as its
    /// last string. The third fill descends T4, T3, T1 on positions 13, 15 and 16. The second
    /// string after D in slot three and in Ending uses "X---" where the other slots use "b---".
    /// </summary>
    private static Style Doom() => new() { Id = "hrm-doom", Genre = HR, Name = "Doom",
        Description = "Crushingly slow, heavy chords with huge space between the hits.",
        DefaultTempo = 56, Swing = 0, BassProgram = 33, KeysProgram = 30, PadProgram = 91,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... .... ...."), (S, ".... .... x... ...."), (Rd, "x... .... x... ....")), "R--- ---- ---- ----", "b--- ---- ---- ----", "X---------------"),
            StyleKit.V(StyleKit.D((K, "x... .... ..x. ...."), (S, ".... .... x... ...."), (Cr, "x... .... .... ...."), (H, "x... .... x... ....")), "R--- ---- R--- ----", "b--- ---- b--- ----", "X---------------"),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... .... x.x. ...."), (S, ".... .... X... ...."), (Ch, ".... .... .... x...")), "R--- ---- R--- 5---", "X--- ---- X--- ----", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... .... ...."), (T1, ".... .... x... ....")),
            StyleKit.D((K, "x... .... x... ...."), (S, ".... .... x... ...."), (T3, ".... .... .... x..."), (T1, ".... .... .... ..x.")),
            StyleKit.D((K, "x... .... x... x..."), (S, ".... .... x... ...."), (T4, ".... .... .... x..."), (T3, ".... .... .... ..x."), (T1, ".... .... .... ...x"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// The first slot puts the Cl row, not S, on positions 5 and 13. The second slot layers Cl on
    /// top of S at the same positions. Glam is the only style in this file that uses Cb, which
    /// appears in the third slot on positions 1, 5, 9 and 13, and that slot stacks six rows. The
    /// last string starts empty, then becomes "..x. .... ..x. ....", then gets a long mark at
    /// positions 1 and 9.
    /// </summary>
    private static Style Glam() => new() { Id = "hrm-glam-metal", Genre = HR, Name = "Glam Metal",
        Description = "Bouncy hair-metal party groove with claps, big hats and synth-brass stabs.",
        DefaultTempo = 112, Swing = 0, BassProgram = 36, KeysProgram = 29, PadProgram = 62,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (Cl, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R--- R--- R--- R---", "b--- b--- b--- b---", ""),
            StyleKit.V(StyleKit.D((K, "x... x..x x... x.x."), (S, ".... x... .... x..."), (Cl, ".... x... .... x..."), (Oh, "..x. ..x. ..x. ..x.")), "R-R. R-R. R-R. R-5.", "b-b. b-b. b-b. b-b.", "..x. .... ..x. ...."),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... x..x x.x. x..x"), (S, ".... X... .... X..."), (Cl, ".... x... .... x..."), (Oh, "x.x. x.x. x.x. x.x."), (Cb, "x... x... x... x...")), "R-RR -R-R R-RR -R5A", "X-X. X-X. X-X. X-b.", "X--- ---- X--- ----")),
        Fills = StyleKit.F(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x.x.")),
            StyleKit.D((K, "x... x... x... ...."), (S, ".... x... x.x. x.x."), (T6, ".... .... .... x..."), (T3, ".... .... .... ..xx")),
            StyleKit.D((K, "x... x..x x... x..."), (S, ".... x... xxxx x..."), (T6, ".... .... .... x.x."), (T4, ".... .... .... .x.x"), (T3, ".... .... .... ...x"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// The first slot's K hits on positions 1, 4, 7, 10 and 13, and the next two strings mark
    /// exactly those positions ("R..R ..R. .R.. R..." and "b..b ..b. .b.. b..."), keeping the
    /// stop-start rhythm locked. The third slot opens with Ch instead of Cr. Its first string ends
    /// "..R8", the only use of 8 in this group besides PostPunk.
    /// </summary>
    private static Style NuMetal() => new() { Id = "hrm-nu-metal", Genre = HR, Name = "Nu-Metal",
        Description = "Down-tuned syncopated stop-start groove with staccato bass and chugging chords.",
        DefaultTempo = 96, Swing = 0, BassProgram = 38, KeysProgram = 30, PadProgram = 95,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x..x ..x. .x.. x..."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R..R ..R. .R.. R...", "b..b ..b. .b.. b...", ""),
            StyleKit.V(StyleKit.D((K, "x..x ..x. .x.x ..x."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x."), (Cl, ".... .... .... ..x.")), "R..R ..R. .R.R ..R.", "b..b ..b. .b.b ..b.", "X---------------"),
            StyleKit.V(StyleKit.D((Ch, "X... .... .... ...."), (K, "x..x ..x. xx.x ..xx"), (S, ".... X... .... X..."), (Oh, "x.x. x.x. x.x. x.x.")), "R..R ..R. RR.R ..R8", "b..b ..b. bb.b ..bb", "X--- ---- ---- ----")),
        Fills = StyleKit.F(StyleKit.D((K, "x..x ..x. .x.. ...."), (S, ".... x... .... x...")),
            StyleKit.D((K, "x..x ..x. .x.. x..."), (S, ".... x... ...x x.x."), (T3, ".... .... .... ..x.")),
            StyleKit.D((K, "x..x ..x. xx.x ..xx"), (S, ".... x... xxxx ...."), (T6, ".... .... .... x.x."), (T3, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "b---------------", "X---------------") };

    /// <summary>
    /// K goes from 8 hits in the first slot to 16 in the second and third. All three slots keep the
    /// same last string "X---------------", so the higher slots gain density without changing that
    /// line. The second string after D fills in gradually: "b--- ---- b--- ----", then "b--- b-bb
    /// b--- b-bb", then sixteen b marks.
    /// </summary>
    private static Style Power() => new() { Id = "hrm-power-metal", Genre = HR, Name = "Power Metal",
        Description = "Soaring double-kick power metal with galloping bass and string pads.",
        DefaultTempo = 168, Swing = 0, BassProgram = 34, KeysProgram = 30, PadProgram = Cr,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x.x. x.x. x.x. x.x."), (S, ".... x... .... x..."), (Rd, "x.x. x.x. x.x. x.x.")), "R--- R--- R--- R---", "b--- ---- b--- ----", "X---------------"),
            StyleKit.V(StyleKit.D((K, "xxxx xxxx xxxx xxxx"), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.RR R.RR R.RR R.RR", "b--- b-bb b--- b-bb", "X---------------"),
            StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "xxxx xxxx xxxx xxxx"), (S, ".... X... .... X..."), (Rd, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "bbbb bbbb bbbb bbbb", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x.x. x.x. x.x. x.x."), (S, ".... x... .... xxxx")),
            StyleKit.D((K, "xxxx xxxx xxxx xxxx"), (S, ".... x... xxxx ...."), (T6, ".... .... .... xxxx")),
            StyleKit.D((K, "xxxx xxxx xxxx xxxx"), (S, "xxxx .... xxxx ...."), (T6, ".... xxxx .... ...."), (T4, ".... .... .... xxxx"), (Cr, "X... .... .... ...."))),
        Ending = StyleKit.End("R---------------", "b---------------", "X---------------") };

    /// <summary>
    /// Swing is 0.12, one of only five non-zero swing values in this file (the others are 0.08,
    /// 0.55, 0.55 and 0.6). The second string after D uses x and X instead of b. In the third slot,
    /// "X--x X--x X-x. X---" starts each group with capital X. The last string in every slot is
    /// empty, as is the third string of Ending.
    /// </summary>
    private static Style Grunge() => new() { Id = "hrm-grunge", Genre = HR, Name = "Grunge",
        Description = "Loose, sludgy, slightly behind-the-beat rock with open hats and fuzzy chords.",
        DefaultTempo = 102, Swing = 0.12, BassProgram = 33, KeysProgram = 29, PadProgram = 0,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... ..x. ...."), (S, ".... x... .... x..."), (Oh, "x... x... x... x...")), "R--- ---- ---- R---", "x--- ---- ---- x---", ""),
            StyleKit.V(StyleKit.D((K, "x... ..x. ..x. ...."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x."), (Oh, ".... .... .... ..x.")), "R--. R--. R.-. R---", "x--- x--- x-x- x---", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... ..x. x.x. ...x"), (S, ".... X... .... X..."), (Oh, "x.x. x.x. x.x. x.x.")), "R-R. R-R. R-R. R-5.", "X--x X--x X-x. X---", "")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... ..x. ...."), (S, ".... x... .... x...")),
            StyleKit.D((K, "x... ..x. ..x. ...."), (S, ".... x... x.x. x..."), (T3, ".... .... .... .x.x")),
            StyleKit.D((K, "x... ..x. x.x. ...x"), (S, ".... x... xx.x x..."), (T4, ".... .... .... .x.."), (T3, ".... .... .... ..xx"))),
        Ending = StyleKit.End("R---------------", "X---------------", "") };

    /// <summary>
    /// DefaultTempo is 80 and Swing is 0.55. The last string moves through the letters o, x and X
    /// as the slots rise: "o---------------", then "x---------------", then "X---------------".
    /// Each slot's first string ends its bar on 5: "5---", then "5.R.", then "5A".
    /// </summary>
    private static Style Stoner() => new() { Id = "hrm-stoner-rock", Genre = HR, Name = "Stoner Rock",
        Description = "Slow fuzzed-out desert shuffle with a rolling bass and Hammond organ drone.",
        DefaultTempo = 80, Swing = 0.55, BassProgram = 34, KeysProgram = 30, PadProgram = 16,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..."), (Rd, "x.x. x.x. x.x. x.x.")), "R--- R--- R--- 5---", "b--- ---- b--- ----", "o---------------"),
            StyleKit.V(StyleKit.D((K, "x... ..x. x... ..x."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. 5.R.", "b-b. b-b. b-b. b-b.", "x---------------"),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x..x ..x. x..x ..x."), (S, ".... X... .... X..."), (Oh, "x.x. x.x. x.x. x.x.")), "R.RR .R.R R.RR .R5A", "X-bb -b-b X-bb -b-b", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x...")),
            StyleKit.D((K, "x... ..x. x... ...."), (S, ".... x... ..x. x.x."), (T3, ".... .... .... ..x.")),
            StyleKit.D((K, "x..x ..x. x..x ...."), (S, ".... x... x.x. xxx."), (T4, ".... .... .... x..."), (T3, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "b---------------", "X---------------") };

    /// <summary>
    /// Every slot keeps Ch on positions 1 and 9 and puts S only on position 9, so its single S hit
    /// per bar stays fixed while K thickens from 1 hit to 5 and then to 9. The third slot uses
    /// capital X for Ch and S and adds a lone T1 hit at position 16.
    /// </summary>
    private static Style Breakdown() => new() { Id = "hrm-metalcore-breakdown", Genre = HR, Name = "Metalcore Breakdown",
        Description = "Half-time breakdown with a stomping snare, china crashes and low synth-bass chugs.",
        DefaultTempo = 140, Swing = 0, BassProgram = 39, KeysProgram = 30, PadProgram = 94,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... .... ...."), (S, ".... .... x... ...."), (Ch, "x... .... x... ....")), "R--- ---- ---- ----", "b--- ---- ---- ----", "X---------------"),
            StyleKit.V(StyleKit.D((K, "x..x ..x. .... ..x."), (S, ".... .... x... ...."), (Ch, "x... .... x... ....")), "R--- ..RR ---- RR..", "b--- ..bb ---- bb..", ""),
            StyleKit.V(StyleKit.D((Ch, "X... .... X... ...."), (K, "x..x ..xx .x.. xx.x"), (S, ".... .... X... ...."), (T1, ".... .... .... ...x")), "R--R ..RR .R.. RR.R", "b..b ..bb .b.. bb.b", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... .... ...."), (S, ".... .... x... ....")),
            StyleKit.D((K, "x..x ..x. .... xxxx"), (S, ".... .... x... ...."), (T3, ".... .... .... x...")),
            StyleKit.D((K, "x..x ..xx .x.. xxxx"), (S, ".... .... X... xxxx"), (T4, ".... .... .... x..."), (T1, ".... .... .... ..xx"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    // ---------------- Punk & Ska ----------------
    private static Style PunkRock() => new() { Id = "punk-punk-rock", Genre = PS, Name = "Punk Rock",
        Description = "Fast, raw straight-eighth punk with a driving kick and open hats.",
        DefaultTempo = 172, Swing = 0, BassProgram = 34, KeysProgram = 30, PadProgram = 0,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "b--- b--- b--- b---", ""),
            StyleKit.V(StyleKit.D((K, "x.x. ..x. x.x. ..x."), (S, ".... x... .... x..."), (Oh, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "b.b. b.b. b.b. b.b.", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "x.x. ..x. x.x. ..xx"), (S, ".... X... .... X..."), (Oh, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "bbbb bbbb bbbb bbbb", "")),
        Fills = StyleKit.F(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x.x.")),
            StyleKit.D((K, "x.x. ..x. x... ...."), (S, ".... x... xxxx x.x."), (T6, ".... .... .... x...")),
            StyleKit.D((K, "x.x. ..x. x.x. x..."), (S, ".... x... xxxx xxxx"), (T4, ".... .... .... x..."), (T3, ".... .... .... ..xx"))),
        Ending = StyleKit.End("R---------------", "b---------------", "") };

    /// <summary>
    /// In the second slot, H plays all sixteen positions while Oh marks positions 4, 8, 12 and 16
    /// on top of it. The third slot adds Tb on positions 5 and 13 and an extra S hit at position 16
    /// ("X..x"). Its first string is sixteen R marks except for a closing A.
    /// </summary>
    private static Style PopPunk() => new() { Id = "punk-pop-punk", Genre = PS, Name = "Pop Punk",
        Description = "Bright, bouncy pop-punk with a backbeat, ride-style hats and big sing-along choruses.",
        DefaultTempo = 164, Swing = 0, BassProgram = 33, KeysProgram = 29, PadProgram = T6,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "b--- ---- b--- ----", ""),
            StyleKit.V(StyleKit.D((K, "x... .x.. x... .x.."), (S, ".... x... .... x..."), (H, "xxxx xxxx xxxx xxxx"), (Oh, "...x ...x ...x ...x")), "RRRR RRRR RRRR RRRR", "b-b- b-b- b-b- b-b-", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... .x.. x... .x.x"), (S, ".... X... .... X..x"), (Oh, "x.x. x.x. x.x. x.x."), (Tb, ".... x... .... x...")), "RRRR RRRR RRRR RRRA", "bbbb bbbb bbbb bbbb", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x.x.")),
            StyleKit.D((K, "x... ..x. x... ...."), (S, ".... x... x.x. x.x."), (T6, ".... .... .... x...")),
            StyleKit.D((K, "x... ..x. x... x..."), (S, ".... x... xxxx x.x."), (T6, ".... .... .... x.x."), (T3, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// At 205, its DefaultTempo is the highest in this file. The first two slots share the K figure
    /// "x.xx .xx." twice, which is 5 hits per half bar and 10 in all. In the third slot the S row
    /// "x.x. X.x. x.x. X.x." mixes capital X on positions 5 and 13 with lowercase x on the other
    /// odd positions. The last fill opens with Cr at position 1.
    /// </summary>
    private static Style Hardcore() => new() { Id = "punk-hardcore", Genre = PS, Name = "Hardcore",
        Description = "Blistering d-beat hardcore with relentless snare and kick, almost no frills.",
        DefaultTempo = 205, Swing = 0, BassProgram = 34, KeysProgram = 30, PadProgram = 0,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x.xx .xx. x.xx .xx."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "b--- b--- b--- b---", ""),
            StyleKit.V(StyleKit.D((K, "x.xx .xx. x.xx .xx."), (S, "..x. x... ..x. x..."), (Rd, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "bbbb bbbb bbbb bbbb", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "xxxx xxxx xxxx xxxx"), (S, "x.x. X.x. x.x. X.x."), (Rd, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "bbbb bbbb bbbb bbbb", "")),
        Fills = StyleKit.F(StyleKit.D((K, "x.xx .xx. x.xx .xx."), (S, "..x. x... xxxx ....")),
            StyleKit.D((K, "xxxx xxxx xxxx xxxx"), (S, ".... x... xxxx xxxx"), (T6, ".... .... .... xxxx")),
            StyleKit.D((K, "xxxx xxxx xxxx xxxx"), (S, "xxxx xxxx xxxx ...."), (T4, ".... .... .... xxxx"), (Cr, "X... .... .... ...."))),
        Ending = StyleKit.End("R---------------", "b---------------", "") };

    /// <summary>
    /// The first slot's S row "..x. x... ..x. x..." hits positions 3, 5, 11 and 13. The third slot
    /// adds Oh on positions 3, 7, 11 and 15 alongside Rd on every odd position. Its first string
    /// "R-RR R-RR R-RR R-5A" ends on 5 and A, and its last string in all three slots is empty.
    /// </summary>
    private static Style SkatePunk() => new() { Id = "punk-skate-punk", Genre = PS, Name = "Skate Punk",
        Description = "Fast melodic California-style punk with a skippy kick, ride-hat drive and punchy bass.",
        DefaultTempo = 188, Swing = 0, BassProgram = 33, KeysProgram = 29, PadProgram = 0,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, "..x. x... ..x. x..."), (H, "x.x. x.x. x.x. x.x.")), "R-R- R-R- R-R- R-R-", "b-b- b-b- b-b- b-b-", ""),
            StyleKit.V(StyleKit.D((K, "x.x. x.xx x.x. x.xx"), (S, ".... x... .... x..."), (Rd, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "b.b. b.b. b.b. b.b.", ""),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x.xx x.xx x.xx x.xx"), (S, ".... X... .... X..."), (Rd, "x.x. x.x. x.x. x.x."), (Oh, "..x. ..x. ..x. ..x.")), "R-RR R-RR R-RR R-5A", "bbbb bbbb bbbb bbbb", "")),
        Fills = StyleKit.F(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... xxxx ....")),
            StyleKit.D((K, "x.x. x.xx x... ...."), (S, ".... x... xxxx xxxx"), (T6, ".... .... .... x...")),
            StyleKit.D((K, "x.xx x.xx x... ...."), (S, ".... x... xxxx xxxx"), (T4, ".... .... .... x.x."), (T3, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "b---------------", "") };

    /// <summary>
    /// The second string after D marks positions 3, 7, 11 and 15 in all three slots, as "..x." in
    /// the first two and "..X." in the third. The first slot uses Rm rather than S on positions 5
    /// and 13. The first two slots also differ in their last string: "...o" marks positions 4, 8,
    /// 12 and 16, while "..o." marks 3, 7, 11 and 15. The Ending's second string keeps a single
    /// mark at position 3.
    /// </summary>
    private static Style TwoTone() => new() { Id = "punk-two-tone-ska", Genre = PS, Name = "Two-Tone Ska",
        Description = "Classic 2-Tone ska with a crisp offbeat guitar skank, organ bubble and walking bass.",
        DefaultTempo = 138, Swing = 0, BassProgram = 33, KeysProgram = 28, PadProgram = 17,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (Rm, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R--- ---- 5--- ----", "..x. ..x. ..x. ..x.", "...o ...o ...o ...o"),
            StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.5. R.3. R.5. 3.A.", "..x. ..x. ..x. ..x.", "..o. ..o. ..o. ..o."),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... x... x... x..."), (S, ".... X... .... X..."), (Oh, "..x. ..x. ..x. ..x."), (H, "x.x. x.x. x.x. x.x.")), "R.5. R.3. R.5. 3.A.", "..X. ..X. ..X. ..X.", "..x. ..x. ..x. ..x.")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (Rm, ".... x... .... x.x.")),
            StyleKit.D((K, "x... x... x... ...."), (S, ".... x... x.x. x.x."), (T6, ".... .... .... x...")),
            StyleKit.D((K, "x... x... x... x..."), (S, ".... x... xxxx x.x."), (T6, ".... .... .... x.x."), (T3, ".... .... .... ...x"))),
        Ending = StyleKit.End("R---------------", "..x.............", "x---------------") };

    /// <summary>
    /// The first two slots have identical D rows and identical second strings. They differ only in
    /// the first string ("R.R." repeated versus "R.5. R.3. R.5. 3.A.") and the last string (empty
    /// versus "..x." repeated), so the rise from slot one to slot two comes from those strings
    /// alone. The third slot switches the second string to sixteen b marks and the last string to
    /// "..X." repeated.
    /// </summary>
    private static Style SkaPunk() => new() { Id = "punk-ska-punk", Genre = PS, Name = "Ska Punk",
        Description = "Fast ska-punk that skanks on the offbeats then slams into distorted punk choruses.",
        DefaultTempo = 178, Swing = 0, BassProgram = 34, KeysProgram = 30, PadProgram = 61,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "..b. ..b. ..b. ..b.", ""),
            StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.5. R.3. R.5. 3.A.", "..b. ..b. ..b. ..b.", "..x. ..x. ..x. ..x."),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x.x. x.x. x.x. x.x."), (S, ".... X... .... X..."), (Oh, "x.x. x.x. x.x. x.x.")), "RRRR RRRR RRRR RRRR", "bbbb bbbb bbbb bbbb", "..X. ..X. ..X. ..X.")),
        Fills = StyleKit.F(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... xxxx ....")),
            StyleKit.D((K, "x.x. x.x. x... ...."), (S, ".... x... xxxx xxxx"), (T6, ".... .... .... x...")),
            StyleKit.D((K, "x.x. x.x. x.x. x..."), (S, "xxxx .... xxxx xxxx"), (T4, ".... .... .... x.x."), (T3, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "b---------------", "x---------------") };

    /// <summary>
    /// The first slot places S only on position 9. The second slot moves S to positions 3, 5, 11
    /// and 13 and runs H on all sixteen positions. In the third slot, the second and last strings
    /// differ only at position 16 ("..X. .xX. ..X. .xXx" versus "..X. .xX. ..X. .xX."), so they
    /// should be edited together.
    /// </summary>
    private static Style ThirdWave() => new() { Id = "punk-third-wave-ska", Genre = PS, Name = "Third Wave Ska",
        Description = "Upbeat third-wave ska with a brass section stabbing the offbeats and a bouncy walking bass.",
        DefaultTempo = 158, Swing = 0, BassProgram = 33, KeysProgram = 28, PadProgram = 61,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... .... x... ...."), (H, "x.x. x.x. x.x. x.x.")), "R.R. 5.5. R.R. 3.A.", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D((K, "x..x ..x. x..x ..x."), (S, "..x. x... ..x. x..."), (H, "xxxx xxxx xxxx xxxx")), "R.5R .5.3 R.5R .5.A", "..X. ...X ..X. ..x.", "..x. .... ..x. ..x."),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... x..x x... x.x."), (S, ".... X... ..x. X..x"), (Oh, "..x. ..x. ..x. ..x."), (H, "x.x. x.x. x.x. x.x."), (Tb, "x.x. x.x. x.x. x.x.")), "R5R5 R3R3 R5R5 3A3A", "..X. .xX. ..X. .xXx", "..X. .xX. ..X. .xX.")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x.x.")),
            StyleKit.D((K, "x... x... x... ...."), (S, ".... x... x.x. x.x."), (T6, ".... .... .... x...")),
            StyleKit.D((K, "x... x... x... x..."), (S, ".... x... xxxx xxxx"), (T6, ".... .... .... x.x."), (T3, ".... .... .... ...x"))),
        Ending = StyleKit.End("R---------------", "..x.............", "X---------------") };

    /// <summary>
    /// The first slot and the first fill use T3 on positions 5 and 13 where most styles use S. The
    /// second string after D uses the digits 1 to 4, growing from "1-2- 3-2-" to "1-23 4-32" to
    /// "1234 4321", and Ending reduces it to a single "1". As in Stoner, the last string runs o, x
    /// and then X across the three slots.
    /// </summary>
    private static Style PostPunk() => new() { Id = "punk-post-punk", Genre = PS, Name = "Post-Punk",
        Description = "Dark, tense and angular, with a melodic driving bass and chiming clean guitar.",
        DefaultTempo = 132, Swing = 0, BassProgram = 34, KeysProgram = 27, PadProgram = 94,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (T3, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R--- R-R. 5--- 5-R.", "1-2- 3-2- 1-2- 3-2-", "o---------------"),
            StyleKit.V(StyleKit.D((K, "x... ..x. x... ..x."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R.R. R.R. 5.5. 5.R.", "1-23 4-32 1-23 4-32", "x---------------"),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... ..x. x.x. ..x."), (S, ".... x... .... x..."), (Oh, "x.x. x.x. x.x. x.x."), (T4, ".... .... .... ..xx")), "R-R. R.R. 5-5. 5.R8", "1234 4321 1234 4321", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (T3, ".... x... .... x...")),
            StyleKit.D((K, "x... ..x. x... ...."), (T3, ".... x... x.x. ...."), (T4, ".... .... .... x.x.")),
            StyleKit.D((K, "x... ..x. x.x. x..."), (S, ".... x... xxxx ...."), (T4, ".... .... .... xx.."), (T3, ".... .... .... ..xx"))),
        Ending = StyleKit.End("R---------------", "1---------------", "x---------------") };

    /// <summary>
    /// Swing is 0.08. Tb appears in every slot, thickening from 8 hits ("x.x." x4) to 8 hits with
    /// Oh added on positions 1, 5, 9 and 13, and then to 16 hits. The last string is empty in the
    /// first slot, "..x." repeated in the second and "x-x-" repeated in the third. Ending uses
    /// capital X for both of its last two strings.
    /// </summary>
    private static Style Garage() => new() { Id = "punk-garage-punk", Genre = PS, Name = "Garage Punk",
        Description = "Loose, scrappy garage punk with fuzzy guitar, a wheezy organ and a stomping tambourine.",
        DefaultTempo = 152, Swing = 0.08, BassProgram = 34, KeysProgram = 29, PadProgram = 18,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..."), (Tb, "x.x. x.x. x.x. x.x.")), "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            StyleKit.V(StyleKit.D((K, "x... ..x. x... ...."), (S, ".... x... .... x..."), (Tb, "x.x. x.x. x.x. x.x."), (Oh, "x... x... x... x...")), "R-R. R-R. R-R. R-R.", "x-x- x-x- x-x- x-x-", "..x. ..x. ..x. ..x."),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... ..x. x.x. ..x."), (S, ".... X... .... X..."), (Tb, "xxxx xxxx xxxx xxxx"), (Oh, "x.x. x.x. x.x. x.x.")), "RR.R RR.R RR.R RR5A", "X-xx X-xx X-xx X-xx", "x-x- x-x- x-x- x-x-")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..x")),
            StyleKit.D((K, "x... ..x. x... ...."), (S, ".... x... x.xx x.x."), (T3, ".... .... .... x...")),
            StyleKit.D((K, "x... ..x. x.x. x..."), (S, ".... x... xxxx xx.x"), (T6, ".... .... .... x.x."), (T3, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// K never hits position 1 in any Energy slot or fill; its first hit is position 9, shared with
    /// Rm. The third slot adds a second K hit at 15 and moves S to 5 and 13. With DefaultTempo 78
    /// and Swing 0.55, this is the slowest PS style. The Ending's second string keeps only a
    /// position 3 mark, the same as TwoTone and ThirdWave.
    /// </summary>
    private static Style Rocksteady() => new() { Id = "punk-rocksteady", Genre = PS, Name = "Rocksteady",
        Description = "Slow, sweet rocksteady with a melodic bass, one-drop feel and gentle offbeat skank.",
        DefaultTempo = 78, Swing = 0.55, BassProgram = 33, KeysProgram = 27, PadProgram = 16,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((K, ".... .... x... ...."), (Rm, ".... .... x... ...."), (H, "x.x. x.x. x.x. x.x.")), "R--- ---- 5--- ----", "...x ...x ...x ...x", "x---------------"),
            StyleKit.V(StyleKit.D((K, ".... .... x... ...."), (Rm, ".... .... x... ...."), (H, "x.x. x.x. x.x. x.x."), (Ph, "x... x... x... x...")), "R--R -5-3 R--R -5A.", "..x. ..x. ..x. ..x.", "..x. .... ..x. ...."),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, ".... .... x... ..x."), (Rm, ".... .... x... ...."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")), "R--R -R5- 3-5R -5A-", "..X. ..X. ..X. ..X.", "x--- ---- x--- ----")),
        Fills = StyleKit.F(StyleKit.D((K, ".... .... x... ...."), (Rm, ".... .... x... x...")),
            StyleKit.D((K, ".... .... x... ...."), (S, ".... .... x... x.x."), (T6, ".... .... .... x...")),
            StyleKit.D((K, ".... .... x... x..."), (S, ".... x... xxxx x.x."), (T6, ".... .... .... x.x."), (T3, ".... .... .... ..xx"))),
        Ending = StyleKit.End("R---------------", "..x.............", "x---------------") };

    // ---------------- Cinematic ----------------
    private static Style Epic() => new() { Id = "cine-epic-orchestral", Genre = CN, Name = "Epic Orchestral",
        Description = "Sweeping orchestra with driving string ostinato, brass chords and thundering timpani.",
        DefaultTempo = 92, Swing = 0, BassProgram = 43, KeysProgram = 48, PadProgram = 61,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((T1, "x... .... .... ...."), (T3, ".... .... x... ....")), "R--- ---- ---- ----", "1-2- 3-4- 3-2- 1-2-", "o---------------"),
            StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (T3, ".... ..x. .... ..x."), (Cr, "x... .... .... ....")), "R--- ---- R--- ----", "1234 3212 3432 1234", "x---------------"),
            StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "x.x. x.x. x.x. x.x."), (T1, "x... x... x... x..."), (T3, ".x.x .x.x .x.x .x.x"), (S, ".... X... .... X...")), "R.R. R.R. R.R. R.R.", "1234 1234 1234 1234", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((T1, "x... .... x... ...."), (T3, ".... .... .... x...")),
            StyleKit.D((T1, "x... .... x... x..."), (T3, ".... .... .... .x.x"), (T5, ".... .... .... ..x.")),
            StyleKit.D((T1, "x... x... x... x..."), (T3, "xxxx .... xxxx ...."), (T5, ".... xxxx .... xxxx"), (Cr, "X... .... .... ...."))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// The first Energy slot and the first fill pass D() with no rows, so those entries give
    /// StyleKit an empty map. Every mark in the D rows here is o, never x or X. Sh goes from 4
    /// marks in the second slot to 8 in the third, where Rd joins on positions 1 and 9. All three
    /// slots end with "X---------------".
    /// </summary>
    private static Style Ambient() => new() { Id = "cine-ambient-pads", Genre = CN, Name = "Ambient Pads",
        Description = "Slowly evolving atmosphere: soft harp arpeggios over long, glassy pads and no real beat.",
        DefaultTempo = 64, Swing = 0, BassProgram = 39, KeysProgram = 46, PadProgram = 88,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D(), "R---------------", "1--- ---- 3--- ----", "X---------------"),
            StyleKit.V(StyleKit.D((Sh, "o... o... o... o...")), "R--- ---- ---- ----", "1-2- 3-4- 3-2- 1---", "X---------------"),
            StyleKit.V(StyleKit.D((Sh, "o.o. o.o. o.o. o.o."), (Rd, "o... .... o... ....")), "R--- ---- 5--- ----", "1234 3212 1234 3212", "X---------------")),
        Fills = StyleKit.F(StyleKit.D(),
            StyleKit.D((Sh, ".... .... o.o. o.o.")),
            StyleKit.D((T6, ".... .... .... o..."), (Sh, "o.o. o.o. o.o. o.o."))),
        Ending = StyleKit.End("R---------------", "1---------------", "X---------------") };

    /// <summary>
    /// The second string after D grows from "o--- ---- o--- ----" (2 marks) to sixteen o marks and
    /// then to sixteen x marks, while the first string goes from 4 R marks to 16. Its last fill
    /// puts Cr at position 16 ("...X") rather than position 1, so the crash lands just before the
    /// next bar.
    /// </summary>
    private static Style Tension() => new() { Id = "cine-tension-pulse", Genre = CN, Name = "Tension Pulse",
        Description = "Throbbing sixteenth-note synth pulse and trembling strings for suspense and danger.",
        DefaultTempo = 104, Swing = 0, BassProgram = 38, KeysProgram = 50, PadProgram = 95,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((T1, "x... .... .... ...."), (T3, ".... .... x... ....")), "R... R... R... R...", "o--- ---- o--- ----", "o---------------"),
            StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (Ph, "x.x. x.x. x.x. x.x."), (T1, ".... .... .... ..x.")), "RRRR RRRR RRRR RRRR", "oooo oooo oooo oooo", "x---------------"),
            StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x..."), (H, "xxxx xxxx xxxx xxxx"), (Cr, "X... .... .... ....")), "RRRR RRRR RRRR RRRR", "xxxx xxxx xxxx xxxx", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((T1, "x... .... x... x...")),
            StyleKit.D((T3, ".... .... xxxx ...."), (T1, ".... .... .... xxxx")),
            StyleKit.D((S, "xxxx xxxx xxxx xxxx"), (T1, "x... x... x... x..."), (Cr, ".... .... .... ...X"))),
        Ending = StyleKit.End("R---------------", "o---------------", "X---------------") };

    /// <summary>
    /// The third slot's S row "x.xx X.xx x.xx X.xx" has capital X on positions 5 and 13 and
    /// lowercase hits around them, and T1 runs on all four group starts. The second and third fills
    /// both run S on all sixteen positions. Only the last fill adds Cr, at position 16.
    /// </summary>
    private static Style Heroic() => new() { Id = "cine-heroic", Genre = CN, Name = "Heroic",
        Description = "Noble, marching brass and horn theme feel with snare rolls and timpani on the beat.",
        DefaultTempo = 112, Swing = 0, BassProgram = 58, KeysProgram = 61, PadProgram = 60,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((T1, "x... .... x... ...."), (Rm, ".... x... .... x...")), "R--- ---- 5--- ----", "x--- ---- x--- ----", "x---------------"),
            StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (T1, "x... .... x... ...."), (S, ".... x... .... x..."), (Rm, "x.x. x.x. x.x. x.x.")), "R--. R--. 5--. 5-A.", "x--x -x-- x--x -x--", "x---------------"),
            StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "x... x... x... x..."), (T1, "x... x... x... x..."), (S, "x.xx X.xx x.xx X.xx"), (T3, ".... .... .... .x.x")), "R-R. R-R. 5-5. 5-A.", "X--x -X-x X--x -X-x", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((T1, "x... .... x... ...."), (S, ".... .... .... xxxx")),
            StyleKit.D((S, "xxxx xxxx xxxx xxxx"), (T1, "x... .... x... ....")),
            StyleKit.D((S, "xxxx xxxx xxxx xxxx"), (T1, "x... x... x... x..."), (Cr, ".... .... .... ...X"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// KeysProgram is 0 here. As in Ambient, the first slot and first fill pass an empty D(). The
    /// second slot adds only a single K hit at position 1 over Sh on positions 1, 5, 9 and 13. The
    /// second string after D is a 1 to 4 figure in every slot, thickening from "1-2- 3---" to "1234
    /// 3234".
    /// </summary>
    private static Style Piano() => new() { Id = "cine-emotional-piano", Genre = CN, Name = "Emotional Piano",
        Description = "Tender, wistful piano arpeggios with a warm cello line and soft strings for heartfelt scenes.",
        DefaultTempo = 68, Swing = 0, BassProgram = 42, KeysProgram = 0, PadProgram = T5,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D(), "R--- ---- ---- ----", "1-2- 3--- 4-3- 2---", "o---------------"),
            StyleKit.V(StyleKit.D((Sh, "o... o... o... o..."), (K, "x... .... .... ....")), "R--- ---- 5--- ----", "1-23 4-32 1-23 4-32", "x---------------"),
            StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (Rm, ".... x... .... x..."), (Rd, "x... x... x... x..."), (Cr, "x... .... .... ....")), "R--- R--- 5--- 5---", "1234 3234 1234 3234", "X---------------")),
        Fills = StyleKit.F(StyleKit.D(),
            StyleKit.D((T3, ".... .... .... o.o.")),
            StyleKit.D((T3, ".... .... xxxx ...."), (T5, ".... .... .... xxxx"))),
        Ending = StyleKit.End("R---------------", "1---------------", "X---------------") };

    /// <summary>
    /// The first slot's only D row is Ph on every odd position, eight hits. The second string after
    /// D runs "1--- 2--- 3--- 4---", with one digit per group, then "1234" four times, then "1234
    /// 4321" twice, so its density quadruples from the first slot to the second. The first fill
    /// ends its Ph row with four straight hits ("xxxx").
    /// </summary>
    private static Style SciFi() => new() { Id = "cine-sci-fi-pulse", Genre = CN, Name = "Sci-Fi Pulse",
        Description = "Futuristic sequenced synth arpeggio over a pulsing sixteenth bass and electronic beat.",
        DefaultTempo = 118, Swing = 0, BassProgram = 38, KeysProgram = 81, PadProgram = 90,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((Ph, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "1--- 2--- 3--- 4---", "o---------------"),
            StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (H, "..x. ..x. ..x. ..x."), (Cl, ".... x... .... x...")), "R.RR R.RR R.RR R.RR", "1234 1234 1234 1234", "x---------------"),
            StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (S, ".... x... .... x..."), (H, "xxxx xxxx xxxx xxxx"), (Oh, "..x. ..x. ..x. ..x."), (Cr, "X... .... .... ....")), "RRRR RRRR RRRR RRRR", "1234 4321 1234 4321", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((Ph, "x.x. x.x. x.x. xxxx")),
            StyleKit.D((K, "x... x... x... x..."), (S, ".... .... xxxx xxxx")),
            StyleKit.D((K, "x... x... x... x..."), (S, "xxxx xxxx xxxx xxxx"), (T6, ".... .... .... xxxx"))),
        Ending = StyleKit.End("R---------------", "1---------------", "X---------------") };

    /// <summary>
    /// The second string after D holds X marks that grow from one (position 1) to two (positions 1
    /// and 9) to four ("X--x ---x X--x ---x"). The third slot runs S on all sixteen positions, T1
    /// on every odd one and T3 on positions 2, 6, 10 and 14. The last fill ends with Cr at position
    /// 16.
    /// </summary>
    private static Style Trailer() => new() { Id = "cine-trailer-build", Genre = CN, Name = "Trailer Build",
        Description = "Modern trailer-style build: orchestra hits, pounding taiko and rising strings that explode at the top.",
        DefaultTempo = 100, Swing = 0, BassProgram = 39, KeysProgram = 55, PadProgram = 48,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((T1, "x... .... .... ...."), (Sh, "o... o... o... o...")), "R--- ---- ---- ----", "X--- ---- ---- ----", "o---------------"),
            StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (T1, ".... x... .... x..."), (S, ".... .... .... xx.."), (Sh, "x.x. x.x. x.x. x.x.")), "R--- ---- R--- ----", "X--- ---- X--- ----", "x---------------"),
            StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "x... x... x... x..."), (T1, "x.x. x.x. x.x. x.x."), (T3, ".x.. .x.. .x.. .x.."), (S, "xxxx xxxx xxxx xxxx")), "R-R. R-R. R-R. R-R.", "X--x ---x X--x ---x", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((T1, "x... .... x... ...."), (S, ".... .... .... xxxx")),
            StyleKit.D((S, "x.x. x.x. xxxx xxxx"), (T1, "x... .... .... ....")),
            StyleKit.D((S, "xxxx xxxx xxxx xxxx"), (T1, "x... x... x... x..."), (T3, ".... .... .... xxxx"), (Cr, ".... .... .... ...X"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// The first slot passes an empty D(), so it has no rows at all, and the first fill does the
    /// same. Every later D row uses only o marks. Unlike the other styles, the last string is a 1
    /// to 4 digit figure in every slot, from "1--- 2--- 3--- 2---" to "1234 4321", and the Ending's
    /// last string is "1---------------".
    /// </summary>
    private static Style Lullaby() => new() { Id = "cine-lullaby", Genre = CN, Name = "Lullaby",
        Description = "Delicate music-box celesta over a gentle harp, with the drums staying completely silent at low energy.",
        DefaultTempo = 72, Swing = 0, BassProgram = 32, KeysProgram = 8, PadProgram = 46,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D(), "R--- ---- ---- 5---", "1--2 --3- 2--1 --2-", "1--- 2--- 3--- 2---"),
            StyleKit.V(StyleKit.D((Sh, "o... o... o... o..."), (Rm, ".... .... o... ....")), "R--- --5- ---- 3-5-", "1--2 -3-2 1--2 -3--", "1-2- 3-4- 3-2- 1---"),
            StyleKit.V(StyleKit.D((Sh, "o.o. o.o. o.o. o.o."), (K, "o... .... o... ...."), (Tb, ".... o... .... o...")), "R--- 5--- R--- 5---", "1-3- 2-3- 1-3- 2-4-", "1234 4321 1234 4321")),
        Fills = StyleKit.F(StyleKit.D(),
            StyleKit.D((Sh, ".... .... o.o. o.o.")),
            StyleKit.D((Tb, ".... .... o.o. o.o."), (Sh, "o.o. o.o. o.o. o.o."))),
        Ending = StyleKit.End("R---------------", "1---------------", "1---------------") };

    /// <summary>
    /// Tb is present in every slot and doubles each time: 4 hits on the group starts, then 8 on odd
    /// positions, then 16. The second string after D follows a similar rise, from 4 marks to "x.xx
    /// .xx." to "x.xx x.xx". The third slot adds T3 on positions 14 and 16.
    /// </summary>
    private static Style Adventure() => new() { Id = "cine-adventure", Genre = CN, Name = "Adventure",
        Description = "Brisk, playful journey music with pizzicato strings, bright flute and a lively tambourine pulse.",
        DefaultTempo = 128, Swing = 0, BassProgram = 43, KeysProgram = 45, PadProgram = 73,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((Tb, "x... x... x... x..."), (K, "x... .... x... ....")), "R--- ---- 5--- ----", "x--- x--- x--- x---", "x---------------"),
            StyleKit.V(StyleKit.D((K, "x... ..x. x... ..x."), (S, ".... x... .... x..."), (Tb, "x.x. x.x. x.x. x.x."), (H, "..x. ..x. ..x. ..x.")), "R.5. R.5. R.5. R.5.", "x.xx .xx. x.xx .xx.", "x--- ---- x--- ----"),
            StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... x.x. x... x.x."), (S, ".... X... .... X..."), (Tb, "xxxx xxxx xxxx xxxx"), (T3, ".... .... .... .x.x")), "R-R5 R-R5 R-R5 R-5A", "x.xx x.xx x.xx x.xx", "X--- ---- X--- ----")),
        Fills = StyleKit.F(StyleKit.D((K, "x... .... x... ...."), (Tb, ".... .... xxxx xxxx")),
            StyleKit.D((K, "x... ..x. x... ...."), (S, ".... x... xxxx xxxx"), (T3, ".... .... .... x...")),
            StyleKit.D((K, "x... x.x. x... x..."), (S, ".... x... xxxx xxxx"), (T6, ".... .... .... x.x."), (T3, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------") };

    /// <summary>
    /// At 0.6, its Swing is the highest in this file. S rows mix o and x marks, such as "o.o. x.o.
    /// o.o. x.o.", with x on positions 5 and 13 and o on the other odd positions. Ph keeps
    /// positions 5 and 13 in every slot. The first string "R--- 5--- 3--- A---" is the same in
    /// slots two and three, so the rise there comes from the D rows and the second string.
    /// </summary>
    private static Style Noir() => new() { Id = "cine-noir", Genre = CN, Name = "Noir",
        Description = "Smoky late-night noir: brushed swing drums, walking upright bass and a lonely muted trumpet.",
        DefaultTempo = 82, Swing = 0.6, BassProgram = 32, KeysProgram = 59, PadProgram = 41,
        Energy = StyleKit.E(StyleKit.V(StyleKit.D((Ph, ".... x... .... x..."), (S, "o... .... o... ....")), "R--- 5--- 3--- 5---", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(StyleKit.D((K, "o... .... o... ...."), (S, "o.o. x.o. o.o. x.o."), (Ph, ".... x... .... x..."), (Rd, "x... x.x. x... x.x.")), "R--- 5--- 3--- A---", "x--- ---- ..x. ----", "x---------------"),
            StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, "o.o. x.o. o.o. x.oo"), (Ph, ".... x... .... x..."), (Rd, "x... x.xx x... x.xx")), "R--- 5--- 3--- A---", "X--- ---- x--- ..x.", "X---------------")),
        Fills = StyleKit.F(StyleKit.D((S, "o... .... o.o. o.o.")),
            StyleKit.D((S, "o.o. x.o. oxox oxox"), (Ph, ".... x... .... ....")),
            StyleKit.D((S, "oxox x.ox oxox xxxx"), (T3, ".... .... .... ..x."), (K, "x... .... x... ...."))),
        Ending = StyleKit.End("R---------------", "X---------------", "x---------------") };
}
