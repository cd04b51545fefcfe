/*
 * Builds the built-in catalog of funk, R&B and soul, hip-hop, and disco and dance arrangement
 * styles as Style objects. Styles calls one private builder per style. Each builder passes its
 * identity text, default tempo, swing and three program numbers to Sty, along with three
 * variations from StyleKit.V wrapped by StyleKit.E, a fill set from StyleKit.F and an ending from
 * StyleKit.End. Drum parts are dictionaries keyed by drum note number, with a pattern string as
 * the value. Kd builds them from kick, snare and closed hat plus any extra notes, and Fl adds high
 * and low toms for fills. Nothing is cached in a field, so every call builds new dictionaries and
 * new Style objects.
 */
using System.Collections.Generic;

namespace DorraTra.Core.Arrangement.Styles;

/// <summary>
/// Styles is the only member that isn't private, so callers reach the catalog through it; the
/// helpers and builders can't be called from outside.
/// </summary>
internal static class FunkSoulHipHopDanceStyles
{
    /// <summary>
    /// Each call runs all 39 builders again, and each builder creates a new Style and new drum
    /// dictionaries. A caller that changes a returned Style therefore doesn't affect what a later
    /// call returns.
    /// </summary>
    public static IEnumerable<Style> Styles()
    {
        // The styles come back in the order written here, grouped by the genre strings passed to
        // Sty. A new builder must also be added to this list, because a builder missing from it is
        // never returned.
        return
        [
            // Funk
            SlapFunk(), PFunk(), JazzFunk(), Minneapolis(), DiscoFunk(), FunkRock(),
            NeoFunk(), SecondLine(), GoGo(),
            // R&B & Soul
            Motown(), Memphis(), NeoSoul(), NinetiesRnb(), QuietStorm(), Philly(),
            ModernRnb(), NorthernSoul(), GospelSoul(), SlowJam(),
            // Hip-Hop
            BoomBap(), Trap(), LoFi(), GFunk(), OldSchool(), JazzHop(), Drill(),
            ChillHop(), HipHopSoul(), Crunk(),
            // Disco & Dance
            ClassicDisco(), NuDisco(), FunkyHouse(), Eurodance(), HiNrg(), Italo(),
            DancePop(), Synthwave(), ElectroFunk(), DiscoStrings(),
        ];
    }

    // ---------- shared building helpers ----------

    private static Dictionary<int, string> Kd(string k, string s, string h, params (int n, string p)[] more)
    {
        // Maps drum note number to pattern string. A new map per call means no two variations or
        // fills share one, even when their strings are identical.
        var d = new Dictionary<int, string>();
        // An empty string leaves the key out rather than storing an empty pattern. NeoFunk's first
        // variation shows this: Kd("x... .... ..x. ....", "", "o.o. o.o. o.o. o.o.", (37, ...))
        // gives three keys, for kick, closed hat and note 37, and no Snare key.
        if (k != "") d[Drum.Kick] = k;
        if (s != "") d[Drum.Snare] = s;
        if (h != "") d[Drum.ClosedHat] = h;
        // Extras are written after the three base parts. An extra whose number equals Drum.Kick,
        // Drum.Snare or Drum.ClosedHat therefore replaces that part, and a number repeated among
        // the extras keeps its last pattern. Unlike the base parts, an extra is stored even when
        // its pattern is empty.
        foreach (var (n, p) in more) d[n] = p;
        // Returns the map with only the parts that were given, so a caller reading it must expect
        // Kick, Snare or ClosedHat to be absent.
        return d;
    }

    /// <summary>
    /// The tom arguments default to "", so fills without toms can leave them out.
    /// </summary>
    private static Dictionary<int, string> Fl(string k, string s, string h, string hi = "", string lo = "")
    {
        // Kd is called with no extras, so a fill map holds at most five keys: kick, snare, closed
        // hat, high tom and low tom.
        var d = Kd(k, s, h);
        // Toms follow the same rule as the base parts, where an empty string means no key. GoGo's
        // first fill passes "" for both toms explicitly and gets the same map as one that omits
        // them.
        if (hi != "") d[Drum.HighTom] = hi;
        if (lo != "") d[Drum.LowTom] = lo;
        // The toms are added after Kd has returned, so they can't be overridden by an extra the
        // way Kd's base parts can.
        return d;
    }

    /// <summary>
    /// Copies its positional arguments onto Style properties without checking them. In SlapFunk,
    /// 104, 0, 36, 7 and 95 become DefaultTempo 104, Swing 0, BassProgram 36, KeysProgram 7 and
    /// PadProgram 95. Across this file, tempos run from 64 (SlowJam) to 136 (Eurodance) and swing
    /// from 0 to 0.6 (GospelSoul).
    /// </summary>
    private static Style Sty(string id, string genre, string name, string desc, int tempo, double swing,
        int bass, int keys, int pad,
        Dictionary<int, StyleVariation> energy, Dictionary<int, Dictionary<int, string>> fills,
        StyleVariation ending) => new()
        {
            Id = id, Genre = genre, Name = name, Description = desc, DefaultTempo = tempo, Swing = swing,
            BassProgram = bass, KeysProgram = keys, PadProgram = pad,
            Energy = energy, Fills = fills, Ending = ending,
        };

