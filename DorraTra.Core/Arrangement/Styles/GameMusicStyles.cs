/*
 * Builds the game-themed accompaniment styles as plain data. Each private factory fills one Style
 * through an object initializer, and Styles() gathers all twelve into a new array in a fixed
 * order. The rhythm is written as text rows passed to StyleKit helpers. D pairs drum keys with
 * step rows. V bundles one drum set with three more rows. E takes three V levels, F takes three
 * fill drum sets, and End or End12 takes three ending rows. Nothing is shared between calls except
 * the constants, so each call to Styles() builds its styles from scratch.
 */
using DorraTra.Core.Midi;
using System.Collections.Generic;

// Game Music genre: twelve styles, each with its own tempo, feel, instruments and accent pattern.
namespace DorraTra.Core.Arrangement.Styles;

/// <summary>
/// Has no instance state. Styles() is its only public member, and everything else is private
/// constants and factories. Adding a style means writing a factory and also listing it in Styles(),
/// because a private factory is reachable only from there.
/// </summary>
internal static class GameMusicStyles
{
    /// <summary>
    /// Drum key numbers used as the first item of each (key, row) pair given to StyleKit.D. They
    /// are declared once so every pattern row stays short and aligned. K appears in all twelve
    /// styles and most of the others appear in several, so changing a value here changes that voice
    /// everywhere in the file at once.
    /// </summary>
    private const int K = 36, S = 40, Rm = 37, Cl = 39, H = 42, Ph = 44, Oh = 46,
        Cr = 49, Rd = 51, Tb = 54, Cb = 56, Sh = 70, T1 = 41, T3 = 45, T4 = 47,
        T5 = 48, T6 = 50;
    /// <summary>
    /// Genre text assigned by all twelve styles. Keeping it in one constant means a single edit
    /// renames the genre for every style, and a typo cannot split them apart.
    /// </summary>
    private const string G = "Game Music";

    /// <summary>
    /// Calls every factory again on each call and wraps the results in a new array, so each call
    /// yields new Style instances. The order of the result is the order of this list, not the order
    /// of the Ids.
    /// </summary>
    public static IEnumerable<Style> Styles()
        => new[] { Chiptune(), Platformer(), BossBattle(), Dungeon(), Racing(),
            PuzzleCafe(), SpaceShooter(), OrchestralQuest(), Stealth(), LofiSave(),
            VillageWaltz(), Overworld68() };

