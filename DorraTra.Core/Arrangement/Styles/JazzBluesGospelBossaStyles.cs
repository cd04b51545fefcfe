/*
 * Builds a fixed catalogue of 38 accompaniment styles: nine jazz, ten blues, ten gospel and nine
 * bossa nova, in that order. Each style is one object initializer that sets an id, genre, name,
 * description, default tempo, swing amount and three instrument program numbers. The rhythmic
 * content comes from nested StyleKit calls: E groups three V levels, F groups three D fill
 * patterns, and End takes three sixteen-character strings. The only shared state is the five
 * percussion key constants. Everything else is literal data, so changing a groove means editing
 * its strings and numbers in place.
 */
using System.Collections.Generic;
using DorraTra.Core.Arrangement;

namespace DorraTra.Core.Arrangement.Styles;

/// <summary>
/// Jazz, Blues, Gospel and Bossa Nova grooves in their own
/// rhythm families (ride swing, brushes, shuffles/boogie, backbeats,
/// clave/bossa patterns), with a hand-played bass and natural percussion.
/// </summary>
internal static class JazzBluesGospelBossaStyles
{
    /// <summary>
    /// The five constants match General MIDI percussion key numbers: 75 claves, 63 open high conga,
    /// 64 low conga, 67 high agogo and 39 hand clap. They make the Latin and gospel lanes readable.
    /// Every other drum lane is written as a bare key number from the same map, such as 36 bass
    /// drum, 40 electric snare, 42 closed hi-hat, 44 pedal hi-hat, 49 crash, 51 ride, 54 tambourine
    /// and 70 maracas. Changing a constant moves every lane that uses it in all styles at once.
    /// </summary>
    private const int Claves = 75;
    /// <summary>
    /// Used as a lane key in the Latin Jazz energy levels and fills, and in the MPB style.
    /// </summary>
    private const int HiConga = 63;
    /// <summary>
    /// Paired with HiConga in Latin Jazz and in the last MPB fill, where the low drum answers the
    /// high one in the final group of steps.
    /// </summary>
    private const int LoConga = 64;
    /// <summary>
    /// Used only in the MPB style, for its two upper energy levels.
    /// </summary>
    private const int Agogo = 67;
    /// <summary>
    /// Appears in Delta Acoustic and in several gospel styles, usually on steps 5 and 13 ("....
    /// x... .... x..."), the second and fourth beats of a sixteen-step bar.
    /// </summary>
    private const int Handclap = 39;

