/*
 * Defines the built-in accompaniment styles for four genres, Latin, Reggae, Country and
 * Electronic, as Style objects. Styles() calls one private factory per style. Each factory passes
 * its literal data to Make, which assigns the arguments to a Style's properties in a fixed
 * positional order. The rhythm data is written as pattern strings handed to StyleKit helpers:
 * three variations become the Energy argument, three drum maps become Fills, and three strings
 * become Ending. Nothing is cached between calls, so each call to Styles() runs all 38 factories
 * again and returns new objects.
 */
namespace DorraTra.Core.Arrangement.Styles;

/// <summary>
/// A static class with no state. The only public entry point is Styles(), and each other member
/// either names a percussion key or builds one Style. A factory that is not listed in the Styles()
/// array is never returned by it.
/// </summary>
internal static class LatinReggaeCountryElectronicStyles
{
    /// <summary>
    /// Key numbers for the drum lines. Each one is the first element of the (key, pattern) tuples
    /// passed to StyleKit.D, and the values follow the General MIDI percussion key map. Renumbering
    /// a constant changes every pattern in the file that names it at the same time.
    /// </summary>
    private const int Kick = 36, Snr = 40, Clp = 39, Hat = 42, PHat = 44, OHat = 46, Rim = 37, Shk = 70, Tam = 54,
        Cow = 56, Crash = 49, Ride = 51, LoT = 45, MidT = 47, HiT = 50;
    /// <summary>
    /// Hand-percussion keys, numbered consecutively from 60 to 68 and from 73 to 77. In drum lines
    /// they are used by the Latin styles and, for the congas, by Nyabinghi. AgoH and AgoL appear
    /// only in Samba, and WoodH and WoodL appear only in Tango.
    /// </summary>
    private const int BongoH = 60, BongoL = 61, CongaM = 62, CongaO = 63, CongaL = 64, TimH = 65, TimL = 66,
        AgoH = 67, AgoL = 68, GuiroS = 73, GuiroL = 74, Clave = 75, WoodH = 76, WoodL = 77;

    /// <summary>
    /// Builds a new array on each call, grouped by genre: ten Latin, nine Reggae, nine Country and
    /// ten Electronic factories, 38 in all. Each Id is the lowercase genre followed by a hyphenated
    /// name, and no two Ids repeat. The factories run inside the array initializer, so an exception
    /// thrown by any StyleKit call in one factory propagates out of Styles(), and no partial list
    /// is returned.
    /// </summary>
    public static IEnumerable<Style> Styles() => new[]
    { Salsa(), ChaCha(), Samba(), Reggaeton(), Cumbia(), Mambo(), Merengue(), Tango(), LatinPop(), Bolero(),
      Rocksteady(), RootsRockers(), Steppers(), Dub(), LoversRock(), Dancehall(), ReggaePop(), Nyabinghi(),
      ModernRoots(), TrainBeat(), HonkyTonk(), Bluegrass(), CountryRock(), ModernCountry(), Outlaw(),
      CountryBallad(), WesternSwing(), CountryPop(), House(), Techno(), Trance(), DrumAndBass(), Dubstep(),
      Synthwave(), Ambient(), FutureBass(), UkGarage(), Electropop() };

    /// <summary>
    /// Maps positional arguments onto a new Style through a target-typed object initializer, and
    /// performs no validation. tempo, bass, keys and pad are adjacent int parameters, so swapping
    /// two of them at a call site still compiles. Each call below has to keep the order id, genre,
    /// name, description, tempo, swing, bass, keys, pad. swing is the only double: it is 0.0 in 35
    /// factories, 0.55 in HonkyTonk and UkGarage, and 0.6 in WesternSwing. Every End call in this
    /// file passes the same first two strings, and only the third is left empty or set.
    /// </summary>
    private static Style Make(string id, string genre, string name, string desc, int tempo, double swing,
        int bass, int keys, int pad, Dictionary<int, StyleVariation> e,
        Dictionary<int, Dictionary<int, string>> f, StyleVariation end) => new()
    {
        Id = id, Genre = genre, Name = name, Description = desc, DefaultTempo = tempo,
        Swing = swing, BassProgram = bass, KeysProgram = keys, PadProgram = pad,
        Energy = e, Fills = f, Ending = end
    };

    // ---------------------------------------------------------------- LATIN