    // "game-chiptune" -----------------------------------------------------------
    private static Style Chiptune()
    {
        // Runs at 140 with no swing. All three levels pass an empty fourth row, and the ending's
        // third argument is also empty. The hat row doubles in density from one level to the next:
        // the first level marks every second of sixteen steps (8 hits), while the second and third
        // mark all 16. Only the third level adds Cr, with a single X on step one and a fourth row
        // of one X followed by fifteen dashes.
        return new Style
        {
            Id = "game-chiptune", Genre = G, Name = "Chiptune Adventure", DefaultTempo = 140,
            Swing = 0, BassProgram = 38, KeysProgram = 80, PadProgram = 80,
            Description = "Bright 8-bit adventure with a square-wave lead, buzzy bass and rattling 16th hats.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")),
                    "R... ..R. 5... ..R.", "1.3. 2.4. 1.3. 2.4.", ""),
                StyleKit.V(StyleKit.D((K, "x..x ..x. x..x ..x."), (S, ".... x... .... x..."), (H, "xxxx xxxx xxxx xxxx")),
                    "R.R. 5.R. R.R. 5.8.", "1234 1234 1234 1234", ""),
                StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x..x ..x. x.xx ..x."), (S, ".... X... .... X.x."), (H, "xxxx xxxx xxxx xxxx"), (Oh, "..x. ..x. ..x. ..x.")),
                    "R.R8 R.5. R.R8 R.5.", "1234 4321 1234 4321", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((K, "x... .... x... ...."), (S, ".... .... .... x.x."), (H, "x.x. x.x. x.x. ....")),
                StyleKit.D((K, "x..x ..x. x... ...."), (S, ".... x... xxxx ...."), (T6, ".... .... .... xxxx")),
                StyleKit.D((K, "x..x ..x. x..x ...."), (S, ".... x... xxxx xxxx"), (T4, ".... .... .... x..."), (Cr, "X... .... .... ...."))),
            Ending = StyleKit.End("R---------------", "1---------------", "")
        };
    }

    // "game-platformer-bounce" --------------------------------------------------
    private static Style Platformer()
    {
        // Runs at 150. The first two levels pass an empty fourth row, and only the third uses X
        // followed by dashes. The second-argument rows here are written with x marks rather than
        // the digits Chiptune uses. The Tb row marks steps 1, 5, 9 and 13 at level two, then moves
        // to the offbeat steps 3, 7, 11 and 15 at level three. The first fill uses only K and Rm,
        // with no hats.
        return new Style
        {
            Id = "game-platformer-bounce", Genre = G, Name = "Platformer Bounce", DefaultTempo = 150,
            Swing = 0, BassProgram = 39, KeysProgram = 12, PadProgram = 80,
            Description = "Springy staccato groove with off-beat bounce and a marimba hook.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (Rm, ".... x... .... x..."), (Sh, "..x. ..x. ..x. ..x.")),
                    "R... .... 5... ....", "x... .... x... ....", ""),
                StyleKit.V(StyleKit.D((K, "x... ..x. x... ..x."), (Cl, ".... x... .... x..."), (H, "..x. ..x. ..x. ..x."), (Tb, "x... x... x... x...")),
                    "R... .R.. 5... .R..", "x..x ..x. x..x ..x.", ""),
                StyleKit.V(StyleKit.D((K, "x..x ..x. x..x ..x."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x."), (Tb, "..x. ..x. ..x. ..x."), (Cr, "X... .... .... ....")),
                    "R.R. .R5. R.R. .R8.", "x.x. x.x. x.x. x.xx", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((K, "x... .... x... ...."), (Rm, ".... .... x.x. x.x.")),
                StyleKit.D((K, "x... ..x. x... ...."), (Cl, ".... x... x.x. x.x."), (T6, ".... .... .... ..xx")),
                StyleKit.D((K, "x..x ..x. x... ...."), (S, ".... x... xxxx x.x."), (T5, ".... .... .... x..."), (T3, ".... .... .... ..xx"))),
            Ending = StyleKit.End("R---------------", "x---------------", "")
        };
    }

    // "game-boss-battle" --------------------------------------------------------
    private static Style BossBattle()
    {
        // Runs at 165. This is the only level in the file whose fourth row starts with o instead
        // of X. The K row grows across the levels: from every second step, to groups like x.xx, to
        // all 16 steps at level three. The ending passes X-led rows for both its second and third
        // arguments. PadProgram 48 is shared with the Orchestral Quest and Overworld styles.
        return new Style
        {
            Id = "game-boss-battle", Genre = G, Name = "Boss Battle", DefaultTempo = 165,
            Swing = 0, BassProgram = 38, KeysProgram = 61, PadProgram = 48,
            Description = "Heavy double-time kicks under brass and string stabs in a driving minor feel.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x.x. x.x. x.x. x.x."), (S, ".... x... .... x..."), (Rd, "x... x... x... x...")),
                    "R.R. R.R. R.R. R.R.", "x--- ---- ---- ----", "o---------------"),
                StyleKit.V(StyleKit.D((K, "x.xx x.xx x.xx x.xx"), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")),
                    "R.RR R.RR R.RR R.RR", "x..x ..x. x..x ..x.", "x---------------"),
                StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "xxxx xxxx xxxx xxxx"), (S, ".... X... .... X..."), (Oh, "x.x. x.x. x.x. x.x."), (T3, ".... .... .... ..x.")),
                    "R.RR R.RR R.RR 5.A.", "X..x ..X. x..x ..X.", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((K, "x.x. x.x. x.x. x.x."), (S, ".... x... .... xxxx")),
                StyleKit.D((K, "x.xx x.xx x... ...."), (S, ".... x... xxxx ...."), (T6, ".... .... .... xxxx")),
                StyleKit.D((K, "xxxx xxxx x... ...."), (S, ".... .... xxxx ...."), (T6, ".... .... .... xxxx"), (T3, ".... xxxx .... ...."), (Cr, "X... .... .... ...."))),
            Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
        };
    }

    // "game-dungeon-crawl" ------------------------------------------------------
    private static Style Dungeon()
    {
        // Runs at 70, the slowest tempo in the file. Its first-argument rows use dashes such as
        // R--- where faster styles use dots. The first level has only two drum rows, K on step one
        // and an o mark on Rm at step 11. The first fill has no K at all: it plays Rm with o marks
        // on steps 13 and 15.
        return new Style
        {
            Id = "game-dungeon-crawl", Genre = G, Name = "Dungeon Crawl", DefaultTempo = 70,
            Swing = 0, BassProgram = 43, KeysProgram = 48, PadProgram = 95,
            Description = "Dark, sparse and slow, with low strings, drips of percussion and a heavy pad.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x... .... .... ...."), (Rm, ".... .... ..o. ....")),
                    "R--- ---- ---- ----", "b--- ---- ---- ----", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... .... ..x. ...."), (Rm, ".... ..o. .... ...."), (T1, ".... .... x... ...."), (Ph, ".... x... .... x...")),
                    "R--- ---- 5--- ----", "b--- ---- b--- ----", "X---------------"),
                StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... .... x.x. ...."), (T1, ".... x... .... x..."), (T3, ".... ..x. .... ...."), (Rd, "x... .... x... ....")),
                    "R--- ---R 5--- ----", "b--- b--- b--- b---", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((Rm, ".... .... .... o.o.")),
                StyleKit.D((K, "x... .... .... ...."), (T1, ".... .... x.x. x..."), (T3, ".... .... .... ..x.")),
                StyleKit.D((K, "x... .... x... ...."), (T1, ".... x.x. x.x. ...."), (T3, ".... .... .... xxxx"), (Cr, "X... .... .... ...."))),
            Ending = StyleKit.End("R---------------", "b---------------", "X---------------")
        };
    }

    // "game-racing-rush" --------------------------------------------------------
    private static Style Racing()
    {
        // Runs at 170, the fastest tempo in the file. The K row is x... x... x... x..., hitting
        // steps 1, 5, 9 and 13 in every level and every fill. The third level puts S and Cl on the
        // same steps 5 and 13, and capitalises the Oh marks on steps 3, 7, 11 and 15.
        return new Style
        {
            Id = "game-racing-rush", Genre = G, Name = "Racing Rush", DefaultTempo = 170,
            Swing = 0, BassProgram = 39, KeysProgram = 81, PadProgram = 90,
            Description = "Relentless four-on-the-floor synth rush with offbeat open hats.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (Cl, ".... x... .... x..."), (Oh, "..x. ..x. ..x. ..x.")),
                    "R... R... R... R...", "x... .... x... ....", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... x... x... x..."), (Cl, ".... x... .... x..."), (Oh, "..x. ..x. ..x. ..x."), (H, "x.xx x.xx x.xx x.xx")),
                    "R.RR R.RR R.RR R.RR", "x.x. x.x. x.x. x.x.", "X---------------"),
                StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... x... x... x..."), (S, ".... x... .... x..."), (Cl, ".... x... .... x..."), (Oh, "..X. ..X. ..X. ..X."), (H, "xxxx xxxx xxxx xxxx")),
                    "R.RR R.RR R.RR R.8R", "x.xx x.xx x.xx x.xx", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((K, "x... x... x... x..."), (Cl, ".... .... .... x.x.")),
                StyleKit.D((K, "x... x... x... x..."), (S, ".... .... xxxx xxxx")),
                StyleKit.D((K, "x... x... x... x..."), (S, ".... .... xxxx xxxx"), (T6, ".... .... .... xxxx"), (Cr, "X... .... .... ...."))),
            Ending = StyleKit.End("R---------------", "x---------------", "X---------------")
        };
    }

    // "game-puzzle-cafe" --------------------------------------------------------
    private static Style PuzzleCafe()
    {
        // Swing 0.6 is one of only two non-zero swing values in the file; the other is Lo-fi Save
        // Room. The first level has no K row and passes an empty fourth row, while the higher
        // levels pass X-led rows. The Rd row stays x... x.x. x... x.x. for two levels, then
        // becomes every second step at level three.
        return new Style
        {
            Id = "game-puzzle-cafe", Genre = G, Name = "Puzzle Cafe", DefaultTempo = 112,
            Swing = 0.6, BassProgram = 32, KeysProgram = 11, PadProgram = 89,
            Description = "Light, swung jazzy groove with brushed ride and a vibraphone.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((Rm, ".... x... .... x..."), (Rd, "x... x.x. x... x.x.")),
                    "R... .... 5... ....", "x... .... .... x...", ""),
                StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (Rm, ".... x... .... x..."), (Rd, "x... x.x. x... x.x."), (Ph, ".... x... .... x...")),
                    "R... 5... R... 3...", "x... ..x. .... x...", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... ..x. x... ...x"), (Rm, ".... x... .... x..."), (Rd, "x.x. x.x. x.x. x.x."), (Ph, ".... x... .... x..."), (Tb, "x... .... x... ....")),
                    "R.5. R.3. R.5. R.A.", "x..x ..x. x..x ..x.", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((Rm, ".... .... .... x.x.")),
                StyleKit.D((K, "x... .... .... ...."), (Rm, ".... .... x.x. x..."), (T6, ".... .... .... ..x.")),
                StyleKit.D((K, "x... .... x... ...."), (S, ".... .... x.x. xxx."), (T4, ".... .... .... x..."), (T3, ".... .... .... ..x."))),
            Ending = StyleKit.End("R---------------", "x---------------", "X---------------")
        };
    }

    // "game-space-shooter" ------------------------------------------------------
    private static Style SpaceShooter()
    {
        // Runs at 128. The second-argument rows use digits from 1 to 4, and the third level
        // repeats Chiptune's third-level digit row exactly. At level two S hits only once per bar,
        // on step 9, while levels one and three place it on steps 5 and 13. At level three S and
        // Cl are both capitalised on those same steps.
        return new Style
        {
            Id = "game-space-shooter", Genre = G, Name = "Space Shooter", DefaultTempo = 128,
            Swing = 0, BassProgram = 38, KeysProgram = 81, PadProgram = 91,
            Description = "Synthwave-flavoured shooter groove with saw arpeggios and a gated snare.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.x.")),
                    "R... R... R... R...", "1.2. 3.4. 3.2. 1...", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... ...x x... ..x."), (S, ".... .... x... ...."), (H, "x.xx x.xx x.xx x.xx"), (Oh, ".... .... .... ..x.")),
                    "R... R.R8 R... 5.R8", "1.3. 2.4. 3.1. 4.2.", "X---------------"),
                StyleKit.V(StyleKit.D((Cr, "X... .... .... ...."), (K, "x... ...x x.x. ..x."), (S, ".... X... .... X..."), (Cl, ".... X... .... X..."), (H, "xxxx xxxx xxxx xxxx"), (Oh, "..x. ..x. ..x. ..x.")),
                    "R.RR R.RR R.RR R.RR", "1234 4321 1234 4321", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((K, "x... .... x... ...."), (S, ".... .... .... x.x.")),
                StyleKit.D((K, "x... ...x x... ...."), (S, ".... x... xxxx ...."), (T6, ".... .... .... xxxx")),
                StyleKit.D((K, "x... ...x x.x. ...."), (S, ".... x... xxxx xxxx"), (T4, ".... .... .... x..."), (Cr, "X... .... .... ...."))),
            Ending = StyleKit.End("R---------------", "1---------------", "X---------------")
        };
    }

    // "game-orchestral-quest" ---------------------------------------------------
    private static Style OrchestralQuest()
    {
        // Runs at 118. The first level has no K: T1 takes steps 1 and 9, with Rm on 5 and 13.
        // Level two already carries a Cr row, unlike most styles here. Upper- and lower-case marks
        // mix within one row, as in the third level's X--x X--x X--x X.X. The third fill's Cr row
        // marks both step 1 and step 16.
        return new Style
        {
            Id = "game-orchestral-quest", Genre = G, Name = "Orchestral Quest", DefaultTempo = 118,
            Swing = 0, BassProgram = 33, KeysProgram = 61, PadProgram = 48,
            Description = "Heroic march with strings, brass and rolling timpani-style toms.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((T1, "x... .... x... ...."), (Rm, ".... x... .... x...")),
                    "R--- ---- 5--- ----", "b--- ---- b--- ----", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... .... x... ...."), (S, ".... x... .... x..."), (T1, "..x. ..x. ..x. ..x."), (Cr, "X... .... .... ....")),
                    "R--- R--- 5--- R---", "x--- x.x. x--- x.x.", "X---------------"),
                StyleKit.V(StyleKit.D((Cr, "X... .... X... ...."), (K, "x... x... x... x..."), (S, "x.x. X... x.x. X..."), (T1, "..xx ..xx ..xx ..xx"), (T4, ".... .... .... ..x.")),
                    "R.R. R.R. 5.5. R.A.", "X--x X--x X--x X.X.", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((T1, ".... .... x... x...")),
                StyleKit.D((S, ".... .... xxxx xxxx"), (T1, ".... .... .... ..xx"), (T4, ".... .... .... x...")),
                StyleKit.D((K, "x... .... x... ...."), (S, "xxxx xxxx xxxx ...."), (T6, ".... .... .... x..."), (T5, ".... .... .... .x.."), (T3, ".... .... .... ..x."), (Cr, "X... .... .... ...x"))),
            Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
        };
    }

    // "game-stealth-infiltration" -----------------------------------------------
    private static Style Stealth()
    {
        // Runs at 96. The pattern leans on Rm and Ph and never uses Cr. This is the only style
        // that uses Cb, once, on step 15 of the third level. From level two on, the
        // second-argument rows use o marks on syncopated steps, such as steps 1, 7 and 12 in o...
        // ..o. ...o .....
        return new Style
        {
            Id = "game-stealth-infiltration", Genre = G, Name = "Stealth Infiltration", DefaultTempo = 96,
            Swing = 0, BassProgram = 39, KeysProgram = 98, PadProgram = 95,
            Description = "Tense, muted and syncopated, with ticking hats over a low bass ostinato.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((Rm, "x... .... ..x. ...."), (Ph, "..x. ..x. ..x. ..x.")),
                    "R... .... R... ....", "b--- ---- ---- ----", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... ..x. .... ..x."), (Rm, ".... ..x. .x.. ...."), (Ph, "x.x. xx.x x.x. xx.x")),
                    "R.R. ..R. .R.. R.5.", "o... ..o. ...o ....", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... ..x. .x.. ..x."), (Rm, ".... x... ..x. ...x"), (Ph, "x.xx x.xx x.xx x.xx"), (Cb, ".... .... .... ..x.")),
                    "R.R. ..R. .R.R ..5.", "o.o. ..o. .o.o ..o.", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((Rm, ".... .... .... o.o.")),
                StyleKit.D((K, "x... .... .... ...."), (Rm, ".... .... .x.x x.x.")),
                StyleKit.D((K, "x... ..x. .... ...."), (Rm, ".... .... xxxx x.x."), (T3, ".... .... .... ..xx"))),
            Ending = StyleKit.End("R---------------", "b---------------", "X---------------")
        };
    }

    // "game-lofi-save-room" ------------------------------------------------------
    private static Style LofiSave()
    {
        // Swing 0.55 is the second non-zero swing value in the file. An o mark sits on the final
        // step of the level-two hat row and of the level-three snare row, and on step 15 of the
        // second fill's snare row. First-argument rows mix dashes and dots, as in R--R ..R. 5--5
        // ..A. at level three.
        return new Style
        {
            Id = "game-lofi-save-room", Genre = G, Name = "Lo-fi Save Room", DefaultTempo = 80,
            Swing = 0.55, BassProgram = 33, KeysProgram = 4, PadProgram = 89,
            Description = "Laid-back swung head-nod beat with an electric piano and soft pad.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x... .... .... ...."), (Rm, ".... x... .... x..."), (Sh, "x.x. x.x. x.x. x.x.")),
                    "R--- ---- ---- 5---", "b--- ---- ---- ----", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... ...x ..x. ...."), (S, ".... x... .... x..."), (H, "x.x. x.x. x.x. x.xo")),
                    "R--- ..R. 5--- ..3.", "x--- .... ..x. ....", "X---------------"),
                StyleKit.V(StyleKit.D((K, "x... ...x ..x. ..x."), (S, ".... x... .... x..o"), (H, "x.x. x.x. x.x. x.x."), (Tb, ".... x... .... x...")),
                    "R--R ..R. 5--5 ..A.", "x--x .... ..x. ..x.", "X---------------")),
            Fills = StyleKit.F(
                StyleKit.D((Rm, ".... .... .... x...")),
                StyleKit.D((K, "x... .... .... ...."), (S, ".... .... x... x.o.")),
                StyleKit.D((K, "x... ...x .... ...."), (S, ".... .... x.x. x.xx"), (T6, ".... .... .... ..x."))),
            Ending = StyleKit.End("R---------------", "x---------------", "X---------------")
        };
    }

    // "game-village-waltz-34" ----------------------------------------------------
    private static Style VillageWaltz()
    {
        // Sets TimeSignature to 3/4, as only this style and Overworld Journey do; the other ten
        // leave it unset and take Style's own value. Every row here spans twelve steps in three
        // groups of four. For example, the level-three Tb row x... x... x... hits steps 1, 5 and
        // 9, once per group. The ending uses End12 with twelve-character rows to match.
        return new Style
        {
            Id = "game-village-waltz-34", Genre = G, Name = "Village Waltz", TimeSignature = "3/4",
            DefaultTempo = 108, Swing = 0, BassProgram = 32,
            KeysProgram = 8, PadProgram = 46,
            Description = "Gentle music-box waltz for a quiet town, with a harp-like sway.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((Rm, "x... .... ....")), "R--- .... ....", "1... 2... 3...", "X-----------"),
                StyleKit.V(StyleKit.D((K, "x... .... ...."), (Rm, ".... x... x..."), (Sh, "x.x. x.x. x.x.")),
                    "R--- 5--- 5---", "1.2. 3.4. 3.2.", "X-----------"),
                StyleKit.V(StyleKit.D((K, "x... .... ...."), (S, ".... o... o..."), (Tb, "x... x... x..."), (Rd, "x.x. x.x. x.x.")),
                    "R--- 5-5- 3-5-", "1234 3214 3212", "X-----------")),
            Fills = StyleKit.F(
                StyleKit.D((Rm, ".... .... x...")),
                StyleKit.D((K, "x... .... ...."), (Rm, ".... x... xxx.")),
                StyleKit.D((K, "x... .... ...."), (S, ".... xxxx xxxx"), (T6, ".... .... ..x."))),
            Ending = StyleKit.End12("R-----------", "1-----------", "X-----------")
        };
    }

    // "game-overworld-68" --------------------------------------------------------
    private static Style Overworld68()
    {
        // Sets TimeSignature to 6/8 and writes every row as twelve steps in two groups of six. At
        // level two the Tb row x.x.x. x.x.x. hits the six odd steps. The End12 call passes the
        // same three ending rows as Village Waltz. Rows from a sixteen-step style cannot be copied
        // in without reshaping them to twelve.
        return new Style
        {
            Id = "game-overworld-68", Genre = G, Name = "Overworld Journey 6/8", TimeSignature = "6/8",
            DefaultTempo = 84, Swing = 0, BassProgram = 33,
            KeysProgram = 73, PadProgram = 48,
            Description = "Lilting adventure rocker for crossing the open map, with flute-like arps and tom pulses.",
            Energy = StyleKit.E(
                StyleKit.V(StyleKit.D((K, "x..... ......"), (Rm, "...... x.....")),
                    "R..... 5.....", "1.2.3. 2.3.4.", "X-----------"),
                StyleKit.V(StyleKit.D((K, "x..... x....."), (Rm, "..x... ..x..."), (Tb, "x.x.x. x.x.x.")),
                    "R..... R.5...", "1.2.3. 4.3.2.", "X-----------"),
                StyleKit.V(StyleKit.D((Cr, "X..... ......"), (K, "x..... x.x..."), (S, "...... x....."), (T3, "..x... ..x..."), (H, "x.x.x. x.x.x.")),
                    "R.R... 5.R.8.", "1.2.3. 4.3.2.", "X-----------")),
            Fills = StyleKit.F(
                StyleKit.D((Rm, "...... x.x.x.")),
                StyleKit.D((K, "x..... ......"), (T6, "...... x.x..."), (T3, "...... ....xx")),
                StyleKit.D((K, "x..... x....."), (S, "x.x.x. ......"), (T6, "...... x.x..."), (T3, "...... ....xx"))),
            Ending = StyleKit.End12("R-----------", "1-----------", "X-----------")
        };
    }
}
