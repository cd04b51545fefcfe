/*
 * Builds the catalogue of three-four arrangement styles from hand-written sixteenth-note grids.
 * Styles() calls one private factory per style. Each factory passes display text, a default tempo,
 * a swing amount, three program numbers, three variations built through StyleKit, one of five fill
 * helpers and an ending to Make. Make wraps them in a new Style fixed to "3/4", so every call to
 * Styles() produces a fresh set of objects. Every non-empty grid here holds twelve cells: the drum
 * and first two variation strings group them four per beat, and the last variation string and the
 * ending strings run unspaced.
 */
namespace DorraTra.Core.Arrangement.Styles;

#pragma warning disable CA1861

/// <summary>
/// The class holds no mutable fields, only the three constants, so the factories depend on nothing
/// but their literals and StyleKit.
/// </summary>
internal static class ThreeFourStyles
{
    /// <summary>
    /// These drum keys go into StyleKit.D tuples exactly where other styles write bare numbers.
    /// Cabasa and Claves appear only in PeruvianVals, and Crash2 only in StringWaltz and
    /// ViennesePatterns.
    /// </summary>
    private const int Cabasa = 69, Claves = 75, Crash2 = 57;

    /// <summary>
    /// The order of this list is the order callers enumerate. A factory defined below but left out
    /// of it is never reached. The collection expression runs all twenty-three factories eagerly on
    /// each call, even if a caller reads only the first style.
    /// </summary>
    public static IEnumerable<Style> Styles() => [
        PopWaltz(), IndieWaltz(), RockWaltz(), PianoWaltz(), SlowWaltzBallad(),
        StringWaltz(), FolkWaltz(), CelticWaltz(), FingerpickedWaltz(), JazzWaltz(),
        BrushWaltz(), ModalWaltz(), BluesWaltz(), GospelWaltz(), HymnInThree(),
        PeruvianVals(), RancheraWaltz(), CountryWaltz(), HonkyTonkWaltz(), BluegrassWaltz(),
        ViennesePatterns(), MusicBoxWaltz(), DarkWaltz()];

    /// <summary>
    /// Arguments map positionally onto Style properties in the order tempo, swing, bass, keys, pad,
    /// so a misplaced number lands silently on the wrong property. For example, PopWaltz's 96, 0,
    /// 33, 0, 89 becomes DefaultTempo 96, Swing 0, BassProgram 33, KeysProgram 0 and PadProgram 89.
    /// TimeSignature is fixed here rather than passed in, which keeps the twelve-cell grids and the
    /// declared meter in agreement for every style in this class.
    /// </summary>
    private static Style Make(string id, string genre, string name, string desc, int tempo, double swing,
        int bass, int keys, int pad, Dictionary<int, StyleVariation> energy,
        Dictionary<int, Dictionary<int, string>> fills, StyleVariation ending) => new()
        {
            Id = id, Genre = genre, Name = name, Description = desc, DefaultTempo = tempo, Swing = swing,
            TimeSignature = "3/4", BassProgram = bass, KeysProgram = keys, PadProgram = pad,
            Energy = energy, Fills = fills, Ending = ending
        };

    // Shared fill maps (one cell per sixteenth: 3 beats x 4 sixteenths = 12).
    private static Dictionary<int, Dictionary<int, string>> WaltzFill() => StyleKit.F(
        StyleKit.D((36, "x... .... ...."), (40, ".... .... x.x.")),
        StyleKit.D((36, "x... .... ...."), (40, ".... x... xxxx"), (50, ".... .... ...x")),
        StyleKit.D((36, "x... .... x..."), (40, ".... x.x. xxxx"), (50, ".... .... x.x."), (45, ".... .... ..xx")));