    /// <summary>
    /// Every call evaluates the whole array initializer again, so it creates new Style instances
    /// each time. A caller that edits a returned Style does not change the objects a later call
    /// returns. The result is an array typed as IEnumerable, so callers get its fixed order: Jazz,
    /// Blues, Gospel, then Bossa Nova, with styles inside each genre in written order. Id values
    /// are all distinct and start with a genre prefix (jazz-, blues-, gospel-, bossa-). Code that
    /// looks styles up by Id depends on that, so a new entry needs a new, unique Id.
    /// </summary>
    public static IEnumerable<Style> Styles()
    {
        // Each entry has the same shape. Drum lanes are (key, pattern) pairs passed to D, and each
        // pattern is sixteen characters written as four groups of four. A dot is an empty step,
        // and the letters x, o and X mark hits, with X used mainly on crash and accented
        // backbeats. After each D inside a V come three more strings, laid out in the same
        // sixteen-step grid. Where the third string is empty, as in many jazz and bossa styles,
        // that part has no pattern at that level. Across the file, DefaultTempo runs from 58 (Slow
        // Blues) to 228 (Bebop), and Swing runs from 0 for straight styles up to 0.68.
        return new[]
        {
            // ---------------- Jazz ----------------------------------------

            new Style
            {
                // In this entry the three V calls form a rising ladder. The first has only ride
                // (51) and pedal hi-hat (44). The second adds a bass drum on every beat (36) and
                // one snare hit on the last step (40). The third adds off-beat ride notes ("x.x.
                // x.xx …") and more snare. The three fills also grow: the third drops the hi-hat's
                // second hit and adds toms 50 and 45 in the last group of steps. Swing 0.66 and
                // tempo 200 are plain numbers read elsewhere. The program values fit zero-based
                // General MIDI numbering: 32 acoustic bass, 0 acoustic grand piano and 89 a warm
                // pad. The ending's three strings have no group spaces, unlike the energy
                // patterns.
                Id = "jazz-up-tempo", Genre = "Jazz", Name = "Up-Tempo Swing",
                Description = "Fast swing with a driving ride cymbal, walking bass and sparse piano comping.",
                DefaultTempo = 200, Swing = 0.66,
                BassProgram = 32, KeysProgram = 0, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((51, "x.x. x.x. x.x. x.x."), (44, ".... x... .... x...")),
                        "R--- 3-A- 5--- 8---", ".... .... .... ..x.", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x.x. x.x. x.x. x.x."), (44, ".... x... .... x..."),
                            (36, "o... o... o... o..."), (40, ".... .... .... ...o")),
                        "R-A- 3-A- 5-A- 7-A-", "x--- .... ..x. ..x.", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x.x. x.xx x.x. x.xx"), (44, ".... x... .... x..."),
                            (36, "o... o... o... o..."), (40, ".... .o.. ...o ..o.")),
                        "R-3- 5-A- 8-7- 5-A-", "x... ..x. .... .xx.", "")),
                Fills = StyleKit.F(
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, ".... .... .... ..o.")),
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, ".... .... o.o. xoxo")),
                    StyleKit.D((51, "x... x.x. .... ...."), (44, ".... x... .... ...."), (40, "o... .... x.x. xxxx"),
                        (50, ".... .... .... x..."), (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "jazz-brush-ballad", Genre = "Jazz", Name = "Brush Ballad",
                Description = "Slow, tender jazz ballad with brush swirls on the snare, soft piano and strings.",
                DefaultTempo = 62, Swing = 0.6,
                BassProgram = 32, KeysProgram = 0, PadProgram = 48,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((40, "o.o. o.o. o.o. o.o.")),
                        "R--- ---- ---- ----", "o--- ---- ---- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((40, "oooo oooo oooo oooo"), (44, ".... x... .... x...")),
                        "R--- ---- 3--- ----", "x--- ---- x--- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((40, "oooo oooo oooo oooo"), (51, "x... .... x... ...."),
                            (44, ".... x... .... x..."), (36, "o... .... .... ....")),
                        "R--- ---- 5--- --3-", "x--- ---- x--- ..x-", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((40, "o... o... o... o.o.")),
                    StyleKit.D((40, "o.o. o.o. o.o. o.xo"), (51, "x... x... x... ....")),
                    StyleKit.D((40, "o.o. o.o. o.oo xoxo"), (45, ".... .... .... ...x"), (51, "x... x... .... ...."))),
                Ending = StyleKit.End("R---------------", "X---------------", "o---------------")
            },
            new Style
            {
                Id = "jazz-bebop", Genre = "Jazz", Name = "Bebop",
                Description = "Hard-swinging bebop with active bass, kick bombs and snare conversation.",
                DefaultTempo = 228, Swing = 0.68,
                BassProgram = 32, KeysProgram = 0, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((51, "x... x.xx x... x.x."), (44, ".... x... .... x...")),
                        "R--- 3--- 5--- A---", ".... ..x. ..x. ....", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x... x.xx x... x.xx"), (44, ".... x... .... x..."), (40, ".... ..o. ...o ...."),
                            (36, "o... .... ..o. ....")),
                        "R--- 3--- 5--- 7-A-", "x--- ..x. ..x. ..x.", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x... x.xx x... x.xx"), (44, ".... x... .... x..."), (40, "..o. ..o. o... .xo."),
                            (36, "x... ..x. ..x. ...x")),
                        "R--- 3--- 5--- 7-A-", "x--. x-x. ..x. x.x.", "")),
                Fills = StyleKit.F(
                    StyleKit.D((51, "x... x.xx x... ...."), (44, ".... x... .... x..."), (40, ".... .... .... o.o.")),
                    StyleKit.D((51, "x... x.xx x... ...."), (44, ".... x... .... x..."), (40, ".... .o.. o.o. xoxo")),
                    StyleKit.D((51, "x... x.xx .... ...."), (44, ".... x... .... ...."), (40, "o.o. x.o. xoxo xxxx"),
                        (36, "x... .... ..x. ...x"), (50, ".... .... .... x.x."), (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "jazz-cool", Genre = "Jazz", Name = "Cool Jazz",
                Description = "Relaxed West Coast cool with vibraphone, light brushes and spacious bass.",
                DefaultTempo = 118, Swing = 0.6,
                BassProgram = 32, KeysProgram = 11, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((51, "x... x... x... x..."), (37, ".... .... .... x...")),
                        "R--- 5--- 7--- ----", ".... x--- .... ....", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x.x. x... x.x. x..."), (44, ".... x... .... x..."), (37, ".... .... .... x...")),
                        "R--- 5--- 7--- 5---", ".... x--- ..x- ....", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x.x. x.x. x... x.x."), (44, ".... x... .... x..."), (37, ".... .... .... x..."),
                            (36, "o... .... .... ....")),
                        "R--- 7--- 5--- 7-5-", ".... x--- ..x. ..x-", "")),
                Fills = StyleKit.F(
                    StyleKit.D((51, ".... x... .... x..."), (44, ".... x... .... x...")),
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, "o... o... o.o. oxox")),
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, "o.o. o.o. xoxo xoxo"),
                        (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "o---------------")
            },
            new Style
            {
                Id = "jazz-latin", Genre = "Jazz", Name = "Latin Jazz",
                Description = "Straight-eighth Afro-Cuban jazz with clave, congas and a tumbao bass.",
                DefaultTempo = 156, Swing = 0,
                BassProgram = 32, KeysProgram = 0, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((Claves, "x..x ..x. ..x. x..."), (36, "x... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--. ..5. R--. ..5.", "x..x ..x. ..x. x...", ""),
                    StyleKit.V(
                        StyleKit.D((Claves, "x..x ..x. ..x. x..."), (36, "x... ..x. x... ..x."), (HiConga, "..x. x... ..x. x.x."),
                            (LoConga, ".... ..x. .... ...."), (51, "x.x. x.x. x.x. x.x."), (44, ".... x... .... x...")),
                        "R--. ..5. ..R. 5-R.", "x..x ..x. ..x. x..x", ""),
                    StyleKit.V(
                        StyleKit.D((Claves, "x..x ..x. ..x. x..."), (36, "x..x ..x. x..x ..x."), (HiConga, "..x. x.xo ..x. x.xo"),
                            (LoConga, "x... ..x. x... ...."), (56, "x... x... x... x..."), (51, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R--. 5-.5 ..R. 5-A.", "x..x .xx. ..x. x.xx", "")),
                Fills = StyleKit.F(
                    StyleKit.D((Claves, "x..x ..x. ..x. ...."), (36, "x... .... x... ...."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((Claves, "x..x ..x. ..x. ...."), (36, "x... ..x. x... ...."), (HiConga, ".... .... xoxo xoxo"),
                        (51, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x..x ..x. x... x..."), (40, ".... .... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"), (56, "x... x... .... ...."))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },

            new Style
            {
                Id = "jazz-hard-bop", Genre = "Jazz", Name = "Hard Bop",
                Description = "Gritty, bluesy swing with a strong backbeat on the hi-hat and punchy " +
                              "electric piano stabs.",
                DefaultTempo = 168, Swing = 0.66,
                BassProgram = 32, KeysProgram = 4, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((51, "x..x x.x. x..x x.x."), (44, ".... X... .... X..."), (36, "o... .... o... ....")),
                        "R--R 3--- 5--5 A---", "x--. ---- ..x. ....", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x..x x.x. x..x x.x."), (44, ".... X... .... X..."), (36, "o... o... o... o..."),
                            (40, ".... ..x. ...o ..o.")),
                        "R--- 3--3 5--- A--A", "x--x --x. ..x. x--x", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x..x x.x. x..x x.x."), (44, ".... X... .... X..."), (36, "x... ..o. o... ..o."),
                            (40, "..o. ..x. o.o. ..x."), (49, "X... .... .... ....")),
                        "R--R 3-.3 5--5 A-.A", "x--x --x. ..xx --x.", "")),
                Fills = StyleKit.F(
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... X... .... X..."), (40, ".... .... .... ..x.")),
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... X... .... ...."), (40, ".... ..o. x.x. xxxx")),
                    StyleKit.D((51, "x... x.x. .... ...."), (36, "x... ..x. x... x..."), (40, "o.o. x.o. xxxx xxxx"),
                        (50, ".... .... .... x.x."), (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "jazz-soul-organ", Genre = "Jazz", Name = "Soul Jazz Organ",
                Description = "Greasy organ-trio groove with a Hammond swell, relaxed swing and a fat bass line.",
                DefaultTempo = 112, Swing = 0.55,
                BassProgram = 33, KeysProgram = 17, PadProgram = 26,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (51, "x... x.x. x... x.x.")),
                        "R--- ---- 5--- ----", "x--- ---- ---- ----", ".... ..x. .... ...."),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (51, "x... x.x. x... x.x."),
                            (44, ".... x... .... x...")),
                        "R--. 3-5. R--. 5-A.", "x--- ---- x--- ----", ".... x... .... x..."),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x..x ...."), (40, ".... x..o .o.. x..."), (51, "x... x.x. x... x.x."),
                            (49, "X... .... .... ....")),
                        "R-R. 3-5. R-R. 5-A.", "x--x -x-- x--x -x--", "x..x ..x. x..x ..x.")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (51, "x... x.x. x... ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... o.o. x.xo"), (51, "x... x.x. x... ....")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... x... xxxx xxxx"), (47, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "x---------------")
            },
            new Style
            {
                Id = "jazz-gypsy-swing", Genre = "Jazz", Name = "Gypsy Swing",
                Description = "Hot-club style pulse: relentless acoustic guitar rhythm, upright bass on every beat.",
                DefaultTempo = 176, Swing = 0.58,
                BassProgram = 32, KeysProgram = 26, PadProgram = 40,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((37, ".... x... .... x...")),
                        "R--- 5--- R--- 5---", "x--- x--- x--- x---", ""),
                    StyleKit.V(
                        StyleKit.D((40, ".... o... .... o..."), (37, "x... .... x... ....")),
                        "R--- 5--- R--- 5---", "x--- X--- x--- X---", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "o... o... o... o..."), (40, "o... X... o... X..."), (44, ".... x... .... x...")),
                        "R--- 3--- 5--- A---", "x-x- X-x- x-x- X-xx", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((37, ".... x... .... x.x.")),
                    StyleKit.D((40, "o... x... o.o. xoxo")),
                    StyleKit.D((40, "o.o. x.o. xxxx xxxx"), (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },

            new Style
            {
                Id = "jazz-two-feel", Genre = "Jazz", Name = "Two-Feel",
                Description = "Classic two-feel swing: bass on beats one and three, ride cymbal floating on top.",
                DefaultTempo = 132, Swing = 0.66,
                BassProgram = 32, KeysProgram = 0, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((51, "x..x x... x..x x..."), (44, ".... x... .... x...")),
                        "R--- ---- 5--- ----", "x--- ---- x--- ....", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x..x x... x..x x..."), (44, ".... x... .... x..."), (36, "o... .... o... ....")),
                        "R--. ---- 5--. ---A", "x--- ..x. .... ..x-", ""),
                    StyleKit.V(
                        StyleKit.D((51, "x..x x..x x..x x..x"), (44, ".... x... .... x..."), (36, "x... .... o... ...."),
                            (40, ".... .... ..o. ..o.")),
                        "R--. ---. 5--. ..A.", "x--- ..x. ..x. ----", "")),
                Fills = StyleKit.F(
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x...")),
                    StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, ".... .... o.o. xoxo")),
                    StyleKit.D((51, "x... x.x. .... ...."), (40, "o... .... xoxo xxxx"), (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },

            // ---------------- Blues ---------------------------------------

            new Style
            {
                Id = "blues-slow", Genre = "Blues", Name = "Slow Blues",
                Description = "Slow, heavy 12/8-style blues with organ swells and a lazy backbeat.",
                DefaultTempo = 58, Swing = 0.67,
                BassProgram = 33, KeysProgram = 0, PadProgram = 17,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... .... ...."), (42, "x.x. x.x. x.x. x.x."), (37, ".... .... x... ....")),
                        "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--- 3--- 5--- 3---", "x.x. x.x. x.x. x.x.", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ...."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R-.R 3-.3 5-.5 A-..", "xxxx xxxx xxxx xxxx", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... .... ...."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... xxx."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... xxxx xxxx"), (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "blues-shuffle", Genre = "Blues", Name = "Shuffle Blues",
                Description = "Classic medium shuffle with walking-shuffle bass and piano comping.",
                DefaultTempo = 118, Swing = 0.67,
                BassProgram = 33, KeysProgram = 0, PadProgram = 16,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (42, "x.x. x.x. x.x. x.x."), (37, ".... x... .... x...")),
                        "R-R- 3-3- 5-5- 3-3-", "x--- ---- x--- ----", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (51, "x.x. x.x. x.x. x.x.")),
                        "R-R- 3-3- 5-5- 3-A-", "x-x- x-x- x-x- x-x-", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R-R- 3-3- 5-5- 7-A-", "x-xx x-xx x-xx x-xx", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.xx"), (51, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... .... x... x..."), (40, ".... x... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "x---------------")
            },
            new Style
            {
                Id = "blues-chicago", Genre = "Blues", Name = "Chicago Blues",
                Description = "Electric city blues with a driving shuffle, chopping guitar and wailing harmonica.",
                DefaultTempo = 108, Swing = 0.67,
                BassProgram = 33, KeysProgram = 27, PadProgram = 22,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R-R- R-R- R-R- R-R-", "x--- ---- x--- ----", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... X... .... X..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R-3- 5-3- R-3- 5-A-", "x-.x -.x- x-.x -.x-", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R-3- 5-7- R-3- 5-A-", "xx.x -xx. xx.x -xx.", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... xxxx")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... x... xxxx xxxx"), (47, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "blues-texas-shuffle", Genre = "Blues", Name = "Texas Shuffle",
                Description = "Fast, punchy Texas shuffle with a hard backbeat, overdriven guitar and rock organ.",
                DefaultTempo = 138, Swing = 0.66,
                BassProgram = 34, KeysProgram = 29, PadProgram = 18,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x..x ...."), (40, ".... X... .... X..."), (46, "x... x... x... x...")),
                        "R-.R R-.R R-.R R-.R", ".... x-.. .... x-..", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x..x ...."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x.")),
                        "R-RR R-RR 5-55 3-A-", ".... x-x. .... x-x.", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. x..x ..x."), (40, ".... X... .o.. X..o"), (51, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R-RR 3-35 R-RR 5-A-", "xxx. x-x. xxx. x-x.", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... xxxx xxxx")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... x... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "blues-boogie-woogie", Genre = "Blues", Name = "Boogie Woogie",
                Description = "Rolling boogie-woogie left hand with a bouncing piano and a light shuffle beat.",
                DefaultTempo = 152, Swing = 0.65,
                BassProgram = 32, KeysProgram = 0, PadProgram = 16,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (37, ".... x... .... x...")),
                        "R-R- 3-3- 5-5- 3-3-", "x--- ---- x--- ----", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R-3- 5-8- 5-3- R-3-", "x--x --x- x--x --x-", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x.")),
                        "R-3- 5-8- 5-3- 5-A-", "x-xx -xx- x-xx -xx-", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... x... x... ...."), (37, ".... x... .... x...")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... o.o. xoxo")),
                    StyleKit.D((36, "x... x... x... x..."), (40, ".... x... xxxx xxxx"), (50, ".... .... .... x.x."))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "blues-delta", Genre = "Blues", Name = "Delta Acoustic",
                Description = "Raw front-porch blues: stomping foot, tambourine, acoustic steel guitar and harmonica.",
                DefaultTempo = 84, Swing = 0.62,
                BassProgram = 32, KeysProgram = 25, PadProgram = 22,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x...")),
                        "R--- ---- ---- ----", "x--. ..x. x--. ..x.", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (54, ".... x... .... x...")),
                        "R--. 3--. 5--. 3--.", "x-x. x-x. x-x. x-x.", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (54, "x.x. x.x. x.x. x.x."), (Handclap, ".... x... .... x...")),
                        "R-R. 3-3. 5-5. A---", "xx.x xx.x xx.x xx.x", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... x... x... ....")),
                    StyleKit.D((36, "x... x... x... x..."), (54, ".... x... xoxo xoxo")),
                    StyleKit.D((36, "x... x... x.x. x.x."), (54, "x.x. x.x. xxxx xxxx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },

            new Style
            {
                Id = "blues-jump", Genre = "Blues", Name = "Jump Blues",
                Description = "Upbeat 1940s jump blues with honking sax stabs, walking bass and a hot shuffle.",
                DefaultTempo = 164, Swing = 0.66,
                BassProgram = 32, KeysProgram = 0, PadProgram = 66,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (40, ".... x... .... x...")),
                        "R--- 3--- 5--- 3---", "x--- ---- x--- ----", "x... .... x... ...."),
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x.")),
                        "R--- 3--- 5--- A---", "x-xx x-xx x-xx x-xx", "x... ..x. x... ..x."),
                    StyleKit.V(
                        StyleKit.D((36, "x... x..x x... x..."), (40, ".... X... .o.. X..o"), (51, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R--- 3--- 5--- 7-A-", "xxxx xxxx xxxx xxxx", "X--x ..x. X--x ..x.")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... x... x... ...."), (40, ".... x... .... x...")),
                    StyleKit.D((36, "x... x... x... ...."), (40, ".... x... o.o. xoxo")),
                    StyleKit.D((36, "x... x... x... x..."), (40, ".... X... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "blues-rock", Genre = "Blues", Name = "Blues Rock",
                Description = "Heavy, loose-limbed blues rock with a pick bass, crunchy guitar and a big backbeat.",
                DefaultTempo = 112, Swing = 0.35,
                BassProgram = 34, KeysProgram = 29, PadProgram = 18,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ...."), (40, ".... X... .... X..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R.R. R.R. R.R. 5.A.", "x-x. x-x. x-x. x-x.", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..o"), (46, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R-RR R-RR R-RR 5-A.", "x-xx x-xx x-xx x-xx", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.x."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... x.x. x.x."), (50, ".... .... .... .x.."),
                        (45, ".... .... .... ...x")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... x... xxxx ...."), (50, ".... .... .... x..."),
                        (47, ".... .... .... .x.."), (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "blues-minor", Genre = "Blues", Name = "Minor Blues",
                Description = "Moody, smoky minor blues with jazz guitar, soft strings and a walking bass.",
                DefaultTempo = 90, Swing = 0.6,
                BassProgram = 32, KeysProgram = 26, PadProgram = 49,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((51, "x... x.x. x... x.x."), (37, ".... x... .... x...")),
                        "R--- ---- 5--- ----", "x--- ---- ---- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (51, "x... x.x. x... x.x."), (44, ".... x... .... x...")),
                        "R--- 3--- 5--- A---", "x--- --x- ---- ..x.", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ...."), (40, ".... o... .... o..."), (51, "x... x.x. x... x.x."),
                            (44, ".... x... .... x...")),
                        "R--- 3--- 5--- 7-A-", "x--- --x. ..x. x---", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((51, "x... x.x. x... ...."), (37, ".... x... .... x...")),
                    StyleKit.D((36, "x... .... x... ...."), (51, "x... x.x. x... ...."), (40, ".... .... o.o. xoxo")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... o... xoxo xxxx"), (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "blues-funky", Genre = "Blues", Name = "Funky Blues",
                Description = "Blues changes over a tight sixteenth-note funk groove with slap bass and muted guitar.",
                DefaultTempo = 100, Swing = 0.2,
                BassProgram = 37, KeysProgram = 28, PadProgram = 17,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R... ..R. .... ..5.", "x... ..x. .... ..x.", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. .x.. x..."), (40, "o... x..o .o.. x..o"), (42, "xoxo xoxo xoxo xoxo")),
                        "R..R ..R. .3.5 ..A.", "x..x ..x. .x.x ..x.", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. .x.. x..x"), (40, "o..o x..o .o.. X.oo"), (42, "xxox xxox xxox xxox"),
                            (46, ".... .... .... ..x.")),
                        "R.RR ..R. .R.5 .3.A", "x.xx .xx. xx.x .x.x", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.xx"), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x..x ..x. .x.. ...."), (40, "o... x..o .o.. xoxo"), (50, ".... .... .... ..x."),
                        (45, ".... .... .... ...x")),
                    StyleKit.D((36, "x..x ..x. .x.. ...."), (40, "o... x..o .oxx xxxx"), (50, ".... .... .... x.x."),
                        (47, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },

            // ---------------- Gospel ---------------------------------------

            new Style
            {
                Id = "gospel-traditional", Genre = "Gospel", Name = "Traditional Gospel",
                Description = "Church-style swing with Hammond organ pad, piano fills, claps and tambourine on two and four.",
                DefaultTempo = 84, Swing = 0.6,
                BassProgram = 33, KeysProgram = 0, PadProgram = 16,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (Handclap, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--- ---- 5--- ----", "x--- ---- ---- ..x-", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (54, ".... x... .... x..."),
                            (42, "x.x. x.x. x.x. x.x.")),
                        "R--- 3--- R--- 5-A-", "x--- --x. x--- --x-", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x..x ...."), (40, ".... X... .... X..."), (Handclap, ".... x... .... x..."),
                            (54, "x.x. x.x. x.x. x.x."), (49, "X... .... .... ....")),
                        "R--- 3-5- R--- 5-A-", "x--x --x. x--x -x-x", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (Handclap, ".... x... .... x...")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... xxxx"), (54, ".... x... .... x...")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... X... xxxx xxxx"), (47, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-contemporary", Genre = "Gospel", Name = "Contemporary Gospel",
                Description = "Smooth modern gospel with Rhodes keys, choir pad and a tight, straight groove.",
                DefaultTempo = 92, Swing = 0,
                BassProgram = 33, KeysProgram = 4, PadProgram = 52,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--- ---- 5--- ----", "x--- ---- --x- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... .x.."), (40, ".... x... .... x..."), (42, "x.x. x.xx x.x. x.x.")),
                        "R--. R-.5 --R. 5-A.", "x--x ..x. x--x ..x.", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x..x ..x."), (40, ".... X... .... X..o"), (46, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R-.R R-.5 R-.R 5-A.", "x.xx .xx. x.xx .xx.", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... xxxx"), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... X... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-shuffle", Genre = "Gospel", Name = "Gospel Shuffle",
                Description = "Joyful shuffle with handclaps, piano rolls and organ chords for foot-tapping praise.",
                DefaultTempo = 118, Swing = 0.67,
                BassProgram = 32, KeysProgram = 0, PadProgram = 17,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (Handclap, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R-R- 3-3- 5-5- 3-3-", "x--- ---- x--- ----", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (Handclap, ".... x... .... x..."),
                            (51, "x.x. x.x. x.x. x.x.")),
                        "R-R- 3-3- 5-5- 3-A-", "x-xx -xx- x-xx -xx-", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (40, ".... X... .... X..."), (Handclap, ".... x... .... x..."),
                            (54, "x.x. x.x. x.x. x.x."), (49, "X... .... .... ....")),
                        "R-R- 3-5- R-R- 5-A-", "xxxx xxxx xxxx xxxx", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (Handclap, ".... x... .... x...")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.xx"), (Handclap, ".... x... .... ....")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... X... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-praise-worship", Genre = "Gospel", Name = "Praise & Worship",
                Description = "Anthemic straight-eighth praise groove with open hats, piano pulse and a lush pad.",
                DefaultTempo = 126, Swing = 0,
                BassProgram = 33, KeysProgram = 0, PadProgram = 91,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--- ---- R--- ----", "x-x- x-x- x-x- x-x-", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R-R. R-R. R-R. R-5.", "x-x- x-x- x-x- x-x-", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (46, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R-RR R-RR R-RR R-5A", "xxxx xxxx xxxx xxxx", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... xxxx")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... x... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },

            new Style
            {
                Id = "gospel-shout", Genre = "Gospel", Name = "Shout Gospel",
                Description = "Fast, high-energy shout music with galloping organ, brass hits and tambourine fury.",
                DefaultTempo = 148, Swing = 0.4,
                BassProgram = 33, KeysProgram = 17, PadProgram = 61,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (40, ".... x... .... x..."), (54, "x.x. x.x. x.x. x.x.")),
                        "R-R- R-R- R-R- R-R-", "x-x- x-x- x-x- x-x-", "x... .... x... ...."),
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x... x..."), (40, ".... X... .o.. X..."), (54, "xxxx xxxx xxxx xxxx"),
                            (Handclap, ".... x... .... x...")),
                        "R-R- 5-5- R-R- 5-A-", "xxxx xxxx xxxx xxxx", "x... .... x... x..."),
                    StyleKit.V(
                        StyleKit.D((36, "x..x x..x x..x x..x"), (40, ".... X... .o.. X..o"), (54, "xxxx xxxx xxxx xxxx"),
                            (Handclap, ".... x... .... x..."), (49, "X... .... .... ....")),
                        "R-RR 5-55 R-RR 5-A.", "XxxX xxXx XxxX xxXx", "X..X ..X. X..X ..X.")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... x... x... ...."), (54, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... x... x... ...."), (40, ".... X... xxxx xxxx"), (54, "xxxx xxxx .... ....")),
                    StyleKit.D((36, "x... x... x.x. x.x."), (40, "xxxx xxxx xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-ballad", Genre = "Gospel", Name = "Gospel Ballad",
                Description = "Slow, soulful gospel ballad with rolling piano, choir pad and soft brushed backbeat.",
                DefaultTempo = 60, Swing = 0,
                BassProgram = 33, KeysProgram = 0, PadProgram = 52,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((42, "o... o... o... o...")),
                        "R--- ---- ---- ----", "1-23 4-32 1-23 4-32", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... ..x. ...."), (37, ".... x... .... x..."), (42, "o.o. o.o. o.o. o.o.")),
                        "R--- ---- 5--- ----", "1-23 4-32 1-23 4t-b", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... ..x. ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R--- ---- 5--- --A.", "1-23 4-32 1-23 4t-b", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((42, "o... o... o... ....")),
                    StyleKit.D((36, "x... .... ..x. ...."), (37, ".... x... .... x..."), (45, ".... .... .... ..x.")),
                    StyleKit.D((36, "x... .... ..x. ...."), (40, ".... x... x.x. xoxo"), (45, ".... .... .... ...x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-southern", Genre = "Gospel", Name = "Southern Gospel",
                Description = "Bouncy quartet-style gospel with oom-pah piano, walking bass runs and a gentle two-beat.",
                DefaultTempo = 100, Swing = 0,
                BassProgram = 32, KeysProgram = 0, PadProgram = 49,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x...")),
                        "R--- ---- 5--- ----", "b--- t--- b--- t---", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--- 5--- R--- 5-A-", "b--- t--- b--- t---", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (40, ".... X... .... X..."), (42, "x.x. x.x. x.x. x.x."),
                            (49, "X... .... .... ....")),
                        "R--- 3-5- R--- 5-A-", "b-t- b-t- b-t- b-tx", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x.x.")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... xxxx")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... X... xxxx xxxx"), (50, ".... .... .... x.x."))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-hymn", Genre = "Gospel", Name = "Hymn",
                Description = "Reverent hymn-style accompaniment with church organ, choir and a feather-light pulse.",
                DefaultTempo = 72, Swing = 0,
                BassProgram = 32, KeysProgram = 19, PadProgram = 52,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((42, "o... .... o... ....")),
                        "R--- ---- ---- ----", "x--- ---- x--- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... .... ...."), (42, "o... o... o... o...")),
                        "R--- ---- 5--- ----", "x--- x--- x--- x---", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "x... x... x... x...")),
                        "R--- 5--- R--- 5-A-", "x--- x--- x--- x-x-", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((42, "o... .... o... ....")),
                    StyleKit.D((36, "x... .... .... ...."), (42, "o... o... o... ...."), (37, ".... .... .... x.x.")),
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... xxxx xxxx"), (45, ".... .... .... ..xx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-funk", Genre = "Gospel", Name = "Gospel Funk",
                Description = "Sanctified groove: tight sixteenth funk drums, slap bass and a punchy clavinet with organ.",
                DefaultTempo = 104, Swing = 0,
                BassProgram = 37, KeysProgram = 7, PadProgram = 17,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R... ..R. .... ..5.", "x... ..x. .... ..x.", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. .x.. x..."), (40, "o... x..o .o.. x..o"), (42, "xoxo xoxo xoxo xoxo"),
                            (Handclap, ".... x... .... x...")),
                        "R..R ..R. .R.A 5.R.", "x..x ..x. .x.x ..x.", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. .x.. x..x"), (40, "o..o X..o .o.. X.oo"), (42, "xxox xxox xxox xxox"),
                            (46, ".... .... .... ..x."), (49, "X... .... .... ....")),
                        "R.RR ..R. .R.R .5.A", "x.xx .xx. xx.x .x.x", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.xx"), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x..x ..x. .x.. ...."), (40, "o... x..o .o.. xoxo"), (50, ".... .... .... ..x.")),
                    StyleKit.D((36, "x..x ..x. .x.. ...."), (40, "o... x..o .oxx xxxx"), (50, ".... .... .... x.x."),
                        (47, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "gospel-modern-worship", Genre = "Gospel", Name = "Modern Worship",
                Description = "Atmospheric worship build: shimmering guitar and pad, driving floor toms and a slow swell.",
                DefaultTempo = 74, Swing = 0,
                BassProgram = 33, KeysProgram = 27, PadProgram = 94,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((42, "x.x. x.x. x.x. x.x."), (36, "x... .... .... ....")),
                        "R--- ---- ---- ----", "x..x ..x. ..x. ....", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--- ---- R--- ----", "x..x ..x. ..x. x..x", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (45, "x... .... x... ...."),
                            (47, ".... x... .... x..."), (46, "x.x. x.x. x.x. x.x."), (49, "X... .... .... ....")),
                        "R--- R--- R--- R-5-", "x.xx .xx. x.xx .xx.", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... .... ...."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... .... x... ...."), (45, ".... .... x.x. x.x."), (37, ".... x... .... ....")),
                    StyleKit.D((36, "x... .... x... x..."), (40, ".... x... xxxx xxxx"), (45, "x... .... x.x. x.x."),
                        (47, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },

            // ---------------- Bossa Nova -----------------------------------

            new Style
            {
                Id = "bossa-fast", Genre = "Bossa Nova", Name = "Fast Bossa",
                Description = "Brisk, light bossa with a bouncy two-feel bass, nylon guitar and quick shaker.",
                DefaultTempo = 156, Swing = 0,
                BassProgram = 32, KeysProgram = 24, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, ".... x... .... x..."), (37, "..x. x... x..x ..x."), (70, "xxxx xxxx xxxx xxxx")),
                        "R.L. R.5. R.L. R.5.", "x..x .x.. x..x .x..", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... x... x..x x..."), (37, "..x. x... x..x ..x."), (70, "xxxx xxxx xxxx xxxx"),
                            (44, ".... x... .... x...")),
                        "R.5. R.L. R.5. R.A.", "x.xx .x.x x.xx .x.x", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x..x x..x x..x x.xx"), (37, "..x. x... x..x ..x."), (70, "xxoo xxoo xxoo xxoo"),
                            (44, ".... x... .... x..."), (49, "X... .... .... ....")),
                        "R.5. R.L. 5.R. 5.A.", "x.xx xx.x x.xx xx.x", "")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, "x..x ..x. ..x. ...."), (70, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. ..x. ...."), (70, "xxxx xxxx xxxx xxxx"),
                        (50, ".... .... .... x.x.")),
                    StyleKit.D((36, "x..x ..x. x..x ...."), (37, "x..x ..x. .... ...."), (40, ".... .... x.x. xxxx"),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "bossa-slow", Genre = "Bossa Nova", Name = "Slow Bossa",
                Description = "Late-night slow bossa with jazz guitar, a sustained pad and a whispering brush feel.",
                DefaultTempo = 98, Swing = 0,
                BassProgram = 33, KeysProgram = 26, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((37, "..x. x... x..x ..x."), (70, "o... o... o... o...")),
                        "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, "..x. x... x..x ..x."), (70, "o... o... o... o..."),
                            (44, ".... x... .... x...")),
                        "R--- ---- 5--- ----", "x--- ---- ---- ..x-", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, "..x. x... x..x ..x."), (70, "o.o. o.o. o.o. o.o."),
                            (44, ".... x... .... x...")),
                        "R--- ---- 5--- --A-", "x--- ---- ..x- ..x-", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((37, "x..x ..x. ..x. ...."), (70, "o.o. o.o. o.o. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. ..x. ...."), (70, "oxox oxox oxox ...."),
                        (45, ".... .... .... ..x.")),
                    StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. .... ...."), (40, ".... .... o.o. xoxo"),
                        (45, ".... .... .... ...x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "o---------------")
            },

            new Style
            {
                Id = "bossa-samba-jazz", Genre = "Bossa Nova", Name = "Samba-Jazz",
                Description = "Driving samba-jazz with a busy ride, surdo-style kick and sharp piano comping.",
                DefaultTempo = 144, Swing = 0,
                BassProgram = 32, KeysProgram = 0, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x..x x..x x..x x..x"), (51, "x.x. x.x. x.x. x.x."), (37, "..x. ..x. ..x. ..x.")),
                        "R--. --5. R--. --5.", "x..x ..x. ..x. ....", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x..x x..x x..x x..x"), (51, "x.xx x.xx x.xx x.xx"), (37, "x..x ..x. ..x. x..."),
                            (44, ".... x... .... x...")),
                        "R--. 5-R. 3--. 5-A.", "x..x ..x. ..x. x..x", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x..x x..x x..x x.xx"), (51, "x.xx x.xx x.xx x.xx"), (37, "x..x ..x. ..x. x..."),
                            (40, ".... .o.. .... .o.o"), (49, "X... .... .... ....")),
                        "R-.R 5-R. 3-.5 R-A.", "x.xx .xx. x.xx .x.x", "")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x..x x..x x..x ...."), (51, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x..x x..x x..x ...."), (51, "x.xx x.xx x.xx ...."), (40, ".... .... .... xoxo")),
                    StyleKit.D((36, "x..x x..x x... x..."), (40, ".... .... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "bossa-pop", Genre = "Bossa Nova", Name = "Bossa Pop",
                Description = "Radio-friendly bossa with Rhodes, finger bass, tambourine and a soft synth pad.",
                DefaultTempo = 118, Swing = 0,
                BassProgram = 33, KeysProgram = 4, PadProgram = 91,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                        "R--. R-.. R--. 5-..", "x--- ---- x--- ----", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (37, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x."),
                            (54, ".... x... .... x...")),
                        "R--- R-R- 5--- R-5-", "x-x. ..x. x-x. ..x.", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. x..x ..x."), (40, ".... x... .... x..."), (42, "x.xx x.xx x.xx x.xx"),
                            (54, "x.x. x.x. x.x. x.x."), (49, "X... .... .... ....")),
                        "R-R. R-R. 5-5. R-A.", "x-xx -x-x x-xx -x-x", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x.x."), (42, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... xxxx")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... x... xxxx xxxx"), (50, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },

            new Style
            {
                Id = "bossa-piano", Genre = "Bossa Nova", Name = "Bossa Piano",
                Description = "Jazz-trio bossa led by a syncopated piano comp, upright bass and a light cross-stick clave.",
                DefaultTempo = 122, Swing = 0,
                BassProgram = 32, KeysProgram = 0, PadProgram = 49,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, "..x. x... x..x ..x."), (44, ".... x... .... x...")),
                        "R--- 5--- R--- 5---", "x... ..x. .... ..x.", ""),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (37, "..x. x... x..x ..x."), (51, "x.xx x.xx x.xx x.xx"),
                            (44, ".... x... .... x...")),
                        "R--- 3--- 5--- A---", "..x. x..x ..x. x..x", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. x..x ..x."), (37, "..x. x... x..x ..x."), (51, "x.xx x.xx x.xx x.xx"),
                            (44, ".... x... .... x...")),
                        "R-3- 5-A- R-3- 5-A-", "x.x. x..x ..x. x.xx", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, "x..x ..x. ..x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. ..x. ...."), (40, ".... .... .... xoxo")),
                    StyleKit.D((36, "x..x ..x. x... x..."), (40, ".... .... xoxo xxxx"), (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "")
            },
            new Style
            {
                Id = "bossa-electric", Genre = "Bossa Nova", Name = "Electric Bossa",
                Description = "Cool 1970s electric bossa with chorused Rhodes, fretless bass and a velvety pad.",
                DefaultTempo = 110, Swing = 0,
                BassProgram = 35, KeysProgram = 5, PadProgram = 90,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (37, "x..x ..x. ..x. x..."), (42, "o.o. o.o. o.o. o.o.")),
                        "R--- --8- ---- 8---", ".x.x ..x. .x.. x..x", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (37, "x..x ..x. ..x. x..."), (42, "x.x. x.x. x.x. x.x."),
                            (70, "oxox oxox oxox oxox")),
                        "R--8 ---R --8- R-8-", ".x.x .x.x .x.x .x.x", "x---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x..x ..x."), (37, "x..x ..x. ..x. x..."), (46, "x.x. x.x. x.x. x.x."),
                            (70, "xoxo xoxo xoxo xoxo")),
                        "R-8- R-8- R-5- 8-A-", "xx.x .xx. xx.x .x.x", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, "x..x ..x. ..x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. ..x. ...."), (45, ".... .... .... x.x.")),
                    StyleKit.D((36, "x... ..x. x... x..."), (40, ".... .... xoxo xxxx"), (47, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
            new Style
            {
                Id = "bossa-mpb", Genre = "Bossa Nova", Name = "MPB",
                Description = "Warm Brazilian MPB feel with steel-string guitar, agogo, tambourine and a breathy flute.",
                DefaultTempo = 106, Swing = 0,
                BassProgram = 33, KeysProgram = 25, PadProgram = 73,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... x... ...."), (54, "x.x. x.x. x.x. x.x.")),
                        "R--- ---- 5--- ----", "x..x ..x. ..x. ....", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. x... ..x."), (37, "x..x ..x. ..x. x..."), (54, "xoxo xoxo xoxo xoxo"),
                            (Agogo, "x... ..x. .x.. x...")),
                        "R--. --5. R--. 5-.R", "x..x ..x. x..x ..x.", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x..x ..x. x..x ..x."), (37, "x..x ..x. ..x. x..."), (54, "xxox xxox xxox xxox"),
                            (Agogo, "x... ..x. .x.. x..."), (HiConga, "..x. x... ..x. x.x.")),
                        "R--. R-5. R--. 5-A.", "x..x .xx. x..x .xx.", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (54, "x.x. x.x. x.x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (54, "xoxo xoxo xxxx xxxx"), (HiConga, ".... .... .... x.x.")),
                    StyleKit.D((36, "x..x ..x. x... x..."), (HiConga, ".... .... xoxo xxxx"), (LoConga, ".... .... .... .x.x"),
                        (54, "xxxx xxxx xxxx xxxx"))),
                Ending = StyleKit.End("R---------------", "X---------------", "o---------------")
            },
            new Style
            {
                Id = "bossa-lounge", Genre = "Bossa Nova", Name = "Bossa Lounge",
                Description = "Smoky lounge bossa with vibraphone, a whisper-soft brush groove and a slow pad bed.",
                DefaultTempo = 92, Swing = 0,
                BassProgram = 32, KeysProgram = 11, PadProgram = 89,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((40, "o... o... o... o..."), (51, ".... x... .... x...")),
                        "R--- --5- ---- R---", "x--- ---- ---- ..x-", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... .... ...."), (40, "o.o. o.o. o.o. o.o."), (51, "x... x... x... x..."),
                            (37, ".... .... .... x...")),
                        "R--- --5- --R- --5-", "x--- ..x- ---- x---", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... .... ..x."), (40, "oooo oooo oooo oooo"), (51, "x... x... x... x..."),
                            (37, ".... .... .... x..."), (44, ".... x... .... x...")),
                        "R--- --5- R--- --A-", "x--- ..x- ..x- x---", "x---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... .... ...."), (70, "o... o... o... ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. ..x. ...."), (70, "o.o. o.o. oxox ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (40, ".... .... o.o. xoxo"), (45, ".... .... .... ...x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "o---------------")
            },
            new Style
            {
                Id = "bossa-orchestral", Genre = "Bossa Nova", Name = "Orchestral Bossa",
                Description = "Cinematic bossa with sweeping strings, nylon guitar rhythm, upright bass and soft percussion.",
                DefaultTempo = 112, Swing = 0,
                BassProgram = 32, KeysProgram = 24, PadProgram = 48,
                Energy = StyleKit.E(
                    StyleKit.V(
                        StyleKit.D((36, "x... .... .... ...."), (70, "o... o... o... o...")),
                        "R--. ..-- ---. ....", "o---------------", "o---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... .... ..x. ...."), (37, "...x .... ...x ...."), (70, "o.o. o.o. o.o. o.o.")),
                        "R--. 5--- L--. 5---", "o--- ---- x--- ----", "X---------------"),
                    StyleKit.V(
                        StyleKit.D((36, "x... ..x. ..x. ...."), (37, "...x .... ...x ...."), (70, "xoxo xoxo xoxo xoxo"),
                            (53, "x... .... x... ...."), (49, "X... .... .... ....")),
                        "R--. 5--. L--. 5-A-", "X--- ---- x--- ..t-", "X---------------")),
                Fills = StyleKit.F(
                    StyleKit.D((36, "x... .... x... ...."), (37, "x..x ..x. ..x. ....")),
                    StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. ..x. ...."), (45, ".... .... .... x.x."),
                        (50, ".... .... .... ...x")),
                    StyleKit.D((36, "x..x ..x. x... x..."), (40, ".... .... xoxo xxxx"), (47, ".... .... .... x.x."),
                        (45, ".... .... .... .x.x"))),
                Ending = StyleKit.End("R---------------", "X---------------", "X---------------")
            },
        };
    }
}
