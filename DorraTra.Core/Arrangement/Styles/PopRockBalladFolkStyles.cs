/*
 * Builds the pop, rock, ballad and folk accompaniment styles as plain data and returns them from
 * Styles in genre order, 37 in all. Each private builder passes Make an id, a genre, a name, a
 * description, a default tempo, a swing amount, three program numbers for bass, keys and pad, an
 * energy map made from three variations, a fill map and an ending. Drum parts map General MIDI
 * percussion notes to 16-step strings written as four groups of four; the other parts are 16-step
 * token strings or empty. Fills come from six shared builders or are written inline. Nothing is
 * cached, so every call to Styles builds new Style objects.
 */
using static DorraTra.Core.Arrangement.Styles.StyleKit;

namespace DorraTra.Core.Arrangement.Styles;

/// <summary>Pop, Rock, Ballad and Folk &amp; Acoustic styles (37).
/// Percussion uses General MIDI drum notes.</summary>
internal static class PopRockBalladFolkStyles
{
    /// <summary>
    /// Named General MIDI percussion keys: 69 cabasa, 75 claves, 60 high bongo, 63 open high conga,
    /// 55 splash, 57 second crash and 76 high wood block. Most patterns below use bare numbers
    /// instead: 36 kick, 37 side stick, 39 hand clap, 40 electric snare, 42 closed and 46 open
    /// hi-hat, 49 crash, 51 ride, 54 tambourine, 56 cowbell, 70 maracas, and 45, 47 and 50 low,
    /// low-mid and high toms. A new pattern may use either form, because both are plain ints.
    /// </summary>
    private const int Cabasa = 69, Claves = 75, Bongo = 60, Conga = 63, Splash = 55, Crash2 = 57, Woodblock = 76;

    public static IEnumerable<Style> Styles() =>
    [
        SynthPop(), DancePop(), PianoPop(), AcousticPop(),
        EightiesPop(), IndiePop(), PopRock(), BubblegumPop(),
        ModernPop(), ArenaRock(), BluesRockShuffle(), SouthernRock(),
        IndieRock(), GarageRock(), SoftRock(), RockAndRoll50s(),
        AltHalfTime(), PowerBalladRock(), PopBallad(), SoulBallad(),
        GuitarBallad(), RhodesBallad(), StringBallad(), CountryBallad(),
        SoloPiano(), GospelBallad(), CinematicBallad(), FolkStrum(),
        Fingerpicked(), CelticFolk(), Americana(), SingerSongwriter(),
        Campfire(), BluegrassLite(), StompAndClap(), FolkRock(),
        Busker(),
    ];

    // ---------- shared builders ----------

    private static Style Make(string id, string genre, string name, string desc, int tempo, double swing,
        int bass, int keys, int pad, Dictionary<int, StyleVariation> energy,
        Dictionary<int, Dictionary<int, string>> fills, StyleVariation ending)
        => new() { Id = id, Genre = genre, Name = name, Description = desc, DefaultTempo = tempo, Swing = swing,
            BassProgram = bass, KeysProgram = keys, PadProgram = pad, Energy = energy, Fills = fills, Ending = ending };