    /// <summary>
    /// Like the other fill helpers, this passes three StyleKit.D maps to StyleKit.F, and each later
    /// map is busier: 3, then 4, then 5 hits here. Styles call the helper itself rather than share
    /// a stored result, so StyleKit.F runs again for every style that uses it.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> SoftFill() => StyleKit.F(
        StyleKit.D((42, "o... o... o...")),
        StyleKit.D((36, "x... .... ...."), (37, ".... x... x..."), (45, ".... .... ..x.")),
        StyleKit.D((36, "x... .... ...."), (40, ".... .... x.x."), (47, ".... .... ..x."), (45, ".... .... ...x")));

    /// <summary>
    /// The first map uses only lane 40, with six strokes written as o. The later maps turn o into x
    /// and add lanes 36 and 49, and the third ends with lane 49 on the final sixteenth.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> BrushFill() => StyleKit.F(
        StyleKit.D((40, "o.o. o.o. o.o.")),
        StyleKit.D((40, "o.o. x.o. x.xx"), (36, "x... .... ....")),
        StyleKit.D((40, "x.x. x.xx xxxx"), (36, "x... .... x..."), (49, ".... .... ...x")));

    /// <summary>
    /// Density climbs from 2 to 6 to 14 hits. The third map opens with an uppercase X on lane 49 at
    /// cell 0, while lane 40 takes nine of the twelve cells.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> RollFill() => StyleKit.F(
        StyleKit.D((40, ".... .... o.o.")),
        StyleKit.D((40, ".... x... xxxx"), (45, ".... .... ...x")),
        StyleKit.D((40, "x... xxxx xxxx"), (47, ".... .... x.x."), (45, ".... .... .x.x"), (49, "X... .... ....")));

    /// <summary>
    /// Only BluesWaltz calls this helper. Its hit counts run 2, 5 and 9, and lane 36 sits on cell 0
    /// in all three maps.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> ShuffleWaltzFill() => StyleKit.F(
        StyleKit.D((36, "x... .... ...."), (40, ".... .... x...")),
        StyleKit.D((36, "x... .... ...."), (40, ".... x... x.xx")),
        StyleKit.D((36, "x... .... x..."), (40, ".... x... xxxx"), (45, ".... .... ..xx")));

    /// <summary>
    /// Each StyleKit.V call takes a drum map followed by three strings. Within a style, the three
    /// calls thicken: here from two drum lanes to four, with an uppercase X on lane 49 only in the
    /// third.
    /// </summary>
    private static Style PopWaltz() => Make("pop-popwaltz-34", "Pop", "Pop Waltz",
        "Gentle pop waltz with a soft backbeat on two and three and rolling piano chords.", 96, 0, 33, 0, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (37, ".... x... x...")), "R--- ---- ----", ".... x--- x---", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... x... x..."), (42, "x.x. x.x. x.x.")), "R--- ---- 5---", ".... x--- x---", "x-----------"),
            StyleKit.V(StyleKit.D((49, "X... .... ...."), (36, "x... ..x. x..."), (40, ".... X... X..."), (42, "x.xx x.xx x.xx")), "R--R ---- 5-A.", "b--- x.x. x.x.", "X-----------")),
        WaltzFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// This style uses SoftFill, whose maps hold fewer hits than WaltzFill's 3, 7 and 12. Its third
    /// variation has five drum lanes, which only GospelWaltz's third variation matches.
    /// </summary>
    private static Style IndieWaltz() => Make("pop-indiewaltz-34", "Pop", "Indie Waltz",
        "Jangly clean guitar and tambourine skipping over a loose, off-kilter kick pattern.", 112, 0, 34, 27, 92,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (70, "o.o. o.o. o.o.")), "R--- ---- ----", "1-2- 3-2- 1-2-", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ..x."), (37, ".... x... ...."), (54, "..x. ..x. ..x.")), "R--- --5- ----", "x--- ..x. -.x.", "o-----------"),
            StyleKit.V(StyleKit.D((49, "X... .... ...."), (36, "x... ..x. x.x."), (40, ".... x... .x.x"), (54, "x.x. x.x. x.x."), (46, "..x. .... ..x.")), "R-.R --5R R-5.", "x.xx .x.x x.xx", "x-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// At tempo 126 with zero swing, the first variation already places lane 36 on cells 0 and 8.
    /// Most styles here start with a single hit on cell 0 instead.
    /// </summary>
    private static Style RockWaltz() => Make("rock-rockwaltz-34", "Rock", "Rock Waltz",
        "Heavy waltz-time rock: kick on one, snare on two and three, driving pick bass and crunch chords.", 126, 0, 34, 29, 18,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... x..."), (40, ".... x... ...."), (42, "x.x. x.x. x.x.")), "R--- ---- R---", "x--- ---- x---", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... x..."), (40, ".... x... x..."), (51, "x.x. x.x. x.x.")), "R-R- R--- 5---", "x--- x--- x---", "x-----------"),
            StyleKit.V(StyleKit.D((49, "X... .... ...."), (36, "x... ..x. x.x."), (40, ".... X... X.xx"), (46, "x.x. x.x. x.x.")), "R-RR R-R. 5-A.", "X--x x--x x.xx", "X-----------")),
        RollFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// The first variation passes an empty last string while the other two pass twelve-cell ones,
    /// so both forms reach StyleKit.V. Several later styles do the same.
    /// </summary>
    private static Style PianoWaltz() => Make("ballad-pianowaltz-34", "Ballad", "Piano Waltz",
        "Tender solo-piano feel with a flowing broken-chord left hand and a light heartbeat kick.", 78, 0, 33, 0, 49,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ....")), "R--- ---- ----", "1-2- 3-4- 3-2-", ""),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (37, ".... .... x...")), "R--- ---- 5---", "b--- 2-3- 4-3-", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ..x."), (40, ".... x... x..."), (42, "x... x... x...")), "R--- ---R 5-A.", "b--- t-t- x-t-", "x-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// At 64, this is the lowest DefaultTempo in the list. Its first variation has no lane 36 at
    /// all, only lane 42 written as o on each beat.
    /// </summary>
    private static Style SlowWaltzBallad() => Make("ballad-slowwaltzballad-34", "Ballad", "Slow Waltz Ballad",
        "Smoky, slow electric-piano waltz with fretless bass and a hushed brushed pulse.", 64, 0, 35, 4, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D((42, "o... o... o...")), "R--- ---- ----", "X--- ---- ----", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... o... x..."), (44, "x... x... x...")), "R--- ---- ---5", "x--- -o-- x---", "x-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... x..."), (37, ".... x... x..."), (42, "x.x. x.x. x.x.")), "R--- -5-- L--R", "x--x -o-- x-ox", "X-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// Crash2 appears only in the third variation, as an uppercase X on cell 0. The lane 36 pattern
    /// stays on cell 0 alone across all three variations.
    /// </summary>
    private static Style StringWaltz() => Make("ballad-stringwaltz-34", "Ballad", "String Waltz",
        "Sweeping string-section waltz with upright bass and a restrained orchestral pulse.", 84, 0, 32, 48, 49,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ....")), "R--- ---- ----", "X--- ---- ----", "X-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (42, "o... o... o...")), "R--- 5--- R---", "X--- ---- x---", "X-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... .... x.x."), (51, "x... x... x..."), (Crash2, "X... .... ....")), "R--- 5--- L-5-", "X--- x--- X.x.", "X-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// This ending passes an empty third string. Every End12 call here starts with "R-----------"
    /// and "X-----------", and the third argument is either "X-----------" or empty, as here.
    /// </summary>
    private static Style FolkWaltz() => Make("folk-folkwaltz-34", "Folk & Acoustic", "Folk Waltz",
        "Warm strummed acoustic waltz: boom-chick-chick with a hand-held tambourine.", 96, 0, 32, 25, 40,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (70, "o... o... o...")), "R--- ---- ----", "1--- 2-3- 2---", ""),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (54, ".... x... x...")), "R--- ---- 5---", "b--- x--- x---", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... ..x. ...."), (40, ".... x... x..."), (54, "x.x. x.x. x.x.")), "R--- 5--- R-5-", "b--- x.x. x.xx", "o-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", ""));

    /// <summary>
    /// No variation uses lane 36; lane 45 carries every downbeat. The second and third variations
    /// add lane 45 hits on cells 6 and 8.
    /// </summary>
    private static Style CelticWaltz() => Make("folk-celticwaltz-34", "Folk & Acoustic", "Celtic Waltz",
        "Lilting Celtic waltz with a bodhran heartbeat, drone bass and ringing harp-like arpeggios.", 108, 0, 32, 46, 40,
        StyleKit.E(
            StyleKit.V(StyleKit.D((45, "x... .... ....")), "R--- ---- ----", "1--- 2-3- 4-3-", "o-----------"),
            StyleKit.V(StyleKit.D((45, "x... ..x. x..."), (37, ".... x... ....")), "R--- ---5 R---", "1-2- 3-4- 3-2-", "o-----------"),
            StyleKit.V(StyleKit.D((45, "x... ..x. x.x."), (47, ".... .... ..x."), (37, ".... x... x..."), (54, "x.x. x.x. x.x.")), "R--R ---5 L-5.", "1234 3-4- 32-1", "x-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// PadProgram is 0, and the first variation's StyleKit.D() receives no tuples, so it has an
    /// empty drum map. The drum lanes grow from none to one to three.
    /// </summary>
    private static Style FingerpickedWaltz() => Make("folk-fingerpickedwaltz-34", "Folk & Acoustic", "Fingerpicked Waltz",
        "Intimate nylon-string fingerpicking: thumb on the root, fingers rocking over the top.", 92, 0, 32, 24, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D(), "R--- ---- ----", "1--- 3-2- ----", ""),
            StyleKit.V(StyleKit.D((70, "o... o... o...")), "R--- ---- ----", "1--- 3-2- 4-2-", ""),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (37, ".... .... x..."), (70, "o.o. o.o. o.o.")), "R--- ---- 5---", "1-2- 3-4- 3-2t", "o-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", ""));

    /// <summary>
    /// Swing 0.6 at the highest jazz tempo, 150. All three last variation strings are empty, and
    /// lane 51 keeps the same cells 0, 4, 6, 8 and 10 until the third variation adds cell 7.
    /// </summary>
    private static Style JazzWaltz() => Make("jazz-jazzwaltz-34", "Jazz", "Jazz Waltz",
        "Swinging ride cymbal over a walking bass in three, with comping on the off-beats.", 150, 0.6, 32, 0, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D((51, "x... x.x. x.x."), (44, ".... x... x...")), "R--- ---- ----", ".... ..x. ....", ""),
            StyleKit.V(StyleKit.D((51, "x... x.x. x.x."), (44, ".... x... x..."), (36, "o... .... ....")), "R--- 3--- 5---", ".... ..x. ...x", ""),
            StyleKit.V(StyleKit.D((51, "x... x.xx x.x."), (44, ".... x... x..."), (40, ".... ...o ..o."), (36, "x... .... ....")), "R--- 3--- A---", ".... x.x. .x.x", "")),
        BrushFill(), StyleKit.End12("R-----------", "X-----------", ""));

    /// <summary>
    /// Swing 0.5 is the only value here between zero and 0.6. Lane 40 changes from six o strokes to
    /// a mix of x and o as the variations build.
    /// </summary>
    private static Style BrushWaltz() => Make("jazz-brushwaltz-34", "Jazz", "Brush Waltz",
        "Late-night brush-swept waltz, light bass and piano dabs, swung gently.", 120, 0.5, 32, 0, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D((40, "o.o. o.o. o.o.")), "R--- ---- ----", "x--- ---- ----", "o-----------"),
            StyleKit.V(StyleKit.D((40, "o.o. x.o. x.o."), (36, "x... .... ...."), (44, "x... x... x...")), "R--- ---- 5---", "x--- ---- x---", "o-----------"),
            StyleKit.V(StyleKit.D((40, "x.o. x.xo x.xo"), (36, "x... .... x..."), (44, "x... x... x...")), "R--- 5--- L-5-", "x--- x.-- x.x.", "x-----------")),
        BrushFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// Swing is 0, unlike the two jazz styles around it. Lane 53 holds cell 0 in every variation
    /// and becomes an uppercase X only in the third.
    /// </summary>
    private static Style ModalWaltz() => Make("jazz-modalwaltz-34", "Jazz", "Modal Waltz",
        "Hovering modal waltz: pedal-point bass, Rhodes washes and a bell-led, straight-eighth ride.", 138, 0, 32, 4, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D((53, "x... .... ....")), "R--- ---- ----", "X--- ---- ----", "o-----------"),
            StyleKit.V(StyleKit.D((53, "x... .... ...."), (51, ".... x.x. x.x."), (37, ".... .... ..o.")), "R--- ---- ---R", "x--- ---- ..x.", "o-----------"),
            StyleKit.V(StyleKit.D((53, "X... .... ...."), (51, ".... x.x. x.xx"), (37, ".... .o.. ..o."), (36, "x... .... ..x.")), "R--- --5- R-L-", "x--- ..x. x.x.", "X-----------")),
        BrushFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// This style and JazzWaltz are the only ones at swing 0.6. The third variation's first string
    /// is the only one here that uses the symbols 3, 5 and 7 together.
    /// </summary>
    private static Style BluesWaltz() => Make("blues-blueswaltz-34", "Blues", "Blues Waltz",
        "Slow-burning blues in three: swung hats, a lazy back-beat and a rocking bass figure.", 108, 0.6, 33, 27, 16,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (42, "x.x. x.x. x.x.")), "R--- ---- 5---", "x--- ---- ----", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... x... x..."), (42, "x.x. x.x. x.x.")), "R--- --R- 5-3-", "x--- x--- x.x.", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... ..x. x..."), (40, ".... X... X..x"), (51, "x.x. x.x. x.x.")), "R-R- 3-5- 7-5-", "x.x. x.x. x.xx", "x-----------")),
        ShuffleWaltzFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// In the third variation, lane 54 fills all twelve cells as "xxxx xxxx xxxx", the only fully
    /// packed lane in this class.
    /// </summary>
    private static Style GospelWaltz() => Make("gospel-gospelwaltz-34", "Gospel", "Gospel Waltz",
        "Swaying church waltz: handclaps on two and three, organ pad and a pushing piano.", 96, 0, 33, 0, 19,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (39, ".... x... x...")), "R--- ---- ----", "x--- ---- ----", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... ..x. ...."), (40, ".... x... x..x"), (39, ".... x... x..."), (54, "x.x. x.x. x.x.")), "R--- ---- 5-R-", "x--- x.x. x...", "x-----------"),
            StyleKit.V(StyleKit.D((49, "X... .... ...."), (36, "x... ..x. x.x."), (40, ".... X... X.xx"), (39, ".... x... x..."), (54, "xxxx xxxx xxxx")), "R--R --5- R-A.", "X--x x.x. x.xx", "X-----------")),
        WaltzFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// All three variations end with "X-----------", and so does the ending's third argument. The
    /// drum lanes stay sparse, topping out at three in the third variation.
    /// </summary>
    private static Style HymnInThree() => Make("gospel-hymninthree-34", "Gospel", "Hymn in Three",
        "Reverent hymn-book waltz: organ and choir pad holding the chords over a quiet pulse.", 72, 0, 32, 19, 52,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ....")), "R--- ---- ----", "X--- ---- ----", "X-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (37, ".... o... o...")), "R--- ---- 5---", "X--- x--- x---", "X-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... x..."), (40, ".... x... x..."), (51, "x... x... x...")), "R--- 5--- R-5-", "X--- X--- X.x.", "X-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// The first two variations pass empty last strings, and only the third passes "o-----------".
    /// Claves appears only there, on cells 0 and 6.
    /// </summary>
    private static Style PeruvianVals() => Make("latin-peruvianvals-34", "Latin", "Peruvian Vals",
        "Vals criollo: cajon slaps and a sparkling guitar over a rolling Lima bass.", 132, 0, 32, 24, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (Cabasa, "o.o. o.o. o.o.")), "R--- ---- ----", "x--- ---- x---", ""),
            StyleKit.V(StyleKit.D((36, "x... .... ..x."), (37, ".... x.x. x..."), (Cabasa, "x.x. x.x. x.x.")), "R--- 5--- 5-R-", "x--- x.x. x.x.", ""),
            StyleKit.V(StyleKit.D((36, "x... ..x. ..x."), (37, ".... x.x. x.xx"), (Cabasa, "x.xx x.xx x.xx"), (Claves, "x... ..x. ....")), "R--R 5--5 L-5R", "x.xx x.x. x.xx", "o-----------")),
        WaltzFill(), StyleKit.End12("R-----------", "X-----------", ""));

    /// <summary>
    /// Lane 49 appears only in the third variation, matching the pattern of PopWaltz and
    /// GospelWaltz, which also use WaltzFill.
    /// </summary>
    private static Style RancheraWaltz() => Make("latin-rancherawaltz-34", "Latin", "Ranchera Waltz",
        "Mariachi-flavoured waltz with guitarron bass, strummed guitars and sustained trumpets.", 114, 0, 32, 24, 56,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (54, "o... o... o...")), "R--- ---- ----", "x--- ---- x---", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... x... x..."), (54, "x... x... x...")), "R--- L--- 5---", "b--- x--- x---", "o-----------"),
            StyleKit.V(StyleKit.D((49, "X... .... ...."), (36, "x... .... x..."), (40, ".... x... x.xx"), (54, "x.x. x.x. x.x.")), "R--R L--L 5-R5", "b--x x--x x.xx", "x-----------")),
        WaltzFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// Lane 36 moves from cell 0 alone to cells 0 and 8 only in the third variation. Lane 42 there
    /// gives way to lane 51 with six hits.
    /// </summary>
    private static Style CountryWaltz() => Make("country-countrywaltz-34", "Country", "Country Waltz",
        "Easy Nashville waltz: brushed snare, strummed steel-string and a boom-chick bass.", 100, 0, 32, 25, 26,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... o... o...")), "R--- ---- ----", "b--- ---- x---", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... x... x..."), (42, "x... x... x...")), "R--- ---- 5---", "b--- x--- x---", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... x..."), (40, ".... x... x..x"), (51, "x.x. x.x. x.x.")), "R--- 5--- R-5-", "b--- x--x x.x.", "x-----------")),
        WaltzFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// KeysProgram is 3 and PadProgram is 0, and every variation passes an empty last string. The
    /// ending's third argument is empty too.
    /// </summary>
    private static Style HonkyTonkWaltz() => Make("country-honkytonkwaltz-34", "Country", "Honky-Tonk Waltz",
        "Barroom waltz with a tinkling honky-tonk piano and a bouncing walking-fifth bass.", 126, 0, 34, 3, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (37, ".... x... x...")), "R--- L--- ----", ".... x--- x---", ""),
            StyleKit.V(StyleKit.D((36, "x... .... x..."), (40, ".... x... ..x."), (42, "x.x. x.x. x.x.")), "R--- L--- 5---", ".... x.x. x.x.", ""),
            StyleKit.V(StyleKit.D((36, "x... ..x. x..."), (40, ".... X... x.xx"), (54, "x... x... x...")), "R--R L--L 5-A.", "1.2. x.x. x.xx", "")),
        RollFill(), StyleKit.End12("R-----------", "X-----------", ""));

    /// <summary>
    /// At 105, KeysProgram is the largest program number in this class. The first variation's drum
    /// map is empty, and lane 37 keeps cells 4 and 8 in both later variations.
    /// </summary>
    private static Style BluegrassWaltz() => Make("country-bluegrasswaltz-34", "Country", "Bluegrass Waltz",
        "Front-porch bluegrass waltz: banjo rolls, mandolin-style chop and a walking bass.", 130, 0, 32, 105, 40,
        StyleKit.E(
            StyleKit.V(StyleKit.D(), "R--- ---- ----", "1.2. 3.2. ....", ""),
            StyleKit.V(StyleKit.D((37, ".... x... x...")), "R--- 5--- R---", "1.2. 3.2. x...", ""),
            StyleKit.V(StyleKit.D((37, ".... x... x..."), (70, "x... x... x...")), "R--- 5--- L-5.", "1.23 .2.3 x.x.", "o-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", ""));

    /// <summary>
    /// The id reads "cinematic-viennesewaltz-34", while the method is named ViennesePatterns;
    /// callers of Styles see only the Style fields. At 174, this is the highest DefaultTempo here.
    /// </summary>
    private static Style ViennesePatterns() => Make("cinematic-viennesewaltz-34", "Cinematic", "Viennese Waltz",
        "Fast ballroom waltz: strings leaning into beat two, bass on the downbeat, light snare lift.", 174, 0, 43, 48, 49,
        StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... ....")), "R--- ---- ----", ".... x... x...", "X-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (40, ".... o... o...")), "R--- ---- 5---", ".... x... x...", "X-----------"),
            StyleKit.V(StyleKit.D((Crash2, "X... .... ...."), (36, "x... .... x..."), (40, ".... x... x.xx"), (51, "x... x... x...")), "R--- 5--- R---", ".... X--x X.x.", "X-----------")),
        BrushFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));

    /// <summary>
    /// The first variation has an empty drum map but still passes "o-----------". Lane 54 appears
    /// only in the third variation, as six o strokes.
    /// </summary>
    private static Style MusicBoxWaltz() => Make("cinematic-musicboxwaltz-34", "Cinematic", "Music-Box Waltz",
        "Delicate music-box arpeggios over a faint pulse; fairy-tale and nursery-rhyme tender.", 96, 0, 32, 10, 88,
        StyleKit.E(
            StyleKit.V(StyleKit.D(), "R--- ---- ----", "1.2. 3.4. 3.2.", "o-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ....")), "R--- ---- 5---", "1.2. 3.4. 3.2.", "x-----------"),
            StyleKit.V(StyleKit.D((36, "x... .... ...."), (37, ".... x... x..."), (54, "o.o. o.o. o.o.")), "R--- ---R 5-A.", "1234 3.4. 3t2t", "x-----------")),
        SoftFill(), StyleKit.End12("R-----------", "X-----------", ""));

    /// <summary>
    /// Like CelticWaltz, this style puts lane 45 on the downbeat in its first two variations. Only
    /// the third variation adds lane 36 and an uppercase X on lane 49.
    /// </summary>
    private static Style DarkWaltz() => Make("cinematic-darkwaltz-34", "Cinematic", "Dark Waltz",
        "Brooding gothic waltz: timpani-like toms, low drones and a creeping minor piano.", 108, 0, 43, 0, 95,
        StyleKit.E(
            StyleKit.V(StyleKit.D((45, "x... .... ....")), "R--- ---- ----", "b--- ---- ----", "o-----------"),
            StyleKit.V(StyleKit.D((45, "x... .... x..."), (37, ".... o... ....")), "R--- ---- R---", "b--- ---- x---", "x-----------"),
            StyleKit.V(StyleKit.D((49, "X... .... ...."), (36, "x... ..x. x..."), (45, "X... x... X.x."), (40, ".... .... ..xx")), "R--R ---- R-L-", "b--- x--x X---", "X-----------")),
        RollFill(), StyleKit.End12("R-----------", "X-----------", "X-----------"));
}