    /// <summary>
    /// Builds three fill maps for StyleKit.F, each part written as 16 step characters in four
    /// space-separated groups. The first fill has no toms and drops the hat from steps 13 to 16.
    /// The second puts the snare on steps 13 to 16, the high tom on 13 and 15, and the low tom on
    /// 16. The third runs the snare from 9 to 16, puts the high tom on 9, 11, 13 and 15, and the
    /// low tom on 13 to 16. Each call builds new maps through Fl, so the 34 styles that use it
    /// don't share dictionaries.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> StdFills() => StyleKit.F(
        Fl("x... .... x... ....", ".... x... .... x.x.", "x.x. x.x. x.x. ...."),
        Fl("x... ..x. x... ....", ".... x... .... xxxx", "x.x. x.x. x.x. ....",
            ".... .... .... x.x.", ".... .... .... ...x"),
        Fl("x..x ..x. x... ....", ".... x... xxxx xxxx", "x.x. x.x. .... ....",
            ".... .... x.x. x.x.", ".... .... .... xxxx"));

    // ---------- FUNK ----------

    private static Style SlapFunk() => Sty("funk-slap", "Funk", "Slap Funk",
        "Thumb-and-pop slap bass with octave pops over a tight pocket and short clav jabs.",
        104, 0, 36, 7, 95,
        StyleKit.E(StyleKit.V(
                Kd("x... ..x. .... ..x.", ".... x... .... x...", "x.o. x.o. x.o. x.o."),
                "R... ..8. R... .L..", "..x. .... ..x. ....", ""),
            StyleKit.V(
                Kd("x..x ...x ..x. ....", "o... x..o .... x.o.", "xoxx xoxx xoxx xoxx"),
                "R.8. .R8. R.L8 .R5A", "..x. x..x ..x. x.x.", ""),
            StyleKit.V(
                Kd("x..x ..xx ..x. x..x", "o..o x..o o.o. X.oo", "xxxx xxxx xxxx xxxx",
                    (46, "..x. ...x ..x. ...."), (49, "X... .... .... ....")),
                "R8RR .L8R R.8R 5.8A", "x.xx .x.x ..xx .x.x", "")),
        StdFills(), StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// Every builder has this shape. StyleKit.E wraps three StyleKit.V calls, each taking a drum
    /// map from Kd followed by three 16-step strings, and StyleKit.End takes three 16-character
    /// strings with no group spaces. Here the last V string is set in all three variations and in
    /// the ending, while SlapFunk leaves it empty throughout. Note 39 joins from the second
    /// variation, and 56 appears only in the third.
    /// </summary>
    private static Style PFunk() => Sty("funk-pfunk", "Funk", "P-Funk",
        "Spacey, heavy one-drop funk with bubbling synth bass and gooey keys.",
        100, 0, 39, 18, 91,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R--. .R.. ..R- ....", "x--- ---- --x- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ..x. ....", ".... x... .... x...", "x.xx x.x. x.xx x.x.", (39, ".... x... .... x...")),
                "R-.R -.R. R-.. 5.A.", "x-.. x-.x ..x. x---", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x..", ".... X... ..o. X..o", "xxxx xxxx xxxx xxxx",
                    (56, "x... .... x... ...."), (39, ".... x... .... x...")),
                "R-RR -.R. R-R. 5-RA", "x-xx -.x. x-x. x-xx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Every closed-hat argument is "", so none of the three maps has a ClosedHat key. Note 51
    /// carries the running pattern instead, and note 44 joins on steps 5 and 13 from the second
    /// variation. The last V string is empty until the third variation and stays empty in the
    /// ending; swing is 0.2.
    /// </summary>
    private static Style JazzFunk() => Sty("funk-jazz", "Funk", "Jazz-Funk",
        "Loose, syncopated fusion groove with electric piano and fingered bass.",
        108, 0.2, 33, 4, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "", (51, "x.x. x.x. x.x. x.x.")),
                "R--. ..5. R--- ----", "x--- ..x- ---- ..x-", ""),
            StyleKit.V(
                Kd("x..x ..x. ..x. ....", "o... x..o ..o. x...", "", (51, "x.xx x.xx x.xx x.xx"), (44, ".... x... .... x...")),
                "R..5 ..R. 3.5. 7.A.", "x..x -.x. ..x. x.-x", ""),
            StyleKit.V(
                Kd("x..x .xx. ..x. x..x", "o..o x.oo .o.o x..x", "", (51, "xxxx xxxx xxxx xxxx"), (44, ".... x... .... x...")),
                "R.5R .735 R.5. 7R5A", "x.xx .xx. x.xx .x.x", "o---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The first variation passes "" for the hat and puts note 70 on every odd step instead. The
    /// second and third variations restore the ClosedHat key and drop note 70. Note 39 repeats the
    /// snare's steps 5 and 13 in all three variations.
    /// </summary>
    private static Style Minneapolis() => Sty("funk-minneapolis", "Funk", "Minneapolis Funk",
        "Stripped-down drum-machine funk with punchy synth bass and stabbing keys.",
        112, 0, 38, 62, 80,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ..x.", ".... x... .... x...", "", (39, ".... x... .... x..."), (70, "x.x. x.x. x.x. x.x.")),
                "R... ..R. R... ....", "x... .... x... ....", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. x..x ..x.", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R..R ..R. R..R ..5.", "x..x ..x. x... ..x.", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. x..x .xx.", ".... X... .... X...", "xxxx xxxx xxxx xxxx",
                    (39, ".... x... .... x..."), (56, "x... .... .... ....")),
                "R.RR ..R. R.RR .5A.", "x.xx ..x. x.xx .x..", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The kick string is the same in all three variations, with hits on steps 1, 5, 9 and 13. The
    /// variations differ only in snare, hat and the extra notes: 46 from the second variation, 54
    /// and 49 only in the third. The third bass string sets all 16 steps.
    /// </summary>
    private static Style DiscoFunk() => Sty("funk-disco", "Funk", "Disco Funk",
        "Four-on-the-floor funk with chicken-scratch guitar and octave bass.",
        114, 0, 33, 28, 49,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R--R -.R- R--R -.R-", "x..x .x.. x..x .x..", ""),
            StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (46, ".x.. .x.. .x.. .x..")),
                "R.8R .8R. R.8R .8RA", "x.xx .xx. x.xx .xx.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X..x", "xxxx xxxx xxxx xxxx",
                    (46, ".x.. .x.. .x.. .x.."), (54, ".x.x .x.x .x.x .x.x"), (49, "X... .... .... ....")),
                "R8R8 R8R8 R8R8 R8RA", "xxxx xxxx xxxx xxxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The last V string is empty in the first two variations, set only in the third, and empty
    /// again in the ending. Note 46 appears on step 15 only in the second variation, and 49 on step
    /// 1 only in the third.
    /// </summary>
    private static Style FunkRock() => Sty("funk-rock", "Funk", "Funk Rock",
        "Heavy backbeat funk with driving pick bass riffs and chunky, ringing rhythm guitar.",
        108, 0, 34, 29, 50,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ..x.", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R-R- ---- R-R- ----", "x--- ---- x--- ----", ""),
            StyleKit.V(
                Kd("x.x. ..x. x..x .x..", "o... x..o .o.. x...", "x.x. x.x. x.x. x.xx", (46, ".... .... .... ..x.")),
                "R-RR -R-R R-RR 5-R.", "x-x. x-x. x-.x x-x-", ""),
            StyleKit.V(
                Kd("x.x. ..x. x.x. .x.x", ".... X... o... X..o", "xxxx xxxx xxxx xxxx", (49, "X... .... .... ....")),
                "R-RR -R-R R-RR 5-RA", "x-xx x-xx x-xx x-x-", "o---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The first variation passes "" for the snare, so its map has no Snare key and note 37 takes
    /// steps 5 and 13. The later variations restore the snare and use note 39 on those steps
    /// instead of 37. Tempo is 96 with swing 0.25.
    /// </summary>
    private static Style NeoFunk() => Sty("funk-neo", "Funk", "Neo-Funk",
        "Modern, laid-back funk with synth bass, rim clicks and warm electric piano.",
        96, 0.25, 38, 5, 94,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", "", "o.o. o.o. o.o. o.o.", (37, ".... x... .... x...")),
                "R--. ..R- .... ....", "x--- ---- ..x- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ..x. ...x", ".... x... .... x...", "x.o. x.o. x.o. x.o.", (39, ".... x... .... x...")),
                "R..R ..R. .5.. R.A.", "x..x ..x. ..x. ..x-", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x.x", ".... X... .o.. X..o", "x.xo x.xo x.xo x.xo", (39, ".... x... .... x...")),
                "R.RR ..R. .R5. R.RA", "x.xx ..xx ..x. x.xx", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Passes its own fills to StyleKit.F instead of StdFills. Every fill passes "" for the hat, so
    /// none of the three fill maps holds a ClosedHat key, and the third fill sets the snare on all
    /// 16 steps. The hat is also empty in all three variations, where note 37 repeats the same
    /// pattern each time.
    /// </summary>
    private static Style SecondLine() => Sty("funk-secondline", "Funk", "New Orleans Second Line",
        "Parade-style snare-driven groove with rolling bass and bouncy piano.",
        100, 0.15, 35, 0, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", "..o. o..x ..o. o..x", "", (37, "x..x ..x. x..x ..x.")),
                "R--. 5--. R--. 5--.", "x--- x--- x--- x---", ""),
            StyleKit.V(
                Kd("x..x ..x. x..x ..x.", "..o. x..x .o.. x.ox", "", (37, "x..x ..x. x..x ..x."), (46, ".... .... .... ..x.")),
                "R..5 ..R. 5..R .5A.", "x.x. xx.x x.x. xx.x", ""),
            StyleKit.V(
                Kd("x..x ..x. x..x .xx.", "o.xo X..x .xxo X.xx", "", (37, "x..x ..x. x..x ..x."), (49, "X... .... .... ....")),
                "R.R5 ..R. 5.R5 .RA.", "xxx. xx.x xxx. xx.x", "")),
        StyleKit.F(
            Fl("x... .... x... ....", "..x. x..x ..x. xxxx", ""),
            Fl("x..x ..x. x... ....", "..o. x..x .xxx xxxx", "", ".... .... .... x.x.", ".... .... .... ...x"),
            Fl("x..x ..x. x..x ....", "xxxx xxxx xxxx xxxx", "", ".... .... x.x. x.x.", ".... .... .... xxxx")),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// Uses its own fills. They keep StdFills' tom lines, match its hat in the first two fills and
    /// differ in kick and snare. Notes 56 and 63 run in all three variations, and 62 is added from
    /// the second. Swing is 0.4 at tempo 96.
    /// </summary>
    private static Style GoGo() => Sty("funk-gogo", "Funk", "Go-Go",
        "Swinging DC pocket with congas, cowbell and a relentless syncopated kick.",
        96, 0.4, 33, 17, 89,
        StyleKit.E(StyleKit.V(
                Kd("x..x ..x. x... ....", "o... x... o... x...", "x.x. x.x. x.x. x.x.",
                    (56, "x... .... x... ...."), (63, "..x. ..x. ..x. ..x.")),
                "R..R ..R. R... ....", "x... ..x. ...x ....", ""),
            StyleKit.V(
                Kd("x..x ..x. x..x ..x.", "o... x..o o... x..o", "xoxo xoxo xoxo xoxo",
                    (56, "x..x ..x. x... x..."), (63, "..x. x.x. ..x. x.x."), (62, "x... .... x... ....")),
                "R..R ..R. R.5. R.A.", "x..x ..x. .x.x ..x.", ""),
            StyleKit.V(
                Kd("x..x ..x. x..x .xx.", "o..o x..o o..o X.xo", "xxxx xxxx xxxx xxxx",
                    (56, "x.xx ..x. x.xx ..x."), (63, "x.x. x.x. x.x. x.x."), (62, "x... ..x. x... ..x.")),
                "R.RR ..R. R.R5 R.RA", "x.xx ..xx .x.x x.xx", "")),
        StyleKit.F(
            Fl("x..x ..x. x... ....", "o... x... o... x.x.", "x.x. x.x. x.x. ....", "", ""),
            Fl("x..x ..x. x... ....", "o... x..o o... xxxx", "x.x. x.x. x.x. ....", ".... .... .... x.x.", ".... .... .... ...x"),
            Fl("x..x ..x. x..x ....", "o..o x..o o.oo xxxx", "xxxx xxxx .... ....", ".... .... x.x. x.x.", ".... .... .... xxxx")),
        StyleKit.End("R---------------", "X---------------", ""));

    // ---------- R&B & SOUL ----------

    private static Style Motown() => Sty("rnb-motown", "R&B & Soul", "Motown",
        "Bright 60s hit-factory groove: tambourine on every beat, melodic bass and driving piano.",
        118, 0, 33, 0, 49,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", ".... x... .... x...", "", (54, "x... x... x... x...")),
                "R--- 5--- R--- 5---", "x--- x--- x--- x---", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. x... ....", ".... X... .... X...", "x.x. x.x. x.x. x.x.", (54, "x.x. x.x. x.x. x.x.")),
                "R.-R 5.R. 3.5. R.5A", "x.xx x.xx x.xx x.xx", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. x..x ..x.", "..o. X..o ..o. X..o", "x.x. x.x. x.x. x.x.",
                    (54, "xxxx xxxx xxxx xxxx"), (49, "X... .... .... ....")),
                "R.RR 5.R5 3.5R 5.R8", "xxxx xxxx xxxx xxxx", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo is 82 with swing 0.25. Only the third variation adds an extra note (49 on step 1), so
    /// the first two maps hold just kick, snare and closed hat. The ending leaves its last string
    /// empty, although every variation sets one.
    /// </summary>
    private static Style Memphis() => Sty("rnb-memphis", "R&B & Soul", "Memphis Soul",
        "Deep, behind-the-beat southern soul with organ, horn-like stabs and sparse snare.",
        82, 0.25, 33, 17, 61,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "x... x... x... x..."),
                "R--- ---. 5--. ....", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ..x. ....", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R--. .R-. 5.-R 3.5.", "x--- ---- --x. x---", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x..", ".... X... .... X..o", "x.x. x.x. x.x. x.x.", (49, "X... .... .... ....")),
                "R-.R .R-. 5.-R 3.5A", "x--x ---x --x. x--x", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The first variation passes "" for the snare and gives its steps 5 and 13 to note 37. The
    /// second variation has no extra notes, and the third adds note 39. Swing is 0.45.
    /// </summary>
    private static Style NeoSoul() => Sty("rnb-neosoul", "R&B & Soul", "Neo-Soul",
        "Loose, drunken-swung drums with lush Rhodes chords and a deep round bass.",
        88, 0.45, 34, 4, 90,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", "", "o.o. o.o. o.o. o.o.", (37, ".... x... .... x...")),
                "R--- ---. ..5- ....", "x--- ---- --x- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. .x.. ..x.", ".... x... ...o x...", "x.o. x.o. x.o. x.o."),
                "R--. .5-. R.-3 .5A.", "x--. --x- ..x. -x--", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. .x.. .xx.", ".... X..o .o.o X..o", "xoxo xoxo xoxo xoxo", (39, ".... x... .... x...")),
                "R.-R .5-. R.35 .7A.", "x.-x -.xx ..x. x-.x", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Note 39 sits on steps 5 and 13 next to the snare in all three variations, and the third adds
    /// note 46 on step 15. Swing is 0.2 at tempo 100.
    /// </summary>
    private static Style NinetiesRnb() => Sty("rnb-90s", "R&B & Soul", "90s R&B",
        "New-jack swing meets smooth R&B: programmed kick, snare and synth bass with piano stabs.",
        100, 0.2, 39, 4, 94,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R--- ---. R--. ....", "x--- ---- ..x- ----", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. ..x.", ".... x... ...o x...", "x.xx x.xx x.xx x.xx", (39, ".... x... .... x...")),
                "R..R ..R. ..R- 5.A.", "x..x ..x. ..x. x.x.", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. x.x.", ".... X... ...o X..x", "xxxx xxxx xxxx xxxx",
                    (39, ".... x... .... x..."), (46, ".... .... .... ..x.")),
                "R.RR ..R. ..R. 5RRA", "x.xx ..xx ..x. xx.x", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// In the first variation the kick plays only on step 1, the snare is empty and note 37 plays
    /// only on step 9, so that map has three keys. The last V string is "x" followed by dashes in
    /// all three variations and in the ending. Tempo is 70.
    /// </summary>
    private static Style QuietStorm() => Sty("rnb-quietstorm", "R&B & Soul", "Quiet Storm",
        "Slow, silky late-night groove with brushed hats, smooth bass and warm pads.",
        70, 0.15, 35, 5, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... .... .... ....", "", "o... o... o... o...", (37, ".... .... x... ....")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "x---------------"),
            StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "o.o. o.o. o.o. o.o."),
                "R--- ---. 5--- ..A.", "x--- --x- ---- ..x-", "x---------------"),
            StyleKit.V(
                Kd("x... .... ..x. ..x.", ".... X... .... X...", "x.o. x.o. x.o. x.o.", (49, "X... .... .... ....")),
                "R--. R--- 5--. 3-A.", "x--x --x- x--- --x-", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The kick moves from steps 1 and 9 in the first variation to steps 1, 5, 9 and 13 in the
    /// second and third. Note 46 plays on steps 3, 7, 11 and 15 from the second variation, and 54
    /// appears only in the third. The pad program is 48, the same as DiscoStrings.
    /// </summary>
    private static Style Philly() => Sty("rnb-philly", "R&B & Soul", "Philly Soul",
        "Lush 70s sweetness: sweeping strings, open hi-hat disco-lite groove and singing bass.",
        104, 0, 33, 4, 48,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R--- 5--- R--- 5---", "x--- ---- x--- ----", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (46, "..x. ..x. ..x. ..x.")),
                "R.-R 5.R. 3.5. R.5A", "x.x. -.x. x.x. -.x.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X...", "x.x. x.x. x.x. x.x.",
                    (46, "..x. ..x. ..x. ..x."), (54, "x.x. x.x. x.x. x.x.")),
                "R.RR 5.R5 3.5R 5R8A", "xxxx xxxx xxxx xxxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The snare is empty in all three variations, so no map here has a Snare key. Note 39 alone
    /// covers steps 5 and 13, written with X in the third variation, which also adds note 46 on
    /// step 15. Tempo is 78.
    /// </summary>
    private static Style ModernRnb() => Sty("rnb-modern", "R&B & Soul", "Modern R&B",
        "Sparse, moody contemporary R&B with 808 bass, finger snaps and airy pads.",
        78, 0, 38, 4, 92,
        StyleKit.E(StyleKit.V(
                Kd("x... .... .... ....", "", "o.o. o.o. o.o. o.o.", (39, ".... x... .... x...")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ...x ....", "", "x.xo x.xo x.xo x.xo", (39, ".... x... .... x...")),
                "R--- ..R- ---5 ----", "x--- ---- --x- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ..x. .x..", "", "xoxx xoxx xoxx xoxx",
                    (39, ".... X... .... X..."), (46, ".... .... .... ..x.")),
                "R--- ..R. --R- 5-R.", "x--- --x. ..x. x---", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 134 is the second highest in the file after Eurodance's 136. Note 54 runs in all three
    /// variations while the hat is empty in the first. The last V string is empty in the first two
    /// variations and set in the third and in the ending.
    /// </summary>
    private static Style NorthernSoul() => Sty("rnb-northern", "R&B & Soul", "Northern Soul",
        "Fast, stomping dancefloor soul with a pounding backbeat and tambourine.",
        134, 0, 33, 0, 49,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", ".... x... .... x...", "", (54, "x.x. x.x. x.x. x.x.")),
                "R.R. R.R. R.R. R.R.", "x--- x--- x--- x---", ""),
            StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (54, "x.x. x.x. x.x. x.x.")),
                "R.R5 R.R5 R.R5 R.RA", "x.xx x.xx x.xx x.xx", ""),
            StyleKit.V(
                Kd("x..x x... x..x x...", ".... X... .... X...", "x.x. x.x. x.x. x.x.",
                    (54, "xxxx xxxx xxxx xxxx"), (49, "X... .... .... ....")),
                "R8R5 R8R5 R8R5 R8RA", "xxxx xxxx xxxx xxxx", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Swing 0.6 is the largest value in the file, and the pad program is 19. Note 39 is present in
    /// all three variations, 54 from the second, and 49 only in the third.
    /// </summary>
    private static Style GospelSoul() => Sty("rnb-gospel", "R&B & Soul", "Gospel Soul",
        "Rolling church groove with organ pads, handclaps and walking bass.",
        76, 0.6, 33, 17, 19,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R--- ---- 5--- ----", "x--- ---- x--- ----", "x---------------"),
            StyleKit.V(
                Kd("x... ..x. x... ..x.", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x..."), (54, "x.x. x.x. x.x. x.x.")),
                "R--R 3--5 R--R 5-3A", "x-xx -x-x x-xx -x-x", "x---------------"),
            StyleKit.V(
                Kd("x..x ..x. x..x ..x.", ".... X... ..o. X..o", "x.x. x.x. x.x. x.x.",
                    (39, ".... x... .... x..."), (54, "xxxx xxxx xxxx xxxx"), (49, "X... .... .... ....")),
                "R-RR 3-35 R-RR 5-3A", "xxxx xxxx xxxx xxxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 64 is the lowest in the file. The first two variations pass "" for both snare and hat,
    /// so notes 37 and 70 carry those steps; the third restores the snare but still leaves the hat
    /// out. The third V string is written with digits, dashes and the letters t and b rather than x
    /// marks, a form also used by HiNrg and Italo.
    /// </summary>
    private static Style SlowJam() => Sty("rnb-slowjam", "R&B & Soul", "Slow Jam",
        "Romantic slow groove with soft rim click, shaker, round bass and arpeggiated keys.",
        64, 0.1, 35, 4, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... .... .... ..x.", "", "", (37, ".... x... .... x..."), (70, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ---- R---", "1-2- 3-4- 3-2- 1---", "x---------------"),
            StyleKit.V(
                Kd("x... ...x ..x. ....", "", "", (37, ".... x... .... x..."), (70, "x.xo x.xo x.xo x.xo")),
                "R--. --R- ..R. 3-5-", "1-23 4-32 1-23 4-32", "x---------------"),
            StyleKit.V(
                Kd("x... ..x. ...x ..x.", ".... X... .... X...", "", (70, "xxxx xxxx xxxx xxxx"), (49, "X... .... .... ....")),
                "R--R --R. R--- 3-5A", "1-23 4t-b 1-23 4t-b", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    // ---------- HIP-HOP ----------

    private static Style BoomBap() => Sty("hiphop-boombap", "Hip-Hop", "Boom Bap",
        "Dusty 90s head-nod beat: heavy kick, cracking snare and a looped piano riff.",
        90, 0.1, 33, 0, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R--- ---- ..R- ....", "x--- ---- ..x- ----", ""),
            StyleKit.V(
                Kd("x... ..x. ..x. ..x.", ".... x... .... x...", "x.x. x.x. x.x. x.xo"),
                "R--. ..R. ..R- ..5.", "x--- ..x. ---- x-..", ""),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x..", ".... X... ..o. X...", "xxxx xxxx xxxx xxxx", (49, "X... .... .... ....")),
                "R-.R ..R. ..R. 5-RA", "x--x ..x. -x.. x-x.", "o---------------")),
        StyleKit.F(
            Fl("x... .... ..x. ....", ".... x... .... x.x.", "x.x. x.x. x.x. ...."),
            Fl("x... ..x. ..x. ....", ".... x... ..xx xxxx", "x.x. x.x. x.x. ....", ".... .... .... x.x.", ".... .... .... ...x"),
            Fl("x..x ..x. ..x. ....", "..o. x... xxxx xxxx", "x.x. x.x. .... ....", ".... .... x.x. x.x.", ".... .... .... xxxx")),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// Uses its own fills. The first fill passes "" for the snare, so that map has no Snare key,
    /// and only the third fill has toms, on steps 13, 15 and 16. Drill uses the same three fills.
    /// In the energy variations the snare is empty in the first two, and note 39 takes step 9 in
    /// all three.
    /// </summary>
    private static Style Trap() => Sty("hiphop-trap", "Hip-Hop", "Trap",
        "Half-time trap with booming 808 bass, snappy clap on three and fast hi-hat rolls.",
        70, 0, 38, 4, 92,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", "", "x.x. x.x. x.x. x.x.", (39, ".... .... x... ....")),
                "R--- ---- ..R- ----", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ...x ....", "", "xxxx xxxx xxxx xxxx", (39, ".... .... x... ....")),
                "R--- ..R- ..-R ----", "x--- ---- --x- ----", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. x..x", ".... .... .... ...o", "xxox xoxx xxox xoxx",
                    (39, ".... .... X... ...."), (46, ".... .... .... ..x.")),
                "R--R ..R- ..-R R-.5", "x--- --x. ..x. x---", "X---------------")),
        StyleKit.F(
            Fl("x... .... ..x. ....", "", "x.x. x.x. x.x. xxxx"),
            Fl("x... ..x. ...x ....", ".... .... x... xxxx", "xxxx xxxx xxxx xxxx"),
            Fl("x..x ..x. ..x. x...", ".... .... x.x. xxxx", "xxxx xxxx xxxx xxxx", ".... .... .... x.x.", ".... .... .... ...x")),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Swing 0.55 is the second largest in the file. The first variation's kick plays only on step
    /// 1, and note 70 appears only in the third variation.
    /// </summary>
    private static Style LoFi() => Sty("hiphop-lofi", "Hip-Hop", "Lo-Fi",
        "Warm, sleepy lo-fi beat with a lazy swing, soft kick and hazy electric piano.",
        78, 0.55, 33, 4, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... .... .... ....", ".... x... .... x...", "o.o. o.o. o.o. o.o."),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ..x. ....", ".... x... .... x...", "x.o. x.o. x.o. x.o."),
                "R--- ---- 5--- ..A.", "x--- --x- ---- ..x-", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x..", ".... x... ..o. x...", "xoxo xoxo xoxo xoxo", (70, ".x.x .x.x .x.x .x.x")),
                "R--R ---. 5--. 3-A.", "x-x- --x- x--- -x--", "o---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The bass program is 39 and the keys program is 81. Note 39 is added from the second
    /// variation and 46 on step 15 only in the third; swing is 0.3.
    /// </summary>
    private static Style GFunk() => Sty("hiphop-gfunk", "Hip-Hop", "G-Funk",
        "West-coast cruiser: whining synth lead, deep bubbling bass and a lazy swung snare.",
        92, 0.3, 39, 81, 91,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R--- ---. R--. ....", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ..x. ...x", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R--. .R-. ..R. 5.A.", "x--- --x- ---- x---", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x.x", ".... X... .... X..o", "xxxx xxxx xxxx xxxx",
                    (39, ".... x... .... x..."), (46, ".... .... .... ..x.")),
                "R-.R .R-. R-.R 5.RA", "x--x --x- x--x --x-", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The first variation passes "" for the hat and puts note 56 on steps 1, 5, 9 and 13 instead.
    /// As in SlapFunk, the last V string and the ending's last string are empty. Note 39 doubles
    /// the snare steps in all three variations.
    /// </summary>
    private static Style OldSchool() => Sty("hiphop-oldschool", "Hip-Hop", "Old School",
        "Early 80s block-party beat with electro claps, cowbell and a bouncy synth bass.",
        100, 0, 39, 80, 91,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", ".... x... .... x...", "", (39, ".... x... .... x..."), (56, "x... x... x... x...")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            StyleKit.V(
                Kd("x... ..x. x... ..x.", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x..."), (56, "x... x... x... x...")),
                "R..R ..R. R..R ..5.", "x..x ..x. x..x ..x.", ""),
            StyleKit.V(
                Kd("x..x ..x. x..x ..x.", ".... X... .... X...", "xxxx xxxx xxxx xxxx",
                    (39, ".... x... .... x..."), (56, "x.x. x.x. x.x. x.x."), (49, "X... .... .... ....")),
                "R.RR ..R. R.RR .5RA", "x.xx ..xx x.xx ..xx", "")),
        StdFills(), StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The bass program is 32, the lowest in the file, where the others run from 33 to 39. The hat
    /// is empty in all three variations, and notes 51 and 44 take its place as in JazzFunk. The
    /// last V string is set only in the third variation.
    /// </summary>
    private static Style JazzHop() => Sty("hiphop-jazzhop", "Hip-Hop", "Jazz Hop",
        "Head-nodding break with ride cymbal, upright bass and smoky jazz piano.",
        88, 0.45, 32, 0, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "", (51, "x.xx x.xx x.xx x.xx"), (44, ".... x... .... x...")),
                "R--- 5--- R--- A---", "x--- ---- ---- ----", ""),
            StyleKit.V(
                Kd("x... ..x. ..x. ....", ".... x... ...o x...", "", (51, "x.xx x.xx x.xx x.xx"), (44, ".... x... .... x...")),
                "R--- 3--5 R--- 7-5A", "x--- --x- ---- ..x.", ""),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x..", "o... X..o .o.. X.oo", "", (51, "xxxx xxxx xxxx xxxx"), (44, ".... x... .... x...")),
                "R-R5 3-5R 7-5R 3-5A", "x--x -.x- x-.x -x--", "o---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The fills use the same strings as Trap's, but separate Fl calls build them, so the two
    /// styles don't share dictionaries. Note 40 is present in all three variations, and the snare
    /// is empty in the first two. The keys program is 88 and the pad program is 95.
    /// </summary>
    private static Style Drill() => Sty("hiphop-drill", "Hip-Hop", "Drill",
        "Dark, sliding drill pattern with sparse syncopated kicks, rattling hats and sub bass.",
        72, 0, 38, 88, 95,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ...x ....", "", "x.xx .x.x x.xx .x.x", (40, ".... .... .... x...")),
                "R--- ---- ---- ..R-", "o--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x..x .... ..x. ..x.", "", "x.x. xxx. x.x. xxx.", (40, ".... .... x... ....")),
                "R--- --R. ..-L ..R-", "x--. ---. ..-- ..x.", "o---------------"),
            StyleKit.V(
                Kd("x..x ...x ..x. x.x.", ".... .... .... ..o.", "xoxo xxxx xoxo xxxx",
                    (40, ".... .... X... ...."), (46, ".... .... .... ...x")),
                "R-.R --R. ..-L R.5-", "x--. .x-. ..x. x.x.", "X---------------")),
        StyleKit.F(
            Fl("x... .... ..x. ....", "", "x.x. x.x. x.x. xxxx"),
            Fl("x... ..x. ...x ....", ".... .... x... xxxx", "xxxx xxxx xxxx xxxx"),
            Fl("x..x ..x. ..x. x...", ".... .... x.x. xxxx", "xxxx xxxx xxxx xxxx", ".... .... .... x.x.", ".... .... .... ...x")),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The first variation has no extra notes. Note 70 joins from the second variation, and 54
    /// plays on steps 5 and 13 only in the third. Swing is 0.35 at tempo 84.
    /// </summary>
    private static Style ChillHop() => Sty("hiphop-chillhop", "Hip-Hop", "Chill Hop",
        "Easy, sunny instrumental hip-hop with soft drums, warm keys and gentle fingered bass.",
        84, 0.35, 35, 5, 90,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "x... x... x... x..."),
                "R--- ---- 5--- ----", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x... ..x. ..x. ....", ".... x... .... x...", "x.o. x.o. x.o. x.o.", (70, "x.x. x.x. x.x. x.x.")),
                "R--. ..5. R--- ..A.", "x--- --x- ---- -x--", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. .x..", ".... x... ..o. x...", "xoxo xoxo xoxo xoxo", (70, "xxxx xxxx xxxx xxxx"), (54, ".... x... .... x...")),
                "R--R ..5. R--5 ..A.", "x-x- --x- x--x -x--", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Note 39 joins from the second variation and 46 on step 15 only in the third. The bass
    /// program is 34, with swing 0.2.
    /// </summary>
    private static Style HipHopSoul() => Sty("hiphop-soul", "Hip-Hop", "Hip-Hop Soul",
        "Hard-hitting beat with a soulful bed: punchy drums, long Rhodes chords and a rolling bass.",
        92, 0.2, 34, 4, 94,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R--- --R. R--- ....", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ...x ..x.", ".... x... .... x..o", "x.x. x.x. x.x. x.xo", (39, ".... x... .... x...")),
                "R.R. --R. R.-R .R5.", "x--- ---- x--- -x--", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. x.x.", ".... X... ..o. X..o", "xxxx xxxx xxxx xxxx",
                    (39, ".... x... .... x..."), (46, ".... .... .... ..x.")),
                "R.RR -.R. R.-R R.5A", "x--- ---x x--- -x-x", "x---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The snare is empty in the first two variations, so note 39 alone covers steps 5 and 13
    /// there; in the third it is written with X beside a restored snare. Tempo is 76.
    /// </summary>
    private static Style Crunk() => Sty("hiphop-crunk", "Hip-Hop", "Crunk",
        "Hyped club stomper: pounding kick, big claps and a blaring synth stab.",
        76, 0, 38, 80, 91,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", "", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(
                Kd("x... x... x..x ..x.", "", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R--- R--. R--R ..R.", "x--- x--- x--x ..x.", "o---------------"),
            StyleKit.V(
                Kd("x..x x..x x..x ..x.", ".... X... .... X...", "xxxx xxxx xxxx xxxx",
                    (39, ".... X... .... X..."), (49, "X... .... .... ....")),
                "R-RR R-RR R-RR .R5A", "x-xx x-xx x-xx .xxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    // ---------- DISCO & DANCE ----------

    private static Style ClassicDisco() => Sty("disco-classic", "Disco & Dance", "Classic Disco",
        "Four-on-the-floor with offbeat open hat, octave bass and rhythm guitar.",
        120, 0, 33, 28, 49,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (46, "..x. ..x. ..x. ..x.")),
                "R.8. R.8. R.8. R.8.", "x... x... x... x...", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (46, "..x. ..x. ..x. ..x."), (39, ".... x... .... x...")),
                "R.8R .8R. R.8R .8RA", "x.xx .xx. x.xx .xx.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X...", "xxxx xxxx xxxx xxxx",
                    (46, "..x. ..x. ..x. ..x."), (54, ".x.x .x.x .x.x .x.x"), (49, "X... .... .... ....")),
                "R8R8 R8R8 R8R8 R8RA", "xxxx xxxx xxxx xxxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The first variation passes "" for both snare and hat, so its map holds only kick and notes
    /// 39 and 46. The hat returns from the second variation, and the snare appears only in the
    /// third, on step 16 alone.
    /// </summary>
    private static Style NuDisco() => Sty("disco-nu", "Disco & Dance", "Nu-Disco",
        "Modern filtered disco groove with plucky synth bass and shimmering keys.",
        118, 0, 38, 4, 90,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", "", "", (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x.")),
                "R--R -.R- R--R -.R-", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", "", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x.")),
                "R.8R .R5. R.8R .R5A", "x.x. .xx. x.x. .xx.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... .... .... ...o", "xoxo xoxo xoxo xoxo",
                    (39, ".... X... .... X..."), (46, "..x. ..x. ..x. ..x."), (70, "x.xx x.xx x.xx x.xx")),
                "R8R5 R8R5 R8R5 R8RA", "x.xx .xxx x.xx .xxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The snare is empty in all three variations, and the hat is empty in the first. Note 70 joins
    /// from the second variation and 49 only in the third. The keys program is 0; tempo is 122 with
    /// swing 0.15.
    /// </summary>
    private static Style FunkyHouse() => Sty("disco-funkyhouse", "Disco & Dance", "Funky House",
        "Filtered house groove with a pumping kick, shuffled shaker and chopped piano stabs.",
        122, 0.15, 38, 0, 93,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", "", "", (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x.")),
                "R... ..R. R... ....", "x... ..x. ...x ....", "o---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", "", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x."), (70, "xoxo xoxo xoxo xoxo")),
                "R..R ..R. ..R. R.5.", "x..x ..xx ..x. x.x.", "o---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", "", "xxox xxox xxox xxox",
                    (39, ".... X... .... X..."), (46, "..x. ..x. ..x. ..x."), (70, "xxxx xxxx xxxx xxxx"), (49, "X... .... .... ....")),
                "R.RR ..R. R.RR .R5A", "x.xx .xx. x.xx .xxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 136 is the highest in the file. The hat is empty in the first two variations, and note
    /// 54 appears only in the second. In the third V string, every variation leaves steps 1 and 2
    /// of each group empty.
    /// </summary>
    private static Style Eurodance() => Sty("dance-eurodance", "Disco & Dance", "Eurodance",
        "Bright 90s club pop: pounding kick, classic octave-bounce bass and big offbeat piano chords.",
        136, 0, 38, 80, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", "", "", (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x.")),
                "R.8. R.8. R.8. R.8.", "..x- ---. ..x- ---.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "", (39, ".... x... .... x..."), (54, "x.x. x.x. x.x. x.x.")),
                "R.8. R.8. R.8. R.8R", "..x. ..x. ..x. ..x.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X..x", "x.xx x.xx x.xx x.xx",
                    (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x."), (49, "X... .... .... ....")),
                "R.8R .8R. R.8R 5.8A", "..xx ..xx ..xx ..xx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The hat sets all 16 steps in every variation, and note 40 joins from the second variation.
    /// The third V string uses digits rather than x marks in all three variations.
    /// </summary>
    private static Style HiNrg() => Sty("dance-hinrg", "Disco & Dance", "Hi-NRG",
        "Breathless 80s Hi-NRG with a fast kick, galloping sixteenth bass and racing string arpeggios.",
        132, 0, 38, 50, 80,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x..o", "xxxx xxxx xxxx xxxx"),
                "RR.R RR.R RR.R RR.R", "1-2- 3-4- 3-2- 1-2-", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X.xx", "xxxx xxxx xxxx xxxx", (40, "..o. ..o. ..o. ..o.")),
                "RR.R RR.R RR.5 RR.A", "1234 3214 1234 3214", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X..X", "xxxx xxxx xxxx xxxx",
                    (40, "..xo ..xo ..xo ..xo"), (49, "X... .... .... ....")),
                "RRRR RR.R RRRR RR.A", "1234 4321 1234 4321", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The hat is empty in the first variation and returns in the second and third. Note 56 plays
    /// on steps 1 and 9 only in the third variation. The third V string uses digits in every
    /// variation.
    /// </summary>
    private static Style Italo() => Sty("dance-italo", "Disco & Dance", "Italo Disco",
        "Cool, robotic European disco with arpeggiated synth, tight drum machine and gliding bass.",
        124, 0, 38, 81, 89,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "", (46, "..x. ..x. ..x. ..x.")),
                "R.R. R.R. R.R. R.R.", "1.2. 3.4. 3.2. 1.2.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (46, "..x. ..x. ..x. ..x."), (39, ".... x... .... x...")),
                "R.R5 R.R5 R.R5 R.RA", "1234 3212 3432 1234", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X...", "xxxx xxxx xxxx xxxx",
                    (46, "..x. ..x. ..x. ..x."), (56, "x... .... x... ...."), (49, "X... .... .... ....")),
                "R8R5 R8R5 R8R5 R8RA", "1234 4321 1234 4321", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The snare is empty in the first two variations. In the third it sets only steps 15 and 16,
    /// so note 39 still carries steps 5 and 13 there.
    /// </summary>
    private static Style DancePop() => Sty("dance-pop", "Disco & Dance", "Dance Pop",
        "Radio-ready club pop with four-on-the-floor kick, claps, root-on-the-beat bass with syncopated pops and plucked chords.",
        126, 0, 38, 4, 90,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", "", "", (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x.")),
                "R--- ---. R--- ..R-", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", "", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x..."), (70, "xoxo xoxo xoxo xoxo")),
                "R--R --R. R-.8 -R5.", "x.x. .x.x x.x. .x.x", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... .... .... ..xx", "xxxx xxxx xxxx xxxx",
                    (39, ".... X... .... X..."), (46, "..x. ..x. ..x. ..x."), (49, "X... .... .... ....")),
                "R-.R -.R8 R-.R .R5A", "xxxx xxxx xxxx xxxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The first variation has no extra notes, and note 39 doubles the snare steps in the second
    /// and third. The last V string is set in every variation and in the ending.
    /// </summary>
    private static Style Synthwave() => Sty("dance-synthwave", "Disco & Dance", "Synthwave",
        "Neon 80s night-drive: big snare, driving eighth-note synth bass and lush analog pads.",
        108, 0, 38, 81, 90,
        StyleKit.E(StyleKit.V(
                Kd("x... .... x... ....", ".... x... .... x...", "x.x. x.x. x.x. x.x."),
                "R.R. R.R. R.R. R.R.", "x--- ---- ---- ----", "x---------------"),
            StyleKit.V(
                Kd("x... ..x. x... ....", ".... X... .... X...", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R.RR R.RR R.RR R.R5", "x--- ---- x--- ----", "x---------------"),
            StyleKit.V(
                Kd("x..x ..x. x..x ..x.", ".... X... .... X..o", "xxxx xxxx xxxx xxxx", (39, ".... x... .... x...")),
                "R8RR R8RR R8RR R8RA", "xxxx xxxx xxxx xxxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The snare is empty in the first two variations and sets only step 16 in the third, so note
    /// 39 carries the backbeat throughout. Note 56 joins from the second variation. Tempo is 110.
    /// </summary>
    private static Style ElectroFunk() => Sty("dance-electrofunk", "Disco & Dance", "Electro Funk",
        "Robotic 808 funk: syncopated kick, clap and cowbell with squelching synth bass.",
        110, 0, 39, 80, 91,
        StyleKit.E(StyleKit.V(
                Kd("x... .... ..x. ....", "", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x...")),
                "R--. ..R. ..R- ....", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. ..x. ..x.", "", "x.x. x.x. x.x. x.x.", (39, ".... x... .... x..."), (56, "x... .... x... ....")),
                "R.R. .R.. R..R .5A.", "x... .x.. .x.. x...", "o---------------"),
            StyleKit.V(
                Kd("x..x ..x. x.x. ..x.", ".... .... .... ...o", "xxxx xxxx xxxx xxxx",
                    (39, ".... X... .... X..."), (56, "x..x ..x. x..x ..x."), (49, "X... .... .... ....")),
                "R.RR ..R. R.R5 R.RA", "x.xx ..xx x.xx ..xx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Note 46 plays on steps 3, 7, 11 and 15 in all three variations; 54 joins from the second,
    /// and 49 appears only in the third. The pad program is 48, and the last V string is set in
    /// every variation and in the ending.
    /// </summary>
    private static Style DiscoStrings() => Sty("disco-strings", "Disco & Dance", "Disco Strings",
        "Sweeping orchestral disco with soaring strings, brass punches and a driving hi-hat.",
        116, 0, 33, 61, 48,
        StyleKit.E(StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (46, "..x. ..x. ..x. ..x.")),
                "R--- R--- R--- R---", "x--- ---- ---- ----", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... x... .... x...", "x.x. x.x. x.x. x.x.", (46, "..x. ..x. ..x. ..x."), (54, ".x.x .x.x .x.x .x.x")),
                "R.8R .8R. R.8R .8RA", "x..x ..x. x..x ..x.", "x---------------"),
            StyleKit.V(
                Kd("x... x... x... x...", ".... X... .... X...", "xxxx xxxx xxxx xxxx",
                    (46, "..x. ..x. ..x. ..x."), (54, "xxxx xxxx xxxx xxxx"), (49, "X... .... .... ....")),
                "R8R8 R8R8 R8R8 R8RA", "x.xx .xx. x.xx .xxx", "X---------------")),
        StdFills(), StyleKit.End("R---------------", "X---------------", "X---------------"));
}