    private static Style Salsa() => Make("latin-salsa", "Latin", "Salsa",
        "Son clave, congas and bell with a syncopated piano montuno and tumbao bass.",
        176, 0.0, 33, 0, BongoL,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Clave, "x..x ..x. ..x. x..."),
                (Cow, "o... o... o... o..."),
                (CongaM, "...o ..xo ...o ..xo")),
                "R--- ---- ..5- ----", "b--- ---- ..x- ....", ""),
            StyleKit.V(StyleKit.D(
                (Clave, "x..x ..x. ..x. x..."),
                (Cow, "x... x.x. x... x.x."),
                (CongaM, "...o ..xo ...o ..xo"),
                (CongaL, "..x. .... ..x. ...."),
                (TimH, "x.xx .x.x x.xx .x.x")),
                "..R. ..5. ..R. 5-A.", "x..x ..x. ..x. x..x", ""),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Clave, "x..x ..x. ..x. x..."),
                (Cow, "X.x. x.x. X.x. x.x."),
                (CongaM, "o.xo ..xo o.xo ..xo"),
                (CongaL, "..x. ..x. ..x. ..x."),
                (TimL, "x.xx .x.x x.xx .x.x")),
                "R..R ..5. ..R. 5RA.", "x.xx .x.x ..x. xx.x", "x--- ---- x--- ----")),
        StyleKit.F(
            StyleKit.D((Clave, "x..x ..x. ..x. ...."), (CongaM, "...o ..xo ...o ...."), (CongaL, ".... .... .... ..xx")),
            StyleKit.D((Clave, "x..x ..x. ..x. ...."), (TimH, ".... .... xxxx xxxx"), (CongaL, ".... .... .... x.x.")),
            StyleKit.D((Cow, "x... x... x... ...."), (TimH, ".... .... xxxx xxxx"), (TimL, ".... .... .... XXXX"))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The drum lines grow from four in the first variation to six and then seven, and Crash
    /// appears only in the third. The first variation uses GuiroL, while the two busier variations
    /// switch to GuiroS. The Rim line stays '.... x... .... x...' in all three. Each variation's
    /// third string is empty until the third variation, which sets 'o---------------'. All three
    /// fills keep the first variation's Kick line. Only the last fill brings in Snr and BongoL, and
    /// the ending's third string is set rather than empty.
    /// </summary>
    private static Style ChaCha() => Make("latin-cha-cha", "Latin", "Cha-Cha",
        "Relaxed cha-cha-cha with guiro, cowbell and a bouncing bass.",
        120, 0.0, 32, 4, 48,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, ".... x... .... x..."),
                (GuiroL, "x... x... x... x..."),
                (Cow, "o... o... o... o...")),
                "R--- ---- 5--- ----", "x--- ---- x--- ----", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, ".... x... .... x..."),
                (GuiroS, "x.x. x.x. x.x. x.xx"),
                (Cow, "x... x... x... x..."),
                (Clave, "..x. .... ..x. ...."),
                (CongaM, ".... ..x. .... ..x.")),
                "R--. 5--. R--. 5-5.", "x--- ..x. ..x. x.x.", ""),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x... ..x."),
                (Rim, ".... x... .... x..."),
                (GuiroS, "xxxx xxxx xxxx xxxx"),
                (Cow, "X.x. x.x. X.x. x.x."),
                (CongaO, ".... ..x. .... ..x."),
                (BongoH, "..x. .... ..x. ....")),
                "R-.R 5-R. R-.R 5-A.", "x--- x.xx x--- x.xx", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Rim, ".... x... .... x..."), (GuiroL, "x... x... x... ....")),
            StyleKit.D((Kick, "x... .... x... ...."), (Rim, ".... x... .... x..."), (Cow, "x... x... x... ...."), (BongoH, ".... .... .... xxx.")),
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... xxxx xxxx"), (Cow, "x... x... x... ...."), (BongoL, ".... .... .... X.X."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Kick marks positions 5 and 13 of 16 in every variation and fill, so position 1 stays empty,
    /// unlike most styles here. The variations hold three, six and eight drum lines. The third adds
    /// Crash, AgoL and GuiroS and writes its Kick marks as 'X'. Only the third variation sets its
    /// third string. Shk is present in all six drum maps, while Snr appears only in the second and
    /// third fills. The third fill adds HiT on positions 13 and 15 and LoT on 14 and 16.
    /// </summary>
    private static Style Samba() => Make("latin-samba", "Latin", "Samba",
        "Brazilian samba batucada with surdo, shaker, tambourine and agogo bell.",
        104, 0.0, 33, 24, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, ".... x... .... x..."),
                (Shk, "xoxo xoxo xoxo xoxo"),
                (Tam, "x... x... x... x...")),
                "R--- --5- R--- --5-", "x..x ..x. x..x ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, ".... x... .... x..."),
                (LoT, "x... .... x... ...."),
                (Shk, "xxxx xxxx xxxx xxxx"),
                (Tam, "x.xx x.xx x.xx x.xx"),
                (AgoH, "x.x. x..x .x.x ..x."),
                (Rim, "x..x ..x. x..x ..x.")),
                "R..R ..5. R..R ..5.", "x..x .x.x ..x. x.x.", ""),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, ".... X... .... X..."),
                (LoT, "x... .... x... ...."),
                (Shk, "XxXx XxXx XxXx XxXx"),
                (Tam, "x.xx x.xx x.xx x.xx"),
                (AgoH, "x.x. x..x .x.x ..x."),
                (AgoL, ".x.. .... .x.. ...."),
                (GuiroS, "x.x. x.x. x.x. x.x.")),
                "R.RR ..5. R.RR 5.A.", "x.xx .x.x x.xx .x.x", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, ".... x... .... x..."), (Shk, "xoxo xoxo xoxo ...."), (Rim, ".... .... .... x.x.")),
            StyleKit.D((Kick, ".... x... .... x..."), (Shk, "xoxo xoxo xoxo xoxo"), (Snr, ".... .... xxxx xxxx")),
            StyleKit.D((Kick, ".... x... .... x..."), (Shk, "xxxx xxxx xxxx xxxx"), (Snr, ".... .... xxxx xxxx"), (HiT, ".... .... .... x.x."), (LoT, ".... .... .... .x.x"))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Kick stays at 'x... x... x... x...' in every variation and every fill, so the variations
    /// differ only in their other lines. The drum lines go three, four, six. The third variation
    /// adds Crash, Clp and OHat, and its Clp marks fall on the same four positions as Snr. All
    /// three variations set their third string. That string appears in two spellings: 'o' followed
    /// by fifteen dashes, or four space-separated groups of four. Both carry sixteen non-space
    /// characters.
    /// </summary>
    private static Style Reggaeton() => Make("latin-reggaeton", "Latin", "Reggaeton",
        "Dembow drum groove with a deep synth bass and bright stabs.",
        94, 0.0, 38, 82, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Snr, "...x ..x. ...x ..x."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ..R- ----", "x--- ---- ..o- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Snr, "...x ..x. ...x ..x."),
                (Hat, "x.xx x.xx x.xx x.xx"),
                (Rim, ".... .... .... ..x.")),
                "R--- ..R. R--- ..5.", "x..x ..x. x..x ..x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... x... x... x..."),
                (Snr, "...X ..x. ...X ..x."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (Clp, "...x ..x. ...x ..x."),
                (OHat, ".... ..x. .... ..x.")),
                "R-.R ..R. R-.R ..5A", "x..x ..x. x.xx ..x.", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, "...x ..x. ...x ...."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, "...x ..x. xxxx xxxx"), (Hat, "x.xx x.xx x.xx ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, "...x ..x. xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// No Crash appears in any variation. Clave keeps 'x... .x.. x... .x..' in all three
    /// variations. GuiroL thickens from alternate positions in the first variation to all sixteen
    /// in the third. The drum lines go three, five, six, and only the third variation sets its
    /// third string. The ending's third string is left empty. The fills differ in their last group:
    /// the first ends on CongaM, the second on a Snr run, and the third on uppercase Snr marks
    /// together with CongaL.
    /// </summary>
    private static Style Cumbia() => Make("latin-cumbia", "Latin", "Cumbia",
        "Colombian cumbia with accordion, guiro scrape and a rolling bass.",
        92, 0.0, 33, 21, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (GuiroL, "x.x. x.x. x.x. x.x."),
                (Clave, "x... .x.. x... .x..")),
                "R--- ---- 5--- ----", "x--- ---- x--- ----", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, ".... x... .... x..."),
                (GuiroL, "x.xx x.xx x.xx x.xx"),
                (Shk, "x.x. x.x. x.x. x.x."),
                (Clave, "x... .x.. x... .x..")),
                "R..R ..5. R..R ..5.", "x.x. x.x. x.x. x.x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x... ..x."),
                (Snr, ".... x... .... x..."),
                (GuiroL, "xxxx xxxx xxxx xxxx"),
                (Shk, "XoXo XoXo XoXo XoXo"),
                (Clave, "x... .x.. x... .x.."),
                (CongaO, ".... ..x. .... ..x.")),
                "R.RR ..5. R.RR 5.A.", "x.xx x.xx x.xx x.xx", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (GuiroL, "x.x. x.x. x.x. ...."), (CongaM, ".... .... .... x.x.")),
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... xxxx xxxx"), (GuiroL, "x.xx x.xx x.xx ....")),
            StyleKit.D((Kick, "x... ..x. x... x..."), (Snr, ".... x... xxxx XXXX"), (CongaL, ".... .... .... x.xx"))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// No Kick line appears in any variation or fill, so the rhythm rests on Clave, Cow and the
    /// congas. The Clave line '..x. x... x..x ..x.' is Salsa's clave with its two halves swapped:
    /// Salsa's first eight positions 'x..x ..x.' become Mambo's last eight. Cow marks every odd
    /// position in all three variations. The second variation already sets its third string. The
    /// third variation's third string mixes dashes with dots in its last group. The drum lines go
    /// three, five, six.
    /// </summary>
    private static Style Mambo() => Make("latin-mambo", "Latin", "Mambo",
        "Fast big-band mambo with 2-3 clave, bell on the eighths and brass stabs.",
        192, 0.0, 34, 0, BongoL,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Clave, "..x. x... x..x ..x."),
                (Cow, "x.x. x.x. x.x. x.x."),
                (CongaM, "...o ..xo ...o ..xo")),
                "R--- ..5. R--- ..5.", "x--- ---- ..x- ....", ""),
            StyleKit.V(StyleKit.D(
                (Clave, "..x. x... x..x ..x."),
                (Cow, "x.x. x.x. x.x. x.x."),
                (CongaM, "o..x ..xo o..x ..xo"),
                (TimH, ".x.x ..x. .x.x ..x."),
                (CongaL, "x... ..x. x... ..x.")),
                "R.R. ..5. R.R. 5.A.", "x... ..x. .x.. x.x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Clave, "..x. x... x..x ..x."),
                (Cow, "X.x. x.x. X.x. x.x."),
                (CongaM, "o.xx ..xo o.xx ..xo"),
                (TimL, "x.x. x.x. x.x. x.x."),
                (CongaL, "x... ..x. x... ..x.")),
                "R.RR ..5. R.RR 5.RA", "x..x .xx. x..x .xx.", "x--- ---- ---- x...")),
        StyleKit.F(
            StyleKit.D((Clave, "..x. x... x..x ...."), (CongaM, "o..x ..xo o..x ...."), (TimH, ".... .... .... x.x.")),
            StyleKit.D((Clave, "..x. x... x..x ...."), (TimH, ".... .... xxxx xxxx"), (CongaL, ".... .... .... x.x.")),
            StyleKit.D((Cow, "x.x. x.x. x.x. ...."), (TimH, ".... .... xxxx XXXX"), (TimL, ".... .... .... XXXX"))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// GuiroL marks all sixteen positions in the first two variations. The third keeps all sixteen
    /// but writes six of them, positions 1, 4, 7, 9, 12 and 15, as 'X'. Kick keeps four evenly
    /// spaced marks throughout. The drum lines go three, five, six, and Snr joins in the second
    /// variation. The third variation's Snr alternates 'x' and 'o' and ends on 'X'. The second fill
    /// is the densest of the three, with both Snr and GuiroL marking all sixteen positions.
    /// </summary>
    private static Style Merengue() => Make("latin-merengue", "Latin", "Merengue",
        "Quick merengue with tambora roll, guira scrape and marching bass.",
        146, 0.0, 33, 21, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (GuiroL, "xxxx xxxx xxxx xxxx"),
                (CongaL, ".... x... .... x...")),
                "R--- 5--- R--- 5---", "x... x... x... x...", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Snr, ".x.x .x.x .x.x .x.x"),
                (GuiroL, "xxxx xxxx xxxx xxxx"),
                (CongaL, "..x. ..x. ..x. ..x."),
                (Cow, "x... x... x... x...")),
                "R.R. 5.5. R.R. 5.A.", "x.x. x.x. x.x. x.x.", ""),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... x... x... x..."),
                (Snr, "xoxo xoxo xoxo xoxX"),
                (GuiroL, "XxxX xxXx XxxX xxXx"),
                (CongaL, "..x. ..x. ..x. ..x."),
                (Cow, "X... X... X... X...")),
                "R.RR 5.55 R.RR 5.5A", "xxxx xxxx xxxx xxxx", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".x.x .x.x xxxx xxxx"), (GuiroL, "xxxx xxxx xxxx ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, "xxxx xxxx xxxx xxxx"), (GuiroL, "xxxx xxxx xxxx xxxx")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, "xxxx xxxx xxxx XXXX"), (CongaL, ".... .... .... XXXX"))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Every variation sets its third string. In the third variation that string is written in
    /// spaced form with marks at positions 1 and 9. WoodH appears in the first two variations, and
    /// the third variation replaces it with WoodL on positions 13 and 15. The drum lines go three,
    /// five, six. The first two fills have only two drum lines each, and their Kick leaves the last
    /// four positions empty. The third fill plays Kick through all four groups and adds LoT.
    /// </summary>
    private static Style Tango() => Make("latin-tango", "Latin", "Tango",
        "Dramatic marcato tango with bandoneon staccato, sweeping strings and firm bass.",
        116, 0.0, 32, 23, 48,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (WoodH, ".... x... .... x..."),
                (Shk, "o... o... o... o...")),
                "R--- ---- 5--- ----", "X--- ---- x--- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (WoodH, ".... .... .... ..x."),
                (Snr, ".... o... .... o..."),
                (Rim, "...x ..x. ...x ...."),
                (Shk, "x... x... x... x...")),
                "R..R 5--. R..R 5-A.", "X..x ..X. X..x ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... x... x... x..."),
                (Snr, ".... X... .... X..o"),
                (Rim, "...x ..x. ...x ..x."),
                (WoodL, ".... .... .... x.x."),
                (Shk, "xoxo xoxo xoxo xoxo")),
                "R.RR 5-5. R.RR 5-AA", "X.xx ..X. X.xx x.X.", "x--- ---- x--- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... ...."), (Rim, "...x ..x. ...x ....")),
            StyleKit.D((Kick, "x... x... x... ...."), (Snr, ".... .... xxxx xxxx")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".... .... xxxx XXXX"), (LoT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Clp carries the backbeat at positions 5 and 13 in every variation and in the first two
    /// fills. Snr is used only in the third fill. The drum lines go three, four, six: CongaM enters
    /// in the second variation, and CongaL and Crash in the third. All three variations set a third
    /// string. The Kick line grows from two marks to four and then five across the variations.
    /// </summary>
    private static Style LatinPop() => Make("latin-pop", "Latin", "Latin Pop",
        "Modern latin pop: nylon guitar strum, clap backbeat, light congas and shaker.",
        102, 0.0, 33, 24, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Clp, ".... x... .... x..."),
                (Shk, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "x--- ---- x--x ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x... ..x."),
                (Clp, ".... x... .... x..."),
                (Shk, "xoxo xoxo xoxo xoxo"),
                (CongaM, "...x ..x. ...x ..x.")),
                "R--. R.5. R--. R.A.", "x.xx .xx. x.xx .xx.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x..x ..x."),
                (Clp, ".... X... .... X..."),
                (Shk, "xxxx xxxx xxxx xxxx"),
                (CongaM, "...x ..x. ...x ..x."),
                (CongaL, "..x. .... ..x. ....")),
                "R.RR R.5. R.RR R.5A", "x.xx .xxx x.xx .xxx", "x--- ---- x--- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Clp, ".... x... .... x..."), (Shk, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Clp, ".... x... .... x..."), (CongaM, ".... .... xxxx xxxx")),
            StyleKit.D((Kick, "x... ..x. x... x..."), (Snr, ".... x... xxxx xxxx"), (CongaL, ".... .... .... x.xx"))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The Rim line 'x..x ..x. ..x. x...' is the same string Salsa uses for Clave, and it stays
    /// unchanged in all three variations. The fills keep its first twelve positions and drop the
    /// mark at 13. The first variation has no Kick. The drum lines go three, five, seven, and the
    /// third variation adds Crash and Cow. The second strings of the first two variations are
    /// identical. The third variation's second string differs from them only in its last five
    /// characters.
    /// </summary>
    private static Style Bolero() => Make("latin-bolero", "Latin", "Bolero",
        "Slow romantic bolero with bongo pattern, nylon guitar arpeggios and soft strings.",
        GuiroL, 0.0, 32, 24, 48,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Rim, "x..x ..x. ..x. x..."),
                (BongoH, "..x. .... ..x. ...."),
                (Shk, "o... o... o... o...")),
                "R--- ---- 5--- ----", "1-23 4-32 1-23 4-32", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, "x..x ..x. ..x. x..."),
                (BongoH, "..x. ..xx ..x. ..xx"),
                (BongoL, "x... .... x... ...."),
                (Shk, "o.o. o.o. o.o. o.o.")),
                "R--- ..5. R--- ..5.", "1-23 4-32 1-23 4-32", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... .... x... ...."),
                (Rim, "x..x ..x. ..x. x..."),
                (BongoH, "..x. ..xx ..x. ..xx"),
                (BongoL, "x... .x.. x... .x.."),
                (Shk, "x.x. x.x. x.x. x.x."),
                (Cow, "o... o... o... o...")),
                "R--- ..5. R--- 5-A.", "1-23 4-32 1-2x ..4t", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Rim, "x..x ..x. ..x. ...."), (BongoH, "..x. .... ..x. ....")),
            StyleKit.D((Rim, "x..x ..x. ..x. ...."), (BongoH, ".... .... xxxx xxxx")),
            StyleKit.D((Rim, "x..x ..x. ..x. ...."), (BongoH, ".... .... xxxx XXXX"), (BongoL, ".... .... .... X.X."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    // ---------------------------------------------------------------- REGGAE

    private static Style Rocksteady() => Make("reggae-rocksteady", "Reggae", "Rocksteady",
        "Smooth, slower pre-reggae groove with a melodic walking bass and gentle organ bubble.",
        96, 0.0, 33, 17, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, ".... .... x... ...."),
                (Hat, "x... x... x... x...")),
                "R--- 3--- 5--- 3---", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R-.3 5-.3 R-.5 3-A.", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ..x."),
                (Rim, ".... x... .... x..."),
                (Hat, "x.xx x.xx x.xx x.xx"),
                (Tam, ".... x... .... x...")),
                "R.R3 5.53 R.R5 3.A.", "..x. ..x. ..x. ..x.", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Rim, ".... x... .... x..."), (Hat, "x... x... x... ....")),
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... .... x.x."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... xxxx xxxx"), (MidT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// Kick marks all four evenly spaced positions in every variation and fill. The first two
    /// variations share a Rim mark at position 9. The third replaces Rim with Snr at that same
    /// position and adds Crash and Tam. The drum lines go three, four, five. The first variation
    /// leaves its third string empty, and the other two set it. The third fill ends with HiT and
    /// LoT alternating on positions 13 to 16, and the ending's third string is empty.
    /// </summary>
    private static Style RootsRockers() => Make("reggae-roots-rockers", "Reggae", "Roots Rockers",
        "Rockers beat: kick on every beat with a heavy, rolling bass and chopped guitar skank.",
        84, 0.0, 35, 28, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Rim, ".... .... x... ...."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ..5- ----", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Rim, ".... .... x... ...."),
                (Hat, "x.xx x.xx x.xx x.xx"),
                (Shk, "o.o. o.o. o.o. o.o.")),
                "R--. R-R. ..5- 5-R.", "..x. ..x. ..x. ..x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... x... x... x..."),
                (Snr, ".... .... x... ...."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (Tam, "..x. ..x. ..x. ..x.")),
                "R-.R R-.R ..5. 5-RA", "..X. ..x. ..X. ..x.", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... x..."), (Rim, ".... .... x... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".... .... .... x.xx"), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".... .... xxxx xxxx"), (HiT, ".... .... .... x.x."), (LoT, ".... .... .... .x.x"))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// Four evenly spaced Kick marks hold through every variation and fill. The second string '..x.
    /// ..x. ..x. ..x.' is the same in the first two variations, and the third variation writes each
    /// of its four marks as 'X'. Rim carries positions 5 and 13 in the first variation. From the
    /// second variation on, Snr takes those positions and OHat joins. Only the third variation sets
    /// its third string, and the second fill has just Kick and Snr.
    /// </summary>
    private static Style Steppers() => Make("reggae-steppers", "Reggae", "Steppers",
        "Driving four-on-the-floor kick with a militant bass and a fast, urgent skank.",
        140, 0.0, 34, 16, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Rim, ".... x... .... x..."),
                (Hat, "..x. ..x. ..x. ..x.")),
                "R--- ---- 5--- ----", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x."),
                (OHat, "..x. ..x. ..x. ..x.")),
                "R-R. R-R. 5-5. R-R.", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... x... x... x..."),
                (Snr, ".... X... .... X..."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (OHat, "..x. ..x. ..x. ..x.")),
                "R.RR R.RR 5.55 R.RA", "..X. ..X. ..X. ..X.", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... x..."), (Rim, ".... x... .... x..."), (Hat, "..x. ..x. ..x. ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".... x... xxxx xxxx")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".... x... xxxx XXXX"), (HiT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// Kick marks only position 9 of 16, and that single mark is the same in every variation and
    /// fill. Its partner line sits on the same position: Rim in the first two variations and Snr in
    /// the third. No Crash appears. The drum lines go three, four, five, with Cow entering in the
    /// second variation and Tam in the third. The third string goes from empty, to 'o', to 'X',
    /// each followed by fifteen dashes.
    /// </summary>
    private static Style Dub() => Make("reggae-dub", "Reggae", "Dub",
        "Spacious one-drop with huge sub bass, sparse echoing chops and long reverb pads.",
        Shk, 0.0, 38, 4, 91,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ...."),
                (Rim, ".... .... x... ...."),
                (Hat, ".... x... .... x...")),
                "R--- ---- ---- ----", "...x ...x ...x ....", ""),
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ...."),
                (Rim, ".... .... x... ...."),
                (Hat, "x... x... x... x..."),
                (Cow, ".... .... .... ..x.")),
                "R--- ---- --5- R---", "..x. .... ..o. ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ...."),
                (Snr, ".... .... x... ...."),
                (Hat, "x.x. x.x. x.x. x.x."),
                (Cow, ".... ..x. .... ..x."),
                (Tam, ".... .... ..x. ....")),
                "R--- ---- R--R ..5-", "..x. .o.. ..x. ..o.", "X---------------")),
        StyleKit.F(
            StyleKit.D((Kick, ".... .... x... ...."), (Rim, ".... .... x... x..."), (Hat, ".... x... .... ....")),
            StyleKit.D((Kick, ".... .... x... ...."), (Rim, ".... .... x... ...."), (LoT, ".... .... .... x..x")),
            StyleKit.D((Kick, ".... .... x... ...."), (Snr, ".... .... .... x.xx"), (LoT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Kick marks only position 9 in every variation and fill, and Rim matches it in all three
    /// variations. The variations therefore differ mostly in the Hat line and the three strings.
    /// The first two variations use the same three drum lines, and the third adds only Shk. Snr and
    /// MidT appear only in the third fill. Every variation sets a third string, and no Crash is
    /// used.
    /// </summary>
    private static Style LoversRock() => Make("reggae-lovers-rock", "Reggae", "Lovers Rock",
        "Sweet romantic reggae with soft electric piano, silky bass and warm strings.",
        72, 0.0, 33, 4, HiT,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ...."),
                (Rim, ".... .... x... ...."),
                (Hat, "o.o. o.o. o.o. o.o.")),
                "R--- ---- ..5- ----", "..x. .... ..x. ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ...."),
                (Rim, ".... .... x... ...."),
                (Hat, "x.o. x.o. x.o. x.o.")),
                "R--. ..R. ..5- 3-5.", "..x. ..x. ..x. ..x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ...."),
                (Rim, ".... .... x... ...."),
                (Hat, "xoxo xoxo xoxo xoxo"),
                (Shk, ".... x... .... x...")),
                "R--. 3-R. ..5- 3-5A", "..x. ..x. ..X. ..x.", "x---------------")),
        StyleKit.F(
            StyleKit.D((Kick, ".... .... x... ...."), (Rim, ".... .... x... ...."), (Hat, "o.o. o.o. o.o. ....")),
            StyleKit.D((Kick, ".... .... x... ...."), (Rim, ".... .... x... x..."), (Hat, "x.o. x.o. x.o. ....")),
            StyleKit.D((Kick, ".... .... x... ...."), (Snr, ".... .... .... x.xx"), (MidT, ".... .... .... ..x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Kick 'x..x ..x. x..x ..x.' is identical in every variation and fill. Its marks fall on
    /// positions 1, 4 and 7, then 9, 12 and 15, so the gaps within each half run 3, 3 then 2 to the
    /// next half. Apart from Kick, the third variation's drum lines and third string match
    /// Reggaeton's third variation string for string. Both styles pass 38, 82 and 89 as bass, keys
    /// and pad. The drum lines go three, four, six.
    /// </summary>
    private static Style Dancehall() => Make("reggae-dancehall", "Reggae", "Dancehall",
        "Digital dancehall riddim with a skipping 3+3+2 kick and snare and a synth bass.",
        96, 0.0, 38, 82, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x..x ..x. x..x ..x."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--. ..R. ..5- ....", "x--- ---- ..o- ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x..x ..x. x..x ..x."),
                (Snr, "...x ..x. ...x ..x."),
                (Hat, "x.xx x.xx x.xx x.xx"),
                (Rim, ".... x... .... x...")),
                "R--R ..R. R--R ..5.", "x..x ..x. x..x ..x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x..x ..x. x..x ..x."),
                (Snr, "...X ..x. ...X ..x."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (Clp, "...x ..x. ...x ..x."),
                (OHat, ".... ..x. .... ..x.")),
                "R-RR ..R. R-RR ..5A", "x.xx ..x. x.xx ..x.", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x..x ..x. x..x ..x."), (Snr, ".... x... .... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x..x ..x. x..x ..x."), (Snr, ".... x... xxxx xxxx")),
            StyleKit.D((Kick, "x..x ..x. x..x ..x."), (Snr, "...x ..x. xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The drum lines go three, four, five. Rim carries positions 5 and 13 in the first variation,
    /// and after that Snr takes those positions and Tam joins. In the third variation Tam marks
    /// every odd position. The second string keeps marks on positions 3, 7, 11 and 15 in all three
    /// variations, and the third variation writes two of them as 'X'. Only the third variation sets
    /// its third string.
    /// </summary>
    private static Style ReggaePop() => Make("reggae-pop", "Reggae", "Reggae Pop",
        "Breezy radio-friendly reggae with a clean guitar skank, bouncy bass and tambourine.",
        90, 0.0, 34, 27, Crash,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- 5--- ----", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ..x."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x."),
                (Tam, ".... x... .... x...")),
                "R--R ..5. R--R ..5.", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x... ..x."),
                (Snr, ".... X... .... X..."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (Tam, "x.x. x.x. x.x. x.x.")),
                "R-RR ..5. R-RR 5-RA", "..X. ..x. ..X. ..x.", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Rim, ".... x... .... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... .... x.xx")),
            StyleKit.D((Kick, "x... .... x... x..."), (Snr, ".... x... xxxx xxxx"), (HiT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// In the first variation Kick marks positions 1, 4, 8, 9 and 12. The second and third
    /// variations add position 16, and the fills reuse the first variation's Kick. No Crash, Snr or
    /// Hat appears in any variation, so the rhythm is built from the three conga keys, Shk and Tam.
    /// The drum lines go three, five, six. The second strings go from a single mark, to four digits
    /// spaced four apart, to eight digits. The ending's third string is empty.
    /// </summary>
    private static Style Nyabinghi() => Make("reggae-nyabinghi", "Reggae", "Nyabinghi",
        "Hand-drum inspired heartbeat groove with funde and repeater drums, shaker and sparse bass.",
        TimL, 0.0, 32, 108, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x..x ...x x..x ...."),
                (CongaL, ".... x... .... x..."),
                (Shk, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x..x ...x x..x ...x"),
                (CongaL, ".... x... .... x..."),
                (CongaM, "..x. ..x. ..x. ..xx"),
                (Shk, "x.x. x.x. x.x. x.x."),
                (Tam, ".... ..x. .... ..x.")),
                "R--- ---- ..5- ----", "1--- 3--- 2--- 4---", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "X..x ...x X..x ...x"),
                (CongaL, ".... x... .... x..."),
                (CongaM, "..x. ..xx ..x. ..xx"),
                (CongaO, "x... .... x... ...."),
                (Shk, "xxxx xxxx xxxx xxxx"),
                (Tam, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R-.5 ----", "1-2- 3-4- 1-2- 3-4-", "x---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x..x ...x x..x ...."), (CongaL, ".... x... .... x..."), (Shk, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x..x ...x x..x ...."), (CongaM, ".... .... xxxx xxxx")),
            StyleKit.D((Kick, "x..x ...x x..x ...."), (CongaM, ".... .... xxxx XXXX"), (CongaL, ".... .... .... X.X."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The drum lines go three, four, six. The first variation pairs Kick and Snr at position 9.
    /// The second swaps Snr for Rim and Clp at that position and adds a Kick mark at 15. The third
    /// returns to Snr and adds Crash, Tam and OHat. The first variation leaves its third string
    /// empty, and so does the ending. The second and third fills add Snr runs to the first fill's
    /// Kick and Snr.
    /// </summary>
    private static Style ModernRoots() => Make("reggae-modern-roots", "Reggae", "Modern Roots",
        "Contemporary roots reggae: punchy one-drop, clavinet skank and warm synth pad.",
        82, 0.0, 35, 7, 94,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ...."),
                (Snr, ".... .... x... ...."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ..5- ----", ".x.. ..x. .x.. ..x.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, ".... .... x... ..x."),
                (Rim, ".... .... x... ...."),
                (Hat, "xoxo xoxo xoxo xoxo"),
                (Clp, ".... .... x... ....")),
                "R--- -.R. ..5- .3-.", ".xx. ..x. .xx. ..x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, ".... .... x... ..x."),
                (Snr, ".... .... X... ...."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (Tam, ".... x... .... x..."),
                (OHat, ".... ..x. .... ..x.")),
                "R--R -.R. ..5. 5-RA", ".x.x ..xx .x.x ..xx", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, ".... .... x... ...."), (Snr, ".... .... x... ...."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, ".... .... x... ...."), (Snr, ".... .... x... x.xx")),
            StyleKit.D((Kick, ".... .... x... x..."), (Snr, ".... .... xxxx xxxx"), (MidT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    // ---------------------------------------------------------------- COUNTRY

    private static Style TrainBeat() => Make("country-train-beat", "Country", "Train Beat",
        "Rolling brushed snare with a boom-chick bass and chugging muted guitar, like a freight train.",
        132, 0.0, 32, 28, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Snr, "o.o. o.o. o.o. o.o.")),
                "R--- ---- 5--- ----", "x.o. x.o. x.o. x.o.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Snr, "x.xo x.xo x.xo x.xo"),
                (Hat, ".... x... .... x...")),
                "R--- 5--- R--- 5---", "x.xo x.xo x.xo x.xo", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Snr, "xoxx xoxx xoxx xoxx"),
                (Hat, ".... X... .... X..."),
                (Crash, "X... .... .... ....")),
                "R-R- 5-5- R-R- 5-A-", "XxxX xxXx XxxX xxXx", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, "o.o. o.o. o.o. ....")),
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, "x.xo x.xo xxxx xxxx")),
            StyleKit.D((Kick, "x... .... x... x..."), (Snr, "xoxx xoxx xxxx XXXX"), (HiT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// This is one of three styles with non-zero swing, 0.55, the same value UkGarage uses. The
    /// first two variations have three drum lines each, and the third adds Crash, listed last here
    /// rather than first. Rim takes positions 5 and 13 in the first variation, and Snr takes them
    /// in the other two. The second strings use the letters 'b' and 't' from the second variation
    /// on. Only the third variation sets its third string, and the ending's third string is empty.
    /// </summary>
    private static Style HonkyTonk() => Make("country-honky-tonk-shuffle", "Country", "Honky Tonk Shuffle",
        "Barroom shuffle with a tack piano, walking upright bass and a swung backbeat.",
        118, 0.55, 32, 3, 0,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Rim, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- 5--- R--- 5---", "x--- x--- x--- x---", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- 3--- 5--- 3-A-", "b-t- b-t- b-t- b-t-", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ..x."),
                (Snr, ".... X... .... X..."),
                (Hat, "x.xx x.xx x.xx x.xx"),
                (Crash, "X... .... .... ....")),
                "R-.R 3-.5 R-.R 5-A-", "x-xx b-tx x-xx b-tx", "o---------------")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... .... x.x."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... xxxx xxxx")),
            StyleKit.D((Kick, "x... .... x... x..."), (Snr, ".... X... xxxx XXXX"), (HiT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// No Kick line appears anywhere. The first variation and the first two fills use Rim alone,
    /// and the busiest drum map has two lines. The second string '1231 2312 3123 1231' is identical
    /// in all three variations, so the variations differ only in their drum lines and their first
    /// and third strings. All three variations set a third string, and the third variation's begins
    /// with 'X'. The third fill adds Snr on positions 13, 15 and 16.
    /// </summary>
    private static Style Bluegrass() => Make("country-bluegrass", "Country", "Bluegrass",
        "Fast, driving bluegrass with banjo rolls, upright bass and a fiddle line.",
        148, 0.0, 32, 105, 110,
        StyleKit.E(
            StyleKit.V(StyleKit.D((Rim, ".... x... .... x...")),
                "R--- ---- 5--- ----", "1231 2312 3123 1231", "o---------------"),
            StyleKit.V(StyleKit.D((Rim, ".... x... .... x..."), (Hat, ".... x... .... x...")),
                "R--- 5--- R--- 5---", "1231 2312 3123 1231", "o---------------"),
            StyleKit.V(StyleKit.D((Rim, ".... X... .... X..."), (Hat, "x.x. x.x. x.x. x.x.")),
                "R-.R 5-.5 R-.R 5-A-", "1231 2312 3123 1231", "X---------------")),
        StyleKit.F(
            StyleKit.D((Rim, ".... x... .... x...")),
            StyleKit.D((Rim, ".... x... xxxx xxxx")),
            StyleKit.D((Rim, ".... X... xxxx XXXX"), (Snr, ".... .... .... x.xx"))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The first two variations share the drum lines Kick, Snr and Hat and differ by one Kick mark
    /// at position 7. The third variation swaps Hat for OHat and adds Crash. Snr holds positions 5
    /// and 13 throughout. Every variation sets its third string. The second and third fills both
    /// bring in HiT at positions 13 and 15, and the third also adds LoT at 14 and 16. The ending's
    /// third string is empty.
    /// </summary>
    private static Style CountryRock() => Make("country-rock", "Country", "Country Rock",
        "Twangy overdriven guitars over a hard-hitting rock backbeat and organ.",
        124, 0.0, 34, 29, 18,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- 5--- ----", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x... ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R-R- R-5- R-R- 5-A-", "x-x- x-x- x-x- x-x-", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x.x. ...."),
                (Snr, ".... X... .... X..."),
                (OHat, "x.x. x.x. x.x. x.x.")),
                "R-RR R-5R R-RR 5-A-", "x-xx x-xx x-xx x-x-", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... .... x.x."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Snr, ".... x... xxxx xxxx"), (HiT, ".... .... .... x.x.")),
            StyleKit.D((Kick, "x... ..x. x... x..."), (Snr, ".... x... xxxx XXXX"), (HiT, ".... .... .... x.x."), (LoT, ".... .... .... .x.x"))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The drum lines go three, four, six. Clp carries the backbeat in the first two variations. In
    /// the third, Snr and Clp share the identical line '.... X... .... X...', and both OHat and Hat
    /// play. The first variation leaves its third string empty, and the other two set it. Snr
    /// enters the fills from the second fill on. The third fill keeps Clp only for two final marks,
    /// at 13 and 15.
    /// </summary>
    private static Style ModernCountry() => Make("country-modern", "Country", "Modern Country",
        "Polished modern country with strummed acoustic guitar, claps and a steady pulse.",
        98, 0.0, 33, 25, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Clp, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "x--. x--. x--. x--.", ""),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x..x ...."),
                (Clp, ".... x... .... x..."),
                (Rim, "...x .... ...x ...."),
                (Hat, "x.xx x.xx x.xx x.xx")),
                "R--. R-.5 R--. R-A.", "x--x -x-x x--x -x-.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x..x ..x."),
                (Snr, ".... X... .... X..."),
                (Clp, ".... X... .... X..."),
                (OHat, "..x. ..x. ..x. ..x."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R-RR R-.5 R-RR R5A.", "x-xx -xx- x-xx -xx-", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Clp, ".... x... .... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Snr, ".... x... .... x.xx")),
            StyleKit.D((Kick, "x... ..x. x... x..."), (Snr, ".... x... xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The first two variations use the same three drum lines, Kick, Snr and Hat, with Hat marking
    /// only positions 1, 5, 9 and 13. The third variation replaces Hat with Ride and adds Crash.
    /// The second strings are built from 'b' and 't' with dashes, and the third variation's version
    /// adds 'X' and 'x'. Every variation sets a third string, while the ending's third string is
    /// empty.
    /// </summary>
    private static Style Outlaw() => Make("country-outlaw", "Country", "Outlaw Country",
        "Gritty, lean outlaw groove: hard two-beat boom, twangy telecaster and lonesome harmonica.",
        108, 0.0, 34, 27, 22,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Snr, ".... o... .... o..."),
                (Hat, "x... x... x... x...")),
                "R--- ---- R--- ----", "b--- ---- t--- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x... ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x... x... x... x...")),
                "R--R ---- 5--5 ----", "b--- t--- b--- t---", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x..x ...."),
                (Snr, ".... X... .... X..."),
                (Ride, "x.x. x.x. x.x. x.x.")),
                "R-RR --R. 5-55 --A.", "X-x- b-t- X-x- b-tx", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... .... x..."), (Hat, "x... x... x... ....")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Snr, ".... x... xxxx xxxx")),
            StyleKit.D((Kick, "x... ..x. x... x..."), (Snr, ".... X... xxxx XXXX"), (LoT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The first variation has Hat alone, with four 'o' marks. Kick 'x... .... ..x. ....' appears
    /// unchanged in the second and third variations and in the second and third fills. Snr moves
    /// from 'o' marks in the second variation to 'x' marks in the third. The third variation also
    /// adds Crash and writes Hat with 'x'. The first fill matches the first variation's Hat line
    /// without its last mark.
    /// </summary>
    private static Style CountryBallad() => Make("country-ballad", "Country", "Country Ballad",
        "Slow, heartfelt country ballad with fingerpicked steel guitar, soft brushes and strings.",
        TimL, 0.0, 32, 25, HiT,
        StyleKit.E(
            StyleKit.V(StyleKit.D((Hat, "o... o... o... o...")),
                "R--- ---- ---- ----", "1-23 ---- 4-32 ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Snr, ".... o... .... o..."),
                (Hat, "o.o. o.o. o.o. o.o.")),
                "R--- ---- 5--- ----", "1-23 4-32 1-23 4-32", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... .... ..x. ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- 5--- --A.", "1-23 4-32 1-23 4t-b", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Hat, "o... o... o... ....")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... o... .... x..."), (LoT, ".... .... .... x.x.")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... x... xxxx xxxx"), (LoT, ".... .... .... x..x"))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Swing is 0.6, the highest value in this file. This is the only style here that uses PHat,
    /// and none of its fills has a Kick line. The first variation lists Hat before Kick. From the
    /// second variation on, Ride and PHat lead, and Kick is written with 'o' marks in the second
    /// and 'x' marks in the third. The drum lines go two, four, four. The third variation's first
    /// string is the only one in the file containing a '7'.
    /// </summary>
    private static Style WesternSwing() => Make("country-western-swing", "Country", "Western Swing",
        "Lively swung dance-hall groove with walking bass, jazzy guitar chords and fiddle.",
        152, 0.6, 32, 26, 110,
        StyleKit.E(
            StyleKit.V(StyleKit.D((Hat, ".... x... .... x..."), (Kick, "x... .... x... ....")),
                "R--- 5--- R--- 5---", "x--- x--- x--- x---", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Ride, "x... x.x. x... x.x."),
                (PHat, ".... x... .... x..."),
                (Kick, "o... o... o... o..."),
                (Snr, ".... .... ..o. ....")),
                "R--- 3--- 5--- 3-A-", "x--- x--- x--- x---", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Ride, "x... x.x. x... x.x."),
                (PHat, ".... x... .... x..."),
                (Kick, "x... x... x... x..."),
                (Snr, ".... ..o. ..o. .o..")),
                "R--- 3--- 5--- 7-A-", "X--- x--- X--- x--x", "x---------------")),
        StyleKit.F(
            StyleKit.D((Ride, "x... x.x. x... ...."), (PHat, ".... x... .... x...")),
            StyleKit.D((Ride, "x... x.x. x... ...."), (Snr, ".... .... ..o. x.x."), (HiT, ".... .... .... ...x")),
            StyleKit.D((Ride, "x... x.x. x... ...."), (Snr, "o... ..o. ..x. x.x."), (MidT, ".... .... .... .x.."), (LoT, ".... .... .... ...x"))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The drum lines go three, four, six. Clp carries positions 5 and 13 in the first variation,
    /// Snr takes them in the second, and the third plays both along with Tam and OHat. Tam marks
    /// the odd positions in the second and third variations. Every variation sets its third string.
    /// The Kick line goes from two marks to three, then five. The third fill adds HiT at 13 and 15.
    /// </summary>
    private static Style CountryPop() => Make("country-pop", "Country", "Country Pop",
        "Bright crossover country with piano, acoustic strum, handclaps and a pop backbeat.",
        104, 0.0, 33, 1, Crash,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Clp, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- 5--- ----", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x... ...."),
                (Snr, ".... x... .... x..."),
                (Tam, "x.x. x.x. x.x. x.x."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--. R-5. R--. R-A.", "x-xx -x-x x-xx -x-x", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x.x. ..x."),
                (Snr, ".... X... .... X..."),
                (Clp, ".... x... .... x..."),
                (Tam, "x.x. x.x. x.x. x.x."),
                (OHat, ".... .... .... ..x.")),
                "R-RR R-5. R-RR R5A.", "x-xx x-xx x-xx x-xx", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Clp, ".... x... .... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Snr, ".... x... .... x.xx")),
            StyleKit.D((Kick, "x... ..x. x... x..."), (Snr, ".... x... xxxx XXXX"), (HiT, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    // ---------------------------------------------------------------- ELECTRONIC

    private static Style House() => Make("electronic-house", "Electronic", "House",
        "Classic four-on-the-floor house with offbeat open hats, claps and piano stabs.",
        124, 0.0, 38, 0, 88,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (OHat, "..x. ..x. ..x. ..x.")),
                "..R. ..R. ..R. ..R.", "x..x ..x. ..x. ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Clp, ".... x... .... x..."),
                (OHat, "..x. ..x. ..x. ..x."),
                (Hat, "x.x. x.x. x.x. x.xx")),
                "..R. ..R. ..R. ..R5", "x..x ..x. ..x. x...", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... x... x... x..."),
                (Clp, ".... X... .... X..."),
                (OHat, "..X. ..X. ..X. ..X."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (Tam, ".... .... .... ..x.")),
                ".RR. .RR. .RR. .R5R", "x..x ..x. x.x. ..x.", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... x..."), (OHat, "..x. ..x. ..x. ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Clp, ".... x... xxxx xxxx"), (OHat, "..x. ..x. .... ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Clp, ".... x... xxxx XXXX"), (Snr, ".... .... xxxx xxxx"))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Kick marks the four evenly spaced positions in every variation and fill, and no Crash
    /// appears. The drum lines go two, four, five. The first string goes from eight 'R' marks in
    /// the first variation to a run filling all sixteen positions in the third, ending in '5A'. The
    /// second strings stay sparse: one mark in the first variation, three in the second and five in
    /// the third. The ending's third string is empty.
    /// </summary>
    private static Style Techno() => Make("electronic-techno", "Electronic", "Techno",
        "Relentless dark techno: pounding kick, sixteenth hats and a rolling sequenced bass.",
        132, 0.0, Clp, 81, 95,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Hat, "..x. ..x. ..x. ..x.")),
                "R.R. R.R. R.R. R.R.", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Rim, ".... .... .... x..."),
                (Hat, "x.xx x.xx x.xx x.xx"),
                (OHat, "..x. ..x. ..x. ..x.")),
                ".RR. .RR. .RR. .RR5", "x... ..x. ..x. ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Clp, ".... x... .... x..."),
                (Rim, "...x ..x. ...x .x.."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (OHat, "..x. ..x. ..x. ..x.")),
                "RRRR RRRR RRRR RR5A", "x..x ..x. ..x. .x..", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... x..."), (Hat, "..x. ..x. ..x. ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Rim, ".... .... xxxx xxxx")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".... .... xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The second string repeats '1234' in each group for the first two variations and reverses to
    /// '4321' in the third. The first string '.RRR .RRR .RRR .RRR' leaves the first position of
    /// each group empty, and only the third variation changes its final character to '5'. Kick
    /// marks four evenly spaced positions throughout, and Snr enters only in the second and third
    /// fills. The drum lines go two, four, five.
    /// </summary>
    private static Style Trance() => Make("electronic-trance", "Electronic", "Trance",
        "Uplifting trance with a pumping offbeat bass, a driving arpeggio and big pad lift.",
        138, 0.0, 38, 81, 90,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (OHat, "..x. ..x. ..x. ..x.")),
                ".RRR .RRR .RRR .RRR", "1234 1234 1234 1234", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... x... x... x..."),
                (Clp, ".... x... .... x..."),
                (OHat, "..x. ..x. ..x. ..x."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                ".RRR .RRR .RRR .RRR", "1234 1234 1234 1234", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... x... x... x..."),
                (Clp, ".... X... .... X..."),
                (OHat, "..X. ..X. ..X. ..X."),
                (Hat, "xxxx xxxx xxxx xxxx")),
                ".RRR .RRR .RRR .RR5", "4321 4321 4321 4321", "X--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... x... x... x..."), (OHat, "..x. ..x. ..x. ....")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, ".... .... xxxx xxxx")),
            StyleKit.D((Kick, "x... x... x... x..."), (Snr, "x.x. x.x. xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Kick 'x... .... ..x. ....' marks positions 1 and 11 in the first two variations and in every
    /// fill. The third variation moves it to positions 1, 7 and 11. Snr holds positions 5 and 13
    /// throughout, and the third variation adds 'o' marks at 2, 10, 12 and 16. The drum lines go
    /// three, four, five. Every variation sets its third string, and the ending's third string is
    /// empty.
    /// </summary>
    private static Style DrumAndBass() => Make("electronic-drum-and-bass", "Electronic", "Drum & Bass",
        "Fast breakbeat drums with a deep sub bass and light atmospheric chords.",
        174, 0.0, Clp, 4, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.xx x.xx x.xx x.xx"),
                (Rim, ".o.. .... .o.. ...o")),
                "R--- ---. ..R. ..5-", "x--- ---- ..x- ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. ..x. ...."),
                (Snr, ".o.. X... .o.o X..o"),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (OHat, ".... .... .... ..x.")),
                "R--. ---R ..R. ..5A", "x--- ..x. x--- ..x.", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... x... .... x.x."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... x... xxxx xxxx")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... x... xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// Snr marks position 9 in every variation and fill, and in the first two variations that is
    /// its only mark. Kick goes from a single mark at position 1, to 1 and 11, then to 1, 11 and
    /// 15. Clp joins Snr on position 9 from the second variation on. The drum lines go three, four,
    /// six. The second string keeps one mark until the third variation, which adds a second mark at
    /// position 9.
    /// </summary>
    private static Style Dubstep() => Make("electronic-dubstep-half-time", "Electronic", "Dubstep Half-Time",
        "Heavy half-time groove: single snare on beat three and growling wobble bass.",
        140, 0.0, 38, 87, 91,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... .... ...."),
                (Snr, ".... .... x... ...."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Snr, ".... .... x... ...."),
                (Hat, "x.x. x.x. x.x. x.xo"),
                (Clp, ".... .... x... ....")),
                "R--- ---- --R- R---", "x--- ---- ---- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... .... ..x. ..x."),
                (Snr, ".... .... X... ...."),
                (Clp, ".... .... X... ...."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (OHat, ".... .... .... ..x.")),
                "R-R- --R- R-5- ..A.", "x--- ---- x--- ----", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... .... ...."), (Snr, ".... .... x... ...."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... .... x... xxxx")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... .... xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The drum lines go three, four, six. From the second variation on, Snr and Clp both mark
    /// positions 5 and 13. These fills are the only ones in this file that use all three tom keys:
    /// the second fill adds HiT and MidT, and the third adds LoT as well and writes part of HiT as
    /// 'X'. The third variation's first string alternates 'R' and '8' before ending on '5'. The
    /// ending's third string is set.
    /// </summary>
    private static Style Synthwave() => Make("electronic-synthwave-drive", "Electronic", "Synthwave Drive",
        "Retro 80s night-drive feel: gated snare, tom fills, pulsing 8th bass and glassy brass synth.",
        108, 0.0, 38, CongaM, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R.R. R.R. R.R. R.R.", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x... ...."),
                (Snr, ".... X... .... X..."),
                (Hat, "x.x. x.x. x.x. x.x."),
                (Clp, ".... x... .... x...")),
                "R.RR R.RR R.RR R.RR", "x--- ..x. x--- ..x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x... ..x."),
                (Snr, ".... X... .... X..."),
                (Clp, ".... x... .... x..."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (HiT, ".... .... .... ...x")),
                "R8R8 R8R8 R8R8 R8R5", "x-x- x-x- x-x- x-x-", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Snr, ".... x... .... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Snr, ".... x... .... ...."), (HiT, ".... .... x.x. x.x."), (MidT, ".... .... .... ..x.")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Snr, ".... X... .... ...."), (HiT, ".... .... XxXx x.x."), (MidT, ".... .... .... x.x."), (LoT, ".... .... .... ...X"))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The first variation has only Shk, with four 'o' marks, and no Crash appears in any
    /// variation. Each variation sets a third string, whose first character goes 'o', then 'x',
    /// then 'X'. Kick 'x... .... ..x. ....' holds from the second variation through the second and
    /// third fills. The second strings use digits, and the first variation's '1--- 3--- 2--- 4---'
    /// is also used by Nyabinghi's second variation. The drum lines go one, three, five.
    /// </summary>
    private static Style Ambient() => Make("electronic-ambient-chill", "Electronic", "Ambient Chill",
        "Slow, airy downtempo with a soft kick, brushed shaker and floating pads.",
        82, 0.0, Clp, 4, 91,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Shk, "o... o... o... o...")),
                "R--- ---- ---- ----", "1--- 3--- 2--- 4---", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Rim, ".... .... x... ...."),
                (Shk, "o.o. o.o. o.o. o.o.")),
                "R--- ---- 5--- ----", "1-2- 3-4- 3-2- 1---", "x---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Clp, ".... .... x... ...."),
                (Rim, ".... ..x. .... ...."),
                (Shk, "xoxo xoxo xoxo xoxo"),
                (Hat, ".... x... .... x...")),
                "R--- ---- 5--- R---", "1-23 4-32 1-23 4-32", "X---------------")),
        StyleKit.F(
            StyleKit.D((Shk, "o... o... o... ....")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Shk, "o.o. o.o. o.o. ....")),
            StyleKit.D((Kick, "x... .... ..x. ...."), (Clp, ".... .... x... x..."), (Shk, "x.x. x.x. x.x. ...."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Snr marks only position 9 in every variation. Hat appears only in the first fill and never
    /// in a variation. Shk covers alternate positions in the first variation and all sixteen
    /// positions in the second and third. The drum lines go three, four, six, with Clp entering in
    /// the second variation and Crash and OHat in the third. Every variation sets its third string,
    /// and so does the ending.
    /// </summary>
    private static Style FutureBass() => Make("electronic-future-bass", "Electronic", "Future Bass",
        "Bouncy half-time with big detuned supersaw chord stabs and a punchy snap.",
        150, 0.0, 38, 81, 88,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Snr, ".... .... x... ...."),
                (Shk, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "x--x ---- x--x ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x..x ..x. ...x ...."),
                (Clp, ".... .... x... .x.."),
                (Snr, ".... .... x... ...."),
                (Shk, "xxxx xxxx xxxx xxxx")),
                "R--R ..R- R--- .R5.", "x.x. .x-- x.x. .x--", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x..x ..x. x..x ..x."),
                (Clp, ".... .... X... ...."),
                (Snr, ".... .... X... ...."),
                (Shk, "xxxx xxxx xxxx xxxx"),
                (OHat, ".... .... .... ..x.")),
                "R-RR -.R- R-.R .R5A", "x.xx .x-x x.xx .x-x", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... .... x... ...."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. ...x ...."), (Snr, ".... .... x... xxxx")),
            StyleKit.D((Kick, "x... ..x. ...x ...."), (Snr, ".... .... xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The swing of 0.55 matches HonkyTonk. Kick shifts from positions 1 and 11 to 1, 7 and 12, and
    /// the third variation adds 15. The second and third fills use the second variation's Kick. Snr
    /// keeps positions 5 and 13 throughout, and the third variation adds 'o' marks around them. The
    /// drum lines go three, four, six. Every variation sets its third string, while the ending's is
    /// empty.
    /// </summary>
    private static Style UkGarage() => Make("electronic-uk-garage", "Electronic", "UK Garage",
        "Shuffling two-step garage with skippy kicks, swung hats and a warm sub bass.",
        130, 0.55, 38, 4, 89,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... ..x. ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ..R- ----", "..x. .... ..x. ....", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. ...x ...."),
                (Snr, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x."),
                (OHat, ".... ..x. .... ....")),
                "R--. ..R. --5. R-..", "..x. ..x. .x.. ..x.", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. ...x ..x."),
                (Snr, ".... X... .o.. X..o"),
                (Clp, ".... x... .... x..."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (OHat, "..x. .... ..x. ....")),
                "R--R ..R. --5R ..A.", "..x. .xx. ..x. .x.x", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... ..x. ...."), (Snr, ".... x... .... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. ...x ...."), (Snr, ".... x... .o.x x.xx")),
            StyleKit.D((Kick, "x... ..x. ...x ...."), (Snr, ".... x... xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", ""));

    /// <summary>
    /// The drum lines go three, four, six. Clp carries positions 5 and 13 in the first variation,
    /// and from the second variation on Snr and Clp share that line. The second string moves from
    /// two 'x' marks, to '1-2- 3-4-' repeated, to '1234' in every group. The third variation's
    /// first string alternates 'R' and '8' like Synthwave's, but its last group is 'R5RA'. The Kick
    /// line goes from two marks to four, then five.
    /// </summary>
    private static Style Electropop() => Make("electronic-electropop", "Electronic", "Electropop",
        "Glossy synth pop with a snappy backbeat, bubbling 8th-note bass and bright arpeggios.",
        118, 0.0, Clp, 80, 94,
        StyleKit.E(
            StyleKit.V(StyleKit.D(
                (Kick, "x... .... x... ...."),
                (Clp, ".... x... .... x..."),
                (Hat, "x.x. x.x. x.x. x.x.")),
                "R.R. R.R. R.R. R.R.", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Kick, "x... ..x. x... ..x."),
                (Snr, ".... x... .... x..."),
                (Clp, ".... x... .... x..."),
                (Hat, "x.xx x.xx x.xx x.xx")),
                "R.RR .R.R R.RR .R5.", "1-2- 3-4- 1-2- 3-4-", "o---------------"),
            StyleKit.V(StyleKit.D(
                (Crash, "X... .... .... ...."),
                (Kick, "x... ..x. x..x ..x."),
                (Snr, ".... X... .... X..."),
                (Clp, ".... X... .... X..."),
                (Hat, "xxxx xxxx xxxx xxxx"),
                (OHat, "..x. ..x. ..x. ..x.")),
                "R8R8 R8R8 R8R8 R5RA", "1234 1234 1234 1234", "x--- ---- ---- ----")),
        StyleKit.F(
            StyleKit.D((Kick, "x... .... x... ...."), (Clp, ".... x... .... x..."), (Hat, "x.x. x.x. x.x. ....")),
            StyleKit.D((Kick, "x... ..x. x... ...."), (Snr, ".... x... xxxx xxxx")),
            StyleKit.D((Kick, "x... ..x. x... x..."), (Snr, ".... x... xxxx XXXX"), (Clp, ".... .... .... x.x."))),
        StyleKit.End("R---------------", "X---------------", "X---------------"));
}