    /// <summary>
    /// Pop fill set, used by Piano Pop, Acoustic Pop, 80s Pop, Indie Pop, Bubblegum Pop and Soft
    /// Rock. It holds three drum maps that grow denser. The first keeps the kick on steps 1 and 9,
    /// plays snare on 5, 13 and 15, and stops the hat after step 11. The second adds a kick on step
    /// 7 and runs high, low-mid and low toms down steps 14, 15 and 16. The third plays high tom on
    /// 13 and 15 against low tom on 14 and 16.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> PopFill() => F(
        D((36, "x... .... x... ...."), (40, ".... x... .... x.x."), (42, "x.x. x.x. x.x. ....")),
        D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (50, ".... .... .... .x.."), (47, ".... .... .... ..x."), (45, ".... .... .... ...x")),
        D((36, "x... ..x. x.x. ...."), (40, ".... x... x.x. ...."), (50, ".... .... .... x.x."), (45, ".... .... .... .x.x")));

    /// <summary>
    /// Rock fill set, used by Pop Rock, Arena Rock, Southern Rock, Indie Rock, Garage Rock, Alt
    /// Rock Half-Time and Folk Rock. Its first map is the same as the pop set's first. The second
    /// puts snare on 5, 9, 11, 13 and 15 with toms on 14 and 16. The third places four snare hits
    /// in a row on steps 9 to 12, then high, low-mid and low toms on 13, 14 and 15, and ends with a
    /// second low tom on 16.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> RockFill() => F(
        D((36, "x... .... x... ...."), (40, ".... x... .... x.x."), (42, "x.x. x.x. x.x. ....")),
        D((36, "x... ..x. x... ...."), (40, ".... x... x.x. x.x."), (50, ".... .... .... .x.."), (45, ".... .... .... ...x")),
        D((36, "x... ..x. x... x..."), (40, ".... x... xxxx ...."), (50, ".... .... .... x..."), (47, ".... .... .... .x.."), (45, ".... .... .... ..xx")));

    /// <summary>
    /// Soft fill set, used by Power Ballad Rock and by every Ballad style except Solo Piano. The
    /// first map has no kick or snare, only hats on steps 1, 5 and 9. The second map is the only
    /// map in this set with side stick, on step 9, and it climbs the toms from low 45 on 13 to high
    /// 50 on 16. The third moves to snare on 9, 13 and 15, with toms on 14 and 16.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> SoftFill() => F(
        D((42, "o... o... o... ....")),
        D((36, "x... .... ..x. ...."), (37, ".... .... x... ...."), (45, ".... .... .... x..."), (47, ".... .... .... ..x."), (50, ".... .... .... ...x")),
        D((36, "x... .... ..x. ...."), (40, ".... .... x... x.x."), (45, ".... .... .... ...x"), (47, ".... .... .... .x..")));

    /// <summary>
    /// Shuffle fill set, used only by Blues Rock Shuffle and 50s Rock &amp; Roll, both of which
    /// have nonzero swing. Unlike the pop and rock sets, its first map drops the snare on step 15.
    /// The third map plays snare on step 5 and on every step from 9 to 16, with low-mid tom on 13
    /// and 15 and low tom on 14 and 16 on top of it.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> ShuffleFill() => F(
        D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. ....")),
        D((36, "x... .... x... ...."), (40, ".... x... x.x. x.xx"), (50, ".... .... .... ..x.")),
        D((36, "x... .... x.x. ...."), (40, ".... x... xxxx xxxx"), (47, ".... .... .... x.x."), (45, ".... .... .... .x.x")));

    /// <summary>
    /// Build fill set, used by Synth Pop and Dance Pop. The kick hits steps 1, 5, 9 and 13 in all
    /// three maps, so the steady pulse of those grooves continues through the fill. The first map
    /// uses hand clap on 5 and 13 with hats on 3, 7 and 11. The second and third maps instead build
    /// snare in the second half, ending with a hit on every step from 9 to 16 in the third map,
    /// where high tom joins on 13 and 15.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> BuildFill() => F(
        D((36, "x... x... x... x..."), (39, ".... x... .... x..."), (42, "..x. ..x. ..x. ....")),
        D((36, "x... x... x... x..."), (40, ".... .... x.x. xxxx"), (42, "x.x. x.x. .... ....")),
        D((36, "x... x... x... x..."), (40, ".... .... xxxx xxxx"), (Crash2, ".... .... .... ...."), (50, ".... .... .... x.x.")));

    /// <summary>
    /// Sparse fill set, used by eight of the ten folk styles. Stomp &amp; Clap writes its own fill
    /// and Folk Rock uses the rock set. The first map is only a kick on steps 1 and 9, which suits
    /// grooves with no snare. The second adds snare on 13 and 15 and low tom on 16. The third adds
    /// snare on 9 and 11, low-mid tom on 14, and low tom on 15 and 16.
    /// </summary>
    private static Dictionary<int, Dictionary<int, string>> SparseFill() => F(
        D((36, "x... .... x... ....")),
        D((36, "x... .... x... ...."), (40, ".... .... .... x.x."), (45, ".... .... .... ...x")),
        D((36, "x... .... x... ...."), (40, ".... .... x.x. x.xx"), (47, ".... .... .... .x.."), (45, ".... .... .... ..xx")));

    /// <summary>Ringout / single-hit ending.</summary>
    private static StyleVariation Ring(string bass = "R---------------", string keys = "X---------------", string pad = "X---------------")
        => End(bass, keys, pad);

    // ---------- Pop ----------

    private static Style SynthPop() => Make("pop-synth", "Pop", "Synth Pop",
        "Bright synth bass and stabs over a punchy electronic backbeat.",
        118, 0, 38, 62, 91,
        E(
            V(D((36, "x... .... x... ...."), (39, ".... x... .... x..."), (42, "..x. ..x. ..x. ..x.")),
                "R--- ---- R--- ----", "x--- ---- ---- ----", "o---------------"),
            V(D((36, "x... x... x... x..."), (39, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R.R. R.R. R.R. R.R.", "x..x ..x. x..x ..x.", "o---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... x... x... x..."), (39, ".... X... .... X..."), (42, "xxxx xxxx xxxx xxxx"), (46, "..x. ..x. ..x. ..x.")),
                "R.RR R.RR R.R5 R.RA", "x.x. x.x. x.x. x.xx", "X---------------")),
        BuildFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Kicks on steps 1, 5, 9 and 13 in all three variations, which is the four-on-the-floor
    /// pattern the description names. Hand clap marks 5 and 13. In the first variation the closed
    /// hat sits on the kick steps. From the second variation the open hat moves to the offbeat
    /// steps 3, 7, 11 and 15. The top variation adds a crash on step 1 and tambourine on 5 and 13.
    /// The build fill keeps the same kick pulse.
    /// </summary>
    private static Style DancePop() => Make("pop-dance", "Pop", "Dance Pop",
        "Four-on-the-floor kick, offbeat hats and a driving octave-pop bass locked to the beat.",
        124, 0, 39, 4, 50,
        E(
            V(D((36, "x... x... x... x..."), (42, "x... x... x... x..."), (39, ".... o... .... o...")),
                "R--- R--- R--- R---", "..o. ..o. ..o. ..o.", "o---------------"),
            V(D((36, "x... x... x... x..."), (39, ".... x... .... x..."), (46, "..x. ..x. ..x. ..x."), (42, "x.xx x.xx x.xx x.xx")),
                "R.8. R.8. R.8. R.8.", "..x. ..x. ..x. ..x.", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... x... x... x..."), (39, ".... X... .... X..."), (46, "..x. ..x. ..x. ..x."), (42, "x.xx xxxx x.xx xxxx"), (54, ".... x... .... x...")),
                "R.8R .8.8 R.8R .8.A", "..x. ..x. ..xx ..xx", "X---------------")),
        BuildFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 92. The lowest variation has only a kick on step 1 and side stick on 5 and 13, with no
    /// hats, and its third string is empty. The second variation replaces the side stick with snare
    /// 40 and adds closed hat on odd steps. The top variation adds a crash on step 1 and pushes the
    /// kick to 1, 7, 9, 11 and 15. The keys strings use digit tokens and do not use x alone.
    /// </summary>
    private static Style PianoPop() => Make("pop-piano", "Pop", "Piano Pop",
        "Singable piano-led pop with a rolling left hand and gentle brushed backbeat.",
        92, 0, 33, 0, 49,
        E(
            V(D((36, "x... .... .... ...."), (37, ".... x... .... x...")),
                "R--- ---- 5--- ----", "1-2- 3-2- 1-2- 3-2-", ""),
            V(D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- --R- 5--- --5-", "1-23 -32- 1-23 -32-", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (42, "x.x. x.x. x.x. x.xx")),
                "R-.R R-5. R-.R 5-A.", "x-23 4-32 x-23 4-t-", "X---------------")),
        PopFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 104. Maracas 70 run in every variation, on odd steps at first and then on every step,
    /// alternating x and o. Side stick 37 carries the backbeat in the two lower variations. The top
    /// variation replaces it with snare and adds tambourine on 3, 7, 11 and 15. The lowest
    /// variation and the ending both pass an empty third string.
    /// </summary>
    private static Style AcousticPop() => Make("pop-acoustic", "Pop", "Acoustic Pop",
        "Strummed steel guitar with light shaker and a soft kick-and-rim groove.",
        104, 0, 33, 25, 89,
        E(
            V(D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (70, "o.o. o.o. o.o. o.o.")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... ..x. x... ...."), (37, ".... x... .... x..."), (70, "xoxo xoxo xoxo xoxo")),
                "R--- R--- 5--- R---", "x--- x.x. -.x. x.x.", "o---------------"),
            V(D((36, "x... ..x. x.x. ...."), (40, ".... x... .... x..."), (70, "xoxo xoxo xoxo xoxo"), (54, "..x. ..x. ..x. ..x.")),
                "R-.R R-5. R-.R 5-A.", "x.xx .xx. x.xx .xxx", "o---------------")),
        PopFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 112. From the second variation on, the snare hits on 5 and 13 use uppercase X, and
    /// that variation adds a single cowbell 56 on step 15. The top variation replaces the cowbell
    /// with tambourine on 5 and 13, adds a crash on step 1, and fills the closed hat onto all 16
    /// steps.
    /// </summary>
    private static Style EightiesPop() => Make("pop-80s", "Pop", "80s Pop",
        "Gated-snare drum machine feel with chorus guitar and glassy synths.",
        112, 0, 39, 5, 50,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "1--- 2--- 3--- 2---", "o---------------"),
            V(D((36, "x... ..x. x... ..x."), (40, ".... X... .... X..."), (42, "x.x. x.x. x.x. x.x."), (56, ".... .... .... ..x.")),
                "R--R --R- R--R --5-", "1.2. 3.2. 1.2. 3.4.", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (42, "xxxx xxxx xxxx xxxx"), (54, ".... x... .... x...")),
                "R--R --R- R--R -R5A", "1.23 .2.3 4.32 .2.t", "X---------------")),
        PopFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 126. In the lowest variation, tambourine on steps 1, 5, 9 and 13 stands in for hats.
    /// The second variation adds closed hat on odd steps and moves the tambourine to the offbeats.
    /// The top variation changes to open hat, plays tambourine on every step, and adds an o on
    /// snare step 16. The lowest variation and the ending have an empty third string.
    /// </summary>
    private static Style IndiePop() => Make("pop-indie", "Pop", "Indie Pop",
        "Jangly clean guitar and a loose, bouncy kick-and-snare with tambourine.",
        126, 0, 34, 27, 88,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (54, "x... x... x... x...")),
                "R--- ---- R--- ----", "b--- ---- t--- ----", ""),
            V(D((36, "x... ..x. ..x. ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x."), (54, "..x. ..x. ..x. ..x.")),
                "R.R. R.5. R.R. 5.R.", "x.xx .xx. x.xx .xx.", "o---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. ..x. x..."), (40, ".... x... .... x..o"), (46, "x.x. x.x. x.x. x.x."), (54, "xxxx xxxx xxxx xxxx")),
                "R-RR R-5R R-RR 5-RA", "x.xx .x.x x.xx .x.x", "x---------------")),
        PopFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// The genre is "Pop", although the builder and the rest of this style's setup lean on rock: it
    /// uses the rock fill set and the same 34, 29 and 50 programs as Arena Rock. Tempo 122. The
    /// first two variations share a closed hat on odd steps and differ mainly in kicks on 7 and 15.
    /// The top variation moves to open hat and adds a crash. The empty third string in the lowest
    /// variation matches the ending.
    /// </summary>
    private static Style PopRock() => Make("pop-rock", "Pop", "Pop Rock",
        "Pop melody drive with crunchy guitar, straight eighths and a big chorus lift.",
        122, 0, 34, 29, 50,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... ..x. x... ..x."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R.R. R.R. R.R. R.R.", "x-x- x-x- x-x- x-x-", "o---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (46, "x.x. x.x. x.x. x.x.")),
                "R-RR R-RR R-RR R-A.", "x-xx x-xx x-xx x-x-", "X---------------")),
        RockFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 134, the highest of the Pop group. Hand clap 39 carries the backbeat on 5 and 13 in
    /// all three variations, with the top variation writing it as uppercase X. From the second
    /// variation on, the kick lands on every fourth step. Tambourine starts on steps 1, 5, 9 and
    /// 13, moves to the offbeats, and then plays on odd steps in the top variation.
    /// </summary>
    private static Style BubblegumPop() => Make("pop-bubblegum", "Pop", "Bubblegum Pop",
        "Cheerful, bouncy and bright with handclaps, tambourine and bright piano.",
        134, 0, 35, 1, 52,
        E(
            V(D((36, "x... .... x... ...."), (39, ".... x... .... x..."), (54, "x... x... x... x...")),
                "R--- ---- R--- ----", "x--- x--- x--- x---", "o---------------"),
            V(D((36, "x... x... x... x..."), (39, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x."), (54, "..x. ..x. ..x. ..x.")),
                "R.R. 5.5. R.R. 5.5.", "x.x. ..x. x.x. ..x.", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... x... x... x..."), (39, ".... X... .... X..."), (42, "xxxx xxxx xxxx xxxx"), (54, "x.x. x.x. x.x. x.x.")),
                "R.8. R.8. 5.8. R.A.", "xxxx xx.x xxxx xx.x", "X---------------")),
        PopFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// One of three styles that write their fill inline instead of using a shared builder. Its
    /// three fill maps keep the kick and hand clap close to the groove and have no toms. They only
    /// thicken the closed hat to every step in the second half, and the third map also fills the
    /// clap over steps 13 to 16. The groove kicks fall on steps such as 7, 11, 12 and 15. The top
    /// variation adds open hat on 15 and an o snare on 16.
    /// </summary>
    private static Style ModernPop() => Make("pop-modern", "Pop", "Modern Pop",
        "Sparse, low and moody: deep 808-style bass, finger snaps and skittering hats.",
        98, 0, 39, 4, 94,
        E(
            V(D((36, "x... .... ..x. ...."), (39, ".... x... .... x..."), (42, "x... x... x... x...")),
                "R--- ---- --R- ----", "x--- ---- ---- ----", "o---------------"),
            V(D((36, "x... ..x. ...x ...."), (39, ".... x... .... x..."), (42, "x.xx x.x. x.xx x.xx")),
                "R--- --R- ---R ----", "x--- ---- ..x. ----", "o---------------"),
            V(D((36, "x... ..x. ...x ..x."), (39, ".... X... .... X..."), (42, "xxox xxox xxxx xoxx"), (46, ".... .... .... ..x."), (40, ".... .... .... ...o")),
                "R--R ---- -R-- R-5-", "x--- ..x. ...x ..x.", "x---------------")),
        F(
            D((36, "x... .... ..x. ...."), (39, ".... x... .... x..."), (42, "x... x... x.xx xxxx")),
            D((36, "x... ..x. ...x ...."), (39, ".... x... .... x..."), (42, "x.xx x.x. xxxx xxxx")),
            D((36, "x... ..x. ...x ...."), (39, ".... x... x.x. xxxx"), (42, "x.xx x.x. xxxx xxxx"))),
        Ring("R---------------", "X---------------", "X---------------"));

    // ---------- Rock ----------

    private static Style ArenaRock() => Make("rock-arena", "Rock", "Arena Rock",
        "Stadium-sized half-open hats, big backbeat and anthemic power chords.",
        116, 0, 34, 29, 50,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x... x... x... x...")),
                "R--- ---- R--- ----", "X--- ---- ---- ----", "o---------------"),
            V(D((36, "x... ..x. x... ..x."), (40, ".... X... .... X..."), (46, "x.x. x.x. x.x. x.x.")),
                "R-R- R-R- R-R- R-R-", "X--- x-x- X--- x-x-", "x---------------"),
            V(D((49, "X... .... X... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (46, "x.x. x.x. x.x. x.x."), (54, "..x. ..x. ..x. ..x.")),
                "R-RR R-RR R-RR R-A.", "X--x x-xX --x- x-x-", "X---------------")),
        RockFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 112 with swing 0.66, the largest swing value in this set. It is one of five styles
    /// here with a nonzero swing, and the patterns themselves are written on the same straight
    /// 16-step grid as the others. Ride 51 on odd steps drives the lowest and top variations, and
    /// the middle one uses closed hat instead. The top variation adds a crash and uppercase snare
    /// on 5 and 13. Fills come from the shuffle set.
    /// </summary>
    private static Style BluesRockShuffle() => Make("rock-blues-shuffle", "Rock", "Blues Rock Shuffle",
        "Swung shuffle with walking-ish bass, organ stabs and a lazy backbeat.",
        112, 0.66, 32, 17, 50,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (51, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "x--- ---- ---- ----", ""),
            V(D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R.R. 5.5. R.R. 5.A.", "x--- ---- x--- ----", "o---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x... ..x."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x.")),
                "R.RR 5.55 R.RR 5.A.", "x-x- ---- x-x- ----", "x---------------")),
        ShuffleFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 124. Cowbell 56 plays in all three variations, on steps 1 and 9 at first and on every
    /// fourth step at the top. Ride 51 takes over from closed hat from the second variation on.
    /// That variation also adds a kick on step 16 just before the bar repeats. The pad program is
    /// 17, while the rock styles near it use 50 or 88 to 90.
    /// </summary>
    private static Style SouthernRock() => Make("rock-southern", "Rock", "Southern Rock",
        "Open, rolling groove with cowbell, twin-guitar crunch and a running bass.",
        124, 0, 34, 29, 17,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x."), (56, "x... .... x... ....")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... ..x. x... ...x"), (40, ".... x... .... x..."), (51, "x.x. x.x. x.x. x.x."), (56, "x... .... x... ....")),
                "R--R -.5. R--R -.5.", "x-x. x-x. x-x. x-x.", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x."), (56, "x... x... x... x...")),
                "R.RR -R5. R.RR 5-A.", "x-xx x-xx x-xx x-x-", "X---------------")),
        RockFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 138. Unlike most styles, whose lowest bass string only touches a few steps, the lowest
    /// variation here already moves on every odd step. In the top variation, both the bass string
    /// and the second string fill all 16 steps, and the bass ends on A. The snare adds an o on step
    /// 12 before the step-13 hit.
    /// </summary>
    private static Style IndieRock() => Make("rock-indie", "Rock", "Indie Rock",
        "Driving eighth-note bass, jangly clean-to-overdrive guitar and a tight hi-hat.",
        138, 0, 34, 27, 88,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R.R. R.R. R.5. R.R.", "b--- ---- t--- ----", ""),
            V(D((36, "x... ..x. x... ..x."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R.RR .RR. R.RR .R5.", "x.xx .xx. x.xx .xx.", "o---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... ...o X..."), (46, "x.x. x.x. x.x. x.x.")),
                "RRRR RRRR RRRR RRRA", "xxxx xxxx xxxx xxxx", "x---------------")),
        RockFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 148 with pad program 0, and every pad string, including the ending, is empty. The
    /// snare part mixes o tokens on off steps, such as 4, 8 and 12 in the middle variation, with x
    /// hits on 5 and 13. The top variation crashes on steps 1 and 9 with 49 and adds the second
    /// crash, 57, on step 15.
    /// </summary>
    private static Style GarageRock() => Make("rock-garage", "Rock", "Garage Rock",
        "Raw, fuzzy and a little rushed: snare-heavy beat with fuzz guitar.",
        148, 0, 34, 30, 0,
        E(
            V(D((36, "x... .... x.x. ...."), (40, ".... o... .... x..."), (51, "x... x... x... x...")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... .x.. x.x. ...x"), (40, "...o x..o ...o x..."), (51, "x.xx x.xx x.xx x.xx"), (54, ".... x... .... x...")),
                "R.RR ..R. R.RR ..R.", "x.xx ..x. x.xx ..x.", ""),
            V(D((49, "X... .... X... ...."), (36, "x.x. ..x. x.x. .xx."), (40, ".... X..o ..o. X..x"), (Crash2, ".... .... .... ..x."), (46, "x.xx x.xx x.xx x.xx")),
                "RRRR RRRR RRRR RRRA", "XxxX xxXx xxxX xxxx", "")),
        RockFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 96, with the pop fill set even though the genre is Rock. The lowest variation uses
    /// side stick 37. Snare 40 replaces it in the middle variation. The top variation adds a crash
    /// and changes to open hat on odd steps, but keeps the snare in lowercase, unlike most top
    /// variations in this file.
    /// </summary>
    private static Style SoftRock() => Make("rock-soft", "Rock", "Soft Rock",
        "Mellow mid-tempo rock with electric piano, warm bass and a relaxed hat.",
        96, 0, 33, 4, 89,
        E(
            V(D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", "o---------------"),
            V(D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- R-.5 R--- 5-.R", "x-x. -x-. x-x. -x-.", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ...."), (40, ".... x... .... x..."), (46, "x.x. x.x. x.x. x.x.")),
                "R-.R R-5. R-.R 5-A.", "x-xx -x-x x-xx -x-x", "X---------------")),
        PopFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 152, the fastest in this file, with swing 0.62. The bass runs R, 3, 5, 3 on steps 1,
    /// 5, 9 and 13 in all tiers, and the middle and top variations have identical bass strings.
    /// From the middle variation on, the kick is on every fourth step, under a ride on odd steps.
    /// The pad program is 0, and every pad string, including the ending, is empty.
    /// </summary>
    private static Style RockAndRoll50s() => Make("rock-50s", "Rock", "50s Rock & Roll",
        "Swung boogie beat with walking rockabilly bass and honky-tonk piano.",
        152, 0.62, 32, 3, 0,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (51, "x.x. x.x. x.x. x.x.")),
                "R--- 3--- 5--- 3---", "x--- ---- x--- ----", ""),
            V(D((36, "x... x... x... x..."), (40, ".... x... .... x..."), (51, "x.x. x.x. x.x. x.x.")),
                "R.R. 3.3. 5.5. 3.A.", "x.x. x.x. x.x. x.x.", ""),
            V(D((49, "X... .... .... ...."), (36, "x... x... x... x..."), (40, ".... X... .... X..."), (51, "x.x. x.x. x.x. x.x.")),
                "R.R. 3.3. 5.5. 3.A.", "x-xx x-xx x-xx x-xx", "")),
        ShuffleFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// The snare in the two lower variations lands only on step 9, once per 16 steps, which gives
    /// the half-time feel at a written tempo of 130. The top variation keeps it at 9, writes it in
    /// uppercase, and adds an o on step 16. Fills still come from the rock set, whose snare also
    /// hits step 5.
    /// </summary>
    private static Style AltHalfTime() => Make("rock-alt-halftime", "Rock", "Alt Rock Half-Time",
        "Heavy half-time backbeat with a slow-burn bass and ringing guitar chords.",
        130, 0, 34, 28, 90,
        E(
            V(D((36, "x... .... .... ...."), (40, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            V(D((36, "x... ..x. .... ..x."), (40, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- --R. ---- R-5-", "x--- ---- x--- ----", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. .x.. ..x."), (40, ".... .... X... ...o"), (46, "x.x. x.x. x.x. x.x.")),
                "R-.R ---- R-R- 5-A.", "X--- --x. X--- x-x.", "X---------------")),
        RockFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Although its genre is "Rock", this style uses the soft fill set like the ballads, at tempo
    /// 72. The backbeat is side stick on step 9 in the lowest variation and snare on 9 in the
    /// middle one. The top variation adds snare on 13, a crash, and open hat on steps 1, 5, 9 and
    /// 13. Its keys strings step through digit tokens and end on t or X patterns.
    /// </summary>
    private static Style PowerBalladRock() => Make("rock-power-ballad", "Rock", "Power Ballad Rock",
        "Slow, building arena ballad with open hats, big snare and soaring pads.",
        72, 0, 33, 29, 50,
        E(
            V(D((36, "x... .... .... ...."), (37, ".... .... x... ...."), (42, "x... x... x... x...")),
                "R--- ---- ---- ----", "1-2- 3-4- 3-2- 1---", "o---------------"),
            V(D((36, "x... .... ..x. ...."), (40, ".... .... x... ...."), (42, "x... x... x... x...")),
                "R--- ---- R--- 5---", "1-2- 3-4- 3-2- t---", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... .... ..x. ...x"), (40, ".... .... X... X..."), (46, "x... x... x... x...")),
                "R--- --R- 5--- --A.", "X--- ---X --x- x-x.", "X---------------")),
        SoftFill(), Ring("R---------------", "X---------------", "X---------------"));

    // ---------- Ballad ----------

    private static Style PopBallad() => Make("ballad-pop", "Ballad", "Pop Ballad",
        "Modern radio ballad: a gentle eighth-note piano pulse, pushed bass and a lifting chorus.",
        76, 0, 33, 0, 89,
        E(
            V(D((37, ".... .... x... ....")),
                "R--- ---- ---- ----", "o-o- o-o- o-o- o-o-", "o---------------"),
            V(D((36, "x... .... ..x. ...."), (37, ".... .... x... ...."), (42, "x... x... x... x...")),
                "R--- --R- 5--- --5-", "x-o- o-o- x-o- o-o-", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... .... ..x. ...x"), (40, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")),
                "R-.R --R- 5-.5 --A.", "X-x- x-x- X-x- x-xx", "X---------------")),
        SoftFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 62 with swing 0.6. This is a Ballad style with a swing value, along with Gospel
    /// Ballad. The top variation has no crash, which is unusual for a top variation here. It adds
    /// snare and tambourine together on step 9 and a kick on step 7. The bass string ends on A in
    /// the two upper variations.
    /// </summary>
    private static Style SoulBallad() => Make("ballad-soul", "Ballad", "Soul Ballad",
        "Slow swung twelve-eight style feel with Rhodes, warm bass and brushed rim clicks.",
        62, 0.6, 33, 4, 89,
        E(
            V(D((36, "x... .... .... ...."), (37, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- ---- ---- 5---", "x--- ---- ---- ----", "o---------------"),
            V(D((36, "x... .... ..x. ...."), (37, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- --R. ---- 5-A.", "x--x ---- x--x ----", "x---------------"),
            V(D((36, "x... ..x. ..x. ...."), (40, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x."), (54, ".... .... x... ....")),
                "R-.R --R. 5--5 --A.", "x--x -x-- x--x -x--", "X---------------")),
        SoftFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The lowest variation has only maracas, on steps 1, 6, 9 and 14. The R, 5 and 8 tokens in the
    /// bass strings from the middle variation on follow the root-fifth-octave walk the description
    /// names. The top variation ends the bass with A on step 16. Side stick 37 is used instead of
    /// snare 40 throughout, with the kick joining only at the top.
    /// </summary>
    private static Style GuitarBallad() => Make("ballad-guitar", "Ballad", "Guitar Ballad",
        "Travis-style fingerpicked nylon guitar with a thumb bass walking root-fifth-octave and brushed rim drums.",
        70, 0, 33, 24, 89,
        E(
            V(D((70, "o... .o.. o... .o..")),
                "R--- ---- ---- ----", "b--t -t-- b--t -t--", ""),
            V(D((37, ".... .... x... ...."), (70, "o.o. o.o. o.o. o.o.")),
                "R--- 5--- 8--- 5---", "b-.t .t-. b-.t .t-.", "o---------------"),
            V(D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (70, "xoxo xoxo xoxo xoxo")),
                "R--- 5--- 8--- 5--A", "b-1t 2t-1 b-3t 2t-1", "x---------------")),
        SoftFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 66, and bass program 35 is shared with Bubblegum Pop and nothing else here. The hats
    /// are written with o in the lower two variations and with x in the top one, which also moves
    /// the backbeat from side stick to snare on step 9 and adds a kick on 16. No variation has a
    /// crash.
    /// </summary>
    private static Style RhodesBallad() => Make("ballad-rhodes", "Ballad", "Rhodes Ballad",
        "Smoky electric-piano ballad with a late-night feel and gentle brush hats.",
        66, 0, 35, 4, 95,
        E(
            V(D((36, "x... .... .... ...."), (42, "o... o... o... o...")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            V(D((36, "x... .... ..x. ...."), (37, ".... .... x... ...."), (42, "o.o. o.o. o.o. o.o.")),
                "R--- -R-- 5--- -5--", "x--- -x-x ---- x---", "o---------------"),
            V(D((36, "x... .... ..x. ...x"), (40, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- -R-R 5--- -5-A", "x--- -x-x --x- x-x-", "x---------------")),
        SoftFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// The lowest variation passes an empty drum map, so that tier has no percussion at all. The
    /// middle variation has only an o kick on step 1 and maracas on every fourth step. The top
    /// variation adds a crash, a ride on every fourth step, kicks on 1 and 9, and a single snare on
    /// 13. Tempo is 64.
    /// </summary>
    private static Style StringBallad() => Make("ballad-strings", "Ballad", "String Ballad",
        "Lush string section ballad with soft piano and a slow, steady pulse.",
        64, 0, 33, 0, 48,
        E(
            V(D(), "R--- ---- ---- ----", "o---------------", "o---------------"),
            V(D((36, "o... .... .... ...."), (70, "o... o... o... o...")),
                "R--- ---- ---- 5---", "1--- ---- 2--- ----", "X---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... .... x... ...."), (40, ".... .... .... x..."), (51, "x... x... x... x...")),
                "R--- ---- 5--- ---A", "X--- ---- ---- ---t", "X---------------")),
        SoftFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 72. Side stick on 5 and 13 in the lowest variation becomes snare on 5 and 13 above it.
    /// The top variation adds a kick on 13 and, unlike the pop and rock styles, no crash. The
    /// second string alternates b and t tokens in every tier, and the top variation closes it with
    /// x on step 16.
    /// </summary>
    private static Style CountryBallad() => Make("ballad-country", "Ballad", "Country Ballad",
        "Slow country ballad with steel guitar, upright-style bass and a soft rim backbeat.",
        72, 0, 33, 25, 50,
        E(
            V(D((36, "x... .... x... ...."), (37, ".... x... .... x...")),
                "R--- ---- 5--- ----", "b--- ---- t--- ----", "o---------------"),
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "o.o. o.o. o.o. o.o.")),
                "R--- 5--- R--- 5---", "b--- t--- b--- t---", "x---------------"),
            V(D((36, "x... .... x... x..."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")),
                "R--- 5--- R-5- 5-A-", "b-t- b-t- b-t- b-tx", "x---------------")),
        SoftFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Pad program 0, with every pad string empty. The first two variations and the first two fill
    /// maps use empty drum maps, so drums play only in the top tier and in the last fill map, as
    /// the description says. The second string hits steps 5 and 13, which the description calls two
    /// and four. The ending calls End directly, which is what Ring does with these same three
    /// strings.
    /// </summary>
    private static Style SoloPiano() => Make("ballad-solo-piano", "Ballad", "Solo Piano",
        "Just a piano: a broken-chord left hand on one and three, right-hand chords on two and four, drums only at the top.",
        72, 0, 33, 0, 0,
        E(
            V(D(), "R--- ---- L--- ----", ".... o--- .... o---", ""),
            V(D(), "R-5- 8--- L-5- 8---", ".... x--- .... x---", ""),
            V(D((36, "x... .... ..x. ...."), (37, ".... .... x... ....")),
                "R-5- 8-5- L-5- 8-5A", ".... X-xt .... X-xt", "")),
        F(
            D(),
            D(),
            D((36, "x... .... ..x. ...."), (37, ".... .... x... x.x."))),
        End("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 66 with swing 0.55. From the middle variation on, maracas play an x.xx figure in every
    /// group of four. The top variation adds a crash, tambourine on 5 and 13, and snare on 9 and
    /// 16. The pad program is 17, shared with Southern Rock and Americana.
    /// </summary>
    private static Style GospelBallad() => Make("ballad-gospel", "Ballad", "Gospel Ballad",
        "Slow swung church-style ballad: organ swells, piano fills and a gentle backbeat.",
        66, 0.55, 33, 0, 17,
        E(
            V(D((36, "x... .... .... ...."), (37, ".... .... x... ....")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", "o---------------"),
            V(D((36, "x... .... ..x. ...."), (40, ".... .... x... ...."), (70, "x.xx x.xx x.xx x.xx")),
                "R-.R -.5. 8-.5 -.R-", "x-x- -x-- x-x- -x--", "x---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. ..x. ...."), (40, ".... .... X... ...x"), (70, "x.xx x.xx x.xx x.xx"), (54, ".... x... .... x...")),
                "R-.R --R. 5-.5 --A.", "x-xx -xx- x-xx -xxx", "X---------------")),
        SoftFill(), Ring("R---------------", "X---------------", "X---------------"));

    /// <summary>
    /// Tempo 60, the slowest in this file. The lowest variation has only a low tom on step 1. The
    /// middle variation adds a second tom on 9 and an o hat on every fourth step. The top variation
    /// is the only one with a kick, on 1 and 11, and a snare, once on step 9, plus a crash and a
    /// third tom on 13.
    /// </summary>
    private static Style CinematicBallad() => Make("ballad-cinematic", "Ballad", "Cinematic Ballad",
        "Wide, slow and emotional: choir pad, soft toms and slowly pulsing piano.",
        60, 0, 33, 0, 52,
        E(
            V(D((45, "x... .... .... ....")),
                "R--- ---- ---- ----", "1--- ---- 3--- ----", "o---------------"),
            V(D((45, "x... .... x... ...."), (42, "o... o... o... o...")),
                "R--- ---- ---- 5---", "1-2- 3-4- 3-2- 1---", "x---------------"),
            V(D((49, "X... .... .... ...."), (45, "x... .... x... x..."), (40, ".... .... x... ...."), (36, "x... .... ..x. ....")),
                "R--- --R. 5--- --A.", "x-23 4-32 x-23 4t-b", "X---------------")),
        SoftFill(), Ring("R---------------", "X---------------", "X---------------"));

    // ---------- Folk & Acoustic ----------

    private static Style FolkStrum() => Make("folk-strum", "Folk & Acoustic", "Folk Strum",
        "Steady down-up acoustic strumming with a soft kick and brush-like snare.",
        108, 0, 33, 25, 89,
        E(
            V(D((36, "x... .... x... ...."), (70, "o.o. o.o. o.o. o.o.")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (70, "xoxo xoxo xoxo xoxo")),
                "R--- 5--- R--- 5---", "x--x -.x. -.x. x.x.", ""),
            V(D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (54, "x.x. x.x. x.x. x.x."), (70, "xoxo xoxo xoxo xoxo")),
                "R-.R 5-.R R-.R 5-A.", "x.xx .xxx x.xx .xxx", "o---------------")),
        SparseFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 88. The second string is built from digit tokens in every tier, with x added in the
    /// top variation on steps 2, 6, 10 and 14. Maracas play in all three variations. No snare 40 or
    /// crash appears, and side stick on 5 and 13 joins only at the top.
    /// </summary>
    private static Style Fingerpicked() => Make("folk-fingerpicked", "Folk & Acoustic", "Fingerpicked",
        "Gentle arpeggiated nylon guitar picking with a thumb bass and hand-percussion whispers.",
        88, 0, 33, 24, 89,
        E(
            V(D((70, "o... o... o... o...")),
                "R--- ---- 5--- ----", "1-2- 3-2- 1-2- 3-2-", ""),
            V(D((36, "x... .... ..x. ...."), (70, "o.o. o.o. o.o. o.o.")),
                "R--- ---- 5--- R---", "1-23 -2-3 4-32 -2-3", "o---------------"),
            V(D((36, "x... .... ..x. ...."), (37, ".... x... .... x..."), (70, "xoxo xoxo xoxo xoxo")),
                "R--- --5- R--- 5-A-", "1x23 4x32 1x23 4x32", "x---------------")),
        SparseFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 120 with swing 0.4, the smallest nonzero swing here. Low tom 45 carries the backbeat
    /// in every variation, starting on 5 and 13 and filling out to most even-numbered steps at the
    /// top. There, a low-mid tom joins on 15 and tambourine plays on odd steps. Maracas appear only
    /// in the middle variation.
    /// </summary>
    private static Style CelticFolk() => Make("folk-celtic", "Folk & Acoustic", "Celtic Folk",
        "Lively jig-spirited drive with bodhran-style toms, drone fifths and strings.",
        120, 0.4, 33, 24, 48,
        E(
            V(D((36, "x... .... x... ...."), (45, ".... x... .... x...")),
                "R--- ---- 5--- ----", "b--- ---- t--- ----", ""),
            V(D((36, "x... ..x. x... ..x."), (45, ".... x.x. .... x.x."), (70, "x.x. x.x. x.x. x.x.")),
                "R-.R 5-.R R-.R 5-.R", "x-x. x-x. x-x. x-x.", "o---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (45, "..x. x.x. ..x. x.x."), (47, ".... .... .... ..x."), (54, "x.x. x.x. x.x. x.x.")),
                "R-RR 5-RR R-RR 5-A.", "x.xx .xx. x.xx .xxx", "x---------------")),
        SparseFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 100, with pad program 17. Side stick on 5 and 13 in the lowest variation becomes snare
    /// in the two upper ones. The hat is written with o in the middle variation and with x at the
    /// top, where tambourine joins on the offbeat steps 3, 7, 11 and 15. No variation has a crash.
    /// </summary>
    private static Style Americana() => Make("folk-americana", "Folk & Acoustic", "Americana",
        "Dusty roots groove with steel-string guitar, brushed snare and a loping bass.",
        100, 0, 33, 25, 17,
        E(
            V(D((36, "x... .... x... ...."), (37, ".... x... .... x...")),
                "R--- ---- 5--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... .... x... ..x."), (40, ".... x... .... x..."), (42, "o.o. o.o. o.o. o.o.")),
                "R--- 5-.R R--- 5-.R", "x--x -.x. x--x -.x.", "o---------------"),
            V(D((36, "x... ..x. x... ..x."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x."), (54, "..x. ..x. ..x. ..x.")),
                "R-.R 5-.R R-.R 5-A.", "x.xx .xx. x.xx .xx.", "x---------------")),
        SparseFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 84. The lowest variation is only maracas on every fourth step. The middle variation
    /// adds a kick on 1 and 11 and a single side stick on 9. The top variation moves the side stick
    /// to 5 and 13 and brings the maracas back on odd steps. No snare 40 or crash is used in any
    /// tier.
    /// </summary>
    private static Style SingerSongwriter() => Make("folk-singer-songwriter", "Folk & Acoustic", "Singer-Songwriter",
        "Intimate acoustic backing with a soft pulse that stays out of the vocal's way.",
        84, 0, 33, 25, 89,
        E(
            V(D((70, "o... o... o... o...")),
                "R--- ---- ---- ----", "x--- ---- ---- ----", ""),
            V(D((36, "x... .... ..x. ...."), (37, ".... .... x... ....")),
                "R--- ---- 5--- ----", "x--- -.x. x--- -.x.", "o---------------"),
            V(D((36, "x... .... ..x. ...."), (37, ".... x... .... x..."), (70, "o.o. o.o. o.o. o.o.")),
                "R--- --5- R--- 5-A-", "x--x -.x. x--x -.x.", "x---------------")),
        SparseFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 100, with pad program 0, and every pad string, including the ending, is empty. Hand
    /// clap 39 replaces the snare on 5 and 13 in all three variations and is written in uppercase
    /// at the top. There, the tambourine also runs on all 16 steps and the kick adds step 7.
    /// </summary>
    private static Style Campfire() => Make("folk-campfire", "Folk & Acoustic", "Campfire",
        "Easy sing-along strum with a gentle clap-and-tambourine pulse and no pad.",
        100, 0, 33, 25, 0,
        E(
            V(D((36, "x... .... x... ...."), (39, ".... x... .... x...")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... .... x... ...."), (39, ".... x... .... x..."), (54, "x.x. x.x. x.x. x.x.")),
                "R--- 5-5- R--- 5-R-", "x--x -.x. x--x -.x.", ""),
            V(D((36, "x... ..x. x... ...."), (39, ".... X... .... X..."), (54, "xxxx xxxx xxxx xxxx")),
                "R-.R 5-.R R-.R 5-A.", "x.xx .xxx x.xx .xxx", "")),
        SparseFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 132, with bass program 32, shared only with Blues Rock Shuffle and 50s Rock &amp;
    /// Roll. The Woodblock constant plays the backbeat on 5 and 13 in the lower two variations. At
    /// the top it moves to the offbeat steps 3, 7, 11 and 15, once snare 40 takes 5 and 13. The
    /// bass alternates R and 5 in every tier, and the pad is empty throughout.
    /// </summary>
    private static Style BluegrassLite() => Make("folk-bluegrass", "Folk & Acoustic", "Bluegrass Lite",
        "Quick boom-chuck feel with chopping chords, walking bass and woodblock backbeat.",
        132, 0, 32, 25, 0,
        E(
            V(D((36, "x... .... x... ...."), (Woodblock, ".... x... .... x...")),
                "R--- 5--- R--- 5---", "b--- t--- b--- t---", ""),
            V(D((36, "x... x... x... x..."), (Woodblock, ".... x... .... x..."), (70, "x.x. x.x. x.x. x.x.")),
                "R--- 5--- R--- 5---", "b--. t..x b--. t..x", ""),
            V(D((36, "x... x... x... x..."), (40, ".... x... .... x..."), (Woodblock, "..x. ..x. ..x. ..x."), (70, "xoxo xoxo xoxo xoxo")),
                "R-.5 R-.5 R-.5 R-A.", "b-.t b-.t b-.t b-xx", "")),
        SparseFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Writes its fill inline. In all three fill maps the kick keeps every fourth step, and in the
    /// last map it runs on every step of the second half, together with tambourine on all 16 steps.
    /// The kick is on every fourth step in every groove variation too, and in uppercase at the top,
    /// where the crash is listed after the other parts. The pad program is 0, while the top
    /// variation still passes a pad string and the ending's pad is empty.
    /// </summary>
    private static Style StompAndClap() => Make("folk-stomp-clap", "Folk & Acoustic", "Stomp & Clap",
        "Indie-folk foot stomp, handclaps and bouncy banjo-like strums.",
        120, 0, 33, 25, 0,
        E(
            V(D((36, "x... x... x... x..."), (39, ".... .... .... ....")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... x... x... x..."), (39, ".... x... .... x..."), (54, "..x. ..x. ..x. ..x.")),
                "R--- 5--- R--- 5---", "x.x. x.x. x.x. x.x.", ""),
            V(D((36, "X... X... X... X..."), (39, ".... X... .... X..."), (54, "x.x. x.x. x.x. x.x."), (49, "X... .... .... ....")),
                "R-.R 5-.R R-.R 5-A.", "xxxx xxxx xxxx xxxx", "x---------------")),
        F(
            D((36, "x... x... x... x..."), (39, ".... .... .... x.x.")),
            D((36, "x... x... x... x..."), (39, ".... x... x.x. x.x."), (54, "x.x. x.x. x.x. x.x.")),
            D((36, "x... x... xxxx xxxx"), (39, ".... x... x.x. x.x."), (54, "xxxx xxxx xxxx xxxx"))),
        Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Tempo 118, with bass program 34 and the rock fill set. Those settings match the rock styles
    /// more than the other folk ones. Tambourine plays in every variation: on every fourth step,
    /// then on offbeats, then on all 16 steps at the top. The top variation also has a crash and
    /// open hat.
    /// </summary>
    private static Style FolkRock() => Make("folk-rock", "Folk & Acoustic", "Folk Rock",
        "Jangly twelve-string style strumming with a full band backbeat and a rolling bass.",
        118, 0, 34, 25, 89,
        E(
            V(D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (54, "x... x... x... x...")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... ..x. x... ..x."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x."), (54, "..x. ..x. ..x. ..x.")),
                "R-.R R-5. R-.R 5-R.", "x.xx .xxx x.xx .xxx", "o---------------"),
            V(D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (46, "x.x. x.x. x.x. x.x."), (54, "xxxx xxxx xxxx xxxx")),
                "R-RR R-5R R-RR 5-A.", "x.xx xxxx x.xx xxxx", "x---------------")),
        RockFill(), Ring("R---------------", "X---------------", ""));

    /// <summary>
    /// Uses the Cabasa constant in all three variations, going from odd steps to alternating x and
    /// o, and then to every step. Tempo 140, the fastest of the folk styles. The top variation puts
    /// the kick on every fourth step with snare on 5 and 13 and tambourine on offbeats. The pad
    /// program is 0, and every pad string is empty.
    /// </summary>
    private static Style Busker() => Make("folk-busker", "Folk & Acoustic", "Busker",
        "One-person-band energy: fast strummed guitar, foot kick and cabasa shake.",
        140, 0, 33, 25, 0,
        E(
            V(D((36, "x... .... x... ...."), (Cabasa, "x.x. x.x. x.x. x.x.")),
                "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            V(D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (Cabasa, "xoxo xoxo xoxo xoxo")),
                "R--- 5--- R--- 5---", "x.xx .xxx x.xx .xxx", ""),
            V(D((36, "x... x... x... x..."), (40, ".... x... .... x..."), (Cabasa, "xxxx xxxx xxxx xxxx"), (54, "..x. ..x. ..x. ..x.")),
                "R-.R 5-.R R-.R 5-A.", "xxxx xxxx xxxx xxxx", "")),
        SparseFill(), Ring("R---------------", "X---------------", ""));
}
