/*
 * Builds the catalogue of 6/8 accompaniment styles purely from pattern data. Styles() calls one
 * factory per style and returns the results in a fixed order. Each factory builds drum maps with D
 * and wraps each map in a variation with V. It then groups three variations with E, picks one of
 * four shared fill sets, and hands everything to Make. Make pins the time signature to "6/8" and
 * swing to 0. The helpers D, E, F, V and End12 come from StyleKit through the static using, so
 * this class only supplies the data.
 */
using static DorraTra.Core.Arrangement.Styles.StyleKit;

namespace DorraTra.Core.Arrangement.Styles;

/// <summary>Twenty-five 6/8-time styles: pop, rock, ballads, folk/Irish, soul, blues, gospel, Latin, country, jazz and cinematic.</summary>
internal static class SixEightStyles
{
    /// <summary>
    /// Percussion note keys given names so drum maps can use them beside literal numeric keys. A
    /// drum map is keyed by these numbers, so a named constant and an equal literal address the
    /// same line.
    /// </summary>
    const int
        Conga = 63,
        Bongo = 60,
        Cabasa = 69,
        Claves = 75,
        Woodblock = 76,
        Crash2 = 57;

    /// <summary>
    /// Returns the 25 styles in genre-grouped order, and callers enumerating the result see them in
    /// that order. A factory method that is not listed here is not part of the result, so adding a
    /// style needs both a method and an entry.
    /// </summary>
    public static IEnumerable<Style> Styles()
    {
        // Builds a new collection on every call, so every factory runs again and Make creates
        // fresh Style objects each time.
        return
        [
            PopBallad68(), RockBallad68(), SouthernRock68(), PianoBallad68(), PowerBallad68(), SoftBallad68(),
            IrishJig(), FolkStrum68(), SeaShanty(),
            SoulBallad68(), DooWop(), GospelSoul68(), SlowBlues128(), MinorSlowBlues(), Gospel68(), GospelBallad68(),
            AfroCuban68(), Chacarera(), SonJarocho(), CountryBallad68(), CountryGospel68(), AfroJazz68(),
            Epic68(), Lullaby68(), Adventure68()
        ];
    }

    /// <summary>
    /// Every style here is created through this constructor. It copies its arguments into a Style
    /// and fixes the values all 6/8 styles share, so callers pass only what varies. Several
    /// adjacent parameters are plain ints: tempo, then the bass, keys and pad programs. Swapping
    /// two of them still compiles, so argument order must be checked by hand.
    /// </summary>
    static Style Make(string id, string genre, string name, string desc, int tempo, int bass, int keys, int pad,
        Dictionary<int, StyleVariation> energy, Dictionary<int, Dictionary<int, string>> fills, StyleVariation ending)
    {
        return new Style
        {
            Id = id, Genre = genre, Name = name, Description = desc, DefaultTempo = tempo, Swing = 0,
            TimeSignature = "6/8", BassProgram = bass, KeysProgram = keys, PadProgram = pad,
            Energy = energy, Fills = fills, Ending = ending
        };
    }

    /// <summary>
    /// The lightest of the four shared fill sets. F takes three drum maps, sparsest first, and here
    /// they hold 1, 2 and 3 lines. The other fill helpers follow the same sparse-to-busy order.
    /// </summary>
    static Dictionary<int, Dictionary<int, string>> SoftFill()
    {
        // Each pattern string is two six-character groups separated by a space. "o.o.o. o.o.o."
        // marks characters 0, 2 and 4 of each group. The later maps add their marks only in the
        // second group.
        return F(
            D((42, "o.o.o. o.o.o.")),
            D((36, "x..... ......"), (37, "...... x.x.x.")),
            D((36, "x..... ......"), (40, "...... x.x.x."), (45, "...... ....xx")));
    }

    /// <summary>
    /// Fill set for styles with a tom-led feel. Its three maps hold 2, 5 and 6 lines.
    /// </summary>
    static Dictionary<int, Dictionary<int, string>> TomFill()
    {
        // In the second-group run, marks step through keys 50, 47 and 45. In the second map, for
        // example, 50 hits characters 0 and 2 of the second group, 47 hits 4 and 45 hits 5.
        return F(
            D((36, "x..... ......"), (47, "...... x...x.")),
            D((36, "x..... ......"), (40, "x.x... ......"), (50, "...... x.x..."), (47, "...... ....x."), (45, "...... .....x")),
            D((36, "x..... x....."), (40, "x.x.x. ......"), (50, "...... x.x..."), (47, "...... ..x.x."), (45, "...... ....xx"), (49, "...... ......")));
    }

    /// <summary>
    /// Fill set for the driving styles. It is the only fill helper whose first map already has
    /// three lines. Its last map packs key 40 into "x.x.x. xxx...", which marks characters 0, 2 and
    /// 4, then 0, 1 and 2 of the second group.
    /// </summary>
    static Dictionary<int, Dictionary<int, string>> RockFill()
    {
        return F(
            D((36, "x..... ......"), (40, "...... x...x."), (42, "x.x.x. ......")),
            D((36, "x..... x....."), (40, "x.x.x. x.x..."), (50, "...... ....x."), (45, "...... .....x")),
            D((36, "x..... x.x..."), (40, "x.x.x. xxx..."), (50, "...... ...x.."), (47, "...... ....x."), (45, "...... .....x")));
    }

    /// <summary>
    /// Fill set used by AfroCuban68 and SonJarocho, built around the Conga and Bongo constants. In
    /// the last map, Conga is marked on all twelve characters, the densest line in any fill here.
    /// </summary>
    static Dictionary<int, Dictionary<int, string>> PercFill()
    {
        return F(
            D((Conga, "x.x.x. ......"), (36, "x..... ......")),
            D((Conga, "x.x.x. x.x.x."), (Bongo, "...... ....x."), (36, "x..... ......")),
            D((Conga, "xxxxxx xxxxxx"), (Bongo, "...... x.x.x."), (40, "...... x.x.x."), (36, "x..... x.....")));
    }

    /// <summary>
    /// Every factory below has the same shape: Make gets an id, genre, name, description, tempo and
    /// three program numbers. It then gets E over three V levels, a fill set and an End12 ending.
    /// Each V takes a drum map followed by three more pattern strings. Here the drum map holds 3, 3
    /// and then 4 lines, the top level adding key 49 at character 0.
    /// </summary>
    static Style PopBallad68()
    {
        // End12 receives the same three strings in every style in this class. To change one
        // style's ending, change only its own End12 arguments.
        return Make("pop-ballad-68", "Pop", "Pop Ballad 6/8", "Gentle rolling pop ballad with a soft kick, side-stick and a broken-chord piano.",
            56, 33, 0, 89,
            E(V(D((36, "x..... ......"), (37, "...... x....."), (42, "o.o.o. o.o.o.")), "R..... 5.....", "x..... ..o...", "X-----------"),
               V(D((36, "x..... ..x..."), (37, "...... x....."), (42, "x.x.x. x.x.x.")), "R..... R.5...", "x..... x.x.x.", "X-----------"),
               V(D((36, "x..... x.x..."), (40, "...... x....."), (42, "x.x.x. x.x.x."), (49, "X..... ......")), "R..R.. R.5.R.", "X.x.x. X.x.x.", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The middle level swaps key 37 for 40. The top level swaps 42 for 46 and adds a key 49 mark
    /// at character 0, the same start-of-pattern mark several other top levels use.
    /// </summary>
    static Style RockBallad68()
    {
        return Make("rock-ballad-68", "Rock", "Rock Ballad 6/8", "Mid-tempo rock ballad in six with a heavy backbeat on the second dotted beat.",
            66, 34, 4, 89,
            E(V(D((36, "x..... ......"), (37, "...... x....."), (42, "x.x.x. x.x.x.")), "R..... ......", "x..... x.....", "X-----------"),
               V(D((36, "x..... ..x..."), (40, "...... x....."), (42, "x.x.x. x.x.x.")), "R..... R.R...", "1.2.3. 2.3.4.", "X-----------"),
               V(D((36, "x..x.. x.x..."), (40, "...... X....."), (46, "x.x.x. x.x.x."), (49, "X..... ......")), "R.R.R. R.R.5.", "X.x.x. X.x.x.", "X-----X-----")),
            RockFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// Key 51 carries the pulse at every level in place of 42. The lightest level passes an empty
    /// last string, unlike the two busier levels.
    /// </summary>
    static Style SouthernRock68()
    {
        return Make("rock-southern-68", "Rock" , "Southern Rock 6/8", "Swaggering Southern rock in six: walking bass, barrelhouse piano and a ride-driven groove.",
            78, 34, 3, 16,
            E(V(D((36, "x..... x....."), (37, "...... x....."), (51, "x.x... x.x...")), "R..... 5.....", "o.x... o.x...", ""),
               V(D((36, "x..x.. x.x..."), (40, "...... x....."), (51, "x.x.xx x.x.xx")), "R.-.3. 5.R.5.", "x.x.x. 4.x.3.", "X-----------"),
               V(D((36, "x..x.x x.xx.."), (40, "..o... X..o.."), (51, "x.x.xx x.x.xx"), (49, "X..... ......")), "R.R.3. 5.R.L.", "X.x.x. X.xxx.", "X-----X-----")),
            RockFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The third string stays "1.2.3. 4.3.2." at every level, so only the drums and the second
    /// string change with energy. The lightest level has a single drum line.
    /// </summary>
    static Style PianoBallad68()
    {
        return Make("ballad-piano-68", "Ballad", "Piano Ballad 6/8", "Rolling triplet-style piano arpeggios over a whisper of kick and strings.",
            50, 32, 0, 48,
            E(V(D((36, "x..... ......")), "R..... ......", "1.2.3. 4.3.2.", "X-----------"),
               V(D((36, "x..... x....."), (42, "o.o.o. o.o.o.")), "R..... 5.....", "1.2.3. 4.3.2.", "X-----------"),
               V(D((36, "x..... x.x..."), (40, "...... x....."), (53, "x..... x....."), (42, "x.x.x. x.x.x.")), "R.-.R. 5.-.5.", "1.2.3. 4.3.2.", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The two busier drum maps are built as locals and passed to the middle and top levels. The
    /// top map adds keys 49, 45 and 47 and drops the 46 and 42 lines the middle map uses.
    /// </summary>
    static Style PowerBallad68()
    {
        var soft = D((36, "x..... x....."), (40, "...... X....."), (46, "x..... x....."), (42, "..x.x. ..x.x."));
        var hard = D((36, "x..... x.x.x."), (40, "...... X....x"), (49, "X..... X....."), (45, "..x.x. ......"), (47, "....x. ..x..."));
        return Make("ballad-power-68", "Ballad", "Power Ballad 6/8", "Big arena ballad in six: sustained strings, driving toms and crashing choruses.",
            58, 34, 4, 49,
            E(V(D((36, "x..... ......"), (37, "...... x....."), (44, "x..... x.....")), "R-.... ......", "X-.... X.....", "X-----------"),
               V(soft, "R-.-R. R-.-5.", "x..... X..x..", "X-----------"),
               V(hard, "R.-.R. R.-.R.", "X..x.. X..x..", "X-----X-----")),
            TomFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// Key 70 is the only drum line at the lightest level and appears at all three levels. Keys 36
    /// and 37 join as the energy rises.
    /// </summary>
    static Style SoftBallad68()
    {
        return Make("ballad-soft-68", "Ballad", "Soft Ballad 6/8", "Hushed lullaby-like ballad with finger-picked nylon guitar and brushed shaker.",
            46, 32, 24, 89,
            E(V(D((70, "o..... o.....")), "R..... ......", "1..2.. 3..4..", "X-----------"),
               V(D((70, "o.o.o. o.o.o."), (36, "o..... ......")), "R..... 5.....", "1.2.3. 2.3.4.", "X-----------"),
               V(D((70, "x.o.x. o.x.o."), (36, "x..... x....."), (37, "...... o.....")), "R..... 5..R..", "1.2.3.4.3.2.", "X-----------")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// At 116 this has the highest default tempo in the class. The top level layers key 54 as
    /// "x.xxx. x.xxx.", which marks characters 0, 2, 3 and 4 of each group.
    /// </summary>
    static Style IrishJig()
    {
        return Make("folk-irish-jig-68", "Folk & Acoustic", "Irish Jig", "Lively jig with a bodhran-style pulse, oom-pah bass and accordion chops on the off eighths.",
            116, 32, 21, 40,
            E(V(D((36, "x..... x....."), (45, "..x... ..x...")), "R..... 5.....", "o.x.x. o.x.x.", ""),
               V(D((36, "x..... x....."), (45, "..x.x. ..x.x."), (54, "x.x.x. x.x.x.")), "R..... 5.....", "x.x.x. x.x.x.", "X-----------"),
               V(D((36, "x..x.. x..x.."), (45, "..x.x. ..x.x."), (40, "o.o.o. o.o.o."), (54, "x.xxx. x.xxx.")), "R.-.5. R.-.5.", "X.x.x. X.x.x.", "X-----X-----")),
            TomFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The lightest level's drum map holds only key 70, and its last string is empty. Key 54 joins
    /// in the second group at the middle level, then covers both groups at the top level.
    /// </summary>
    static Style FolkStrum68()
    {
        return Make("folk-strum-68", "Folk & Acoustic", "Folk Strum 6/8", "Easy campfire strum in six: down-down-up pattern on steel-string guitar.",
            72, 33, 25, 89,
            E(V(D((70, "o.o.o. o.o.o.")), "R..... ......", "X..... x.....", ""),
               V(D((36, "x..... ......"), (54, "...... x.x.x."), (70, "x.x.x. x.x.x.")), "R..... 5.R...", "X..x.x x..x.x", "X-----------"),
               V(D((36, "x..... x....."), (40, "...... x....."), (54, "x.x.x. x.x.x."), (70, "x.x.x. x.x.x.")), "R..R.. 5.R.5.", "X..x.x X.xx.x", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// Uses the Woodblock constant only at the middle level. Key 39 grows from one mark in the
    /// second group to three, then also takes character 0 of the first group at the top level.
    /// </summary>
    static Style SeaShanty()
    {
        return Make("folk-sea-shanty-68", "Folk & Acoustic", "Sea Shanty", "Stomping, singalong sea shanty: boot stomps, hand claps and a wheezing squeeze-box.",
            92, 32, 21, 21,
            E(V(D((36, "x..... x....."), (39, "...... x.....")), "R..... 5.....", "x..... x.....", ""),
               V(D((36, "x..... x....."), (39, "...... x.x.x."), (Woodblock, "..o... ..o...")), "R..... 5..5..", "x..x.. x..x..", "X-----------"),
               V(D((36, "x..x.. x.x..."), (39, "x..... x.x.x."), (40, "...... x....."), (54, "x.x.x. x.x.x.")), "R.-.5. R.-.5.", "X..x.x X..x.x", "X-----X-----")),
            RockFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The lightest drum map has no key 36 line, only 37 and 42. From the middle level on, the
    /// third string mixes the letters b and t with x.
    /// </summary>
    static Style SoulBallad68()
    {
        return Make("rnb-soul-ballad-68", "R&B & Soul", "Soul Ballad 6/8", "Slow 12/8 soul ballad: Rhodes triplets, a deep fretted bass and a side-stick on the dotted beat.",
            50, 33, 4, 89,
            E(V(D((37, "...... x....."), (42, "o.o.o. o.o.o.")), "R..... ......", "1.2.3. 1.2.3.", "X-----------"),
               V(D((36, "x..... ..x..."), (37, "...... x....."), (42, "x.o.x. o.x.o.")), "R..-R. 5.-.R.", "b..t.t b..t.t", "X-----------"),
               V(D((36, "x..x.. ..x..."), (40, "...... X....."), (46, "x.o.x. o.x.o."), (54, "...... x.x.x.")), "R..R.R 5.R.3.", "b.xt.x b.xt.x", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The top level moves the pulse line from key 37 to key 51. It also adds key 40 with the mixed
    /// pattern "..o... X.o...".
    /// </summary>
    static Style DooWop()
    {
        return Make("rnb-doo-wop-68", "R&B & Soul", "Doo-Wop", "Classic fifties doo-wop in twelve-eight: pounding piano triplets, a plodding bass and choir ooh pads.",
            Bongo, 32, 0, 52,
            E(V(D((37, "...... x....."), (36, "x..... ......")), "R..... 5.....", "x.x.x. x.x.x.", "X-----------"),
               V(D((36, "x..... x....."), (40, "...... x....."), (37, "x.x.x. ......")), "R..... 5..5..", "o.x.x. o.x.x.", "X-----------"),
               V(D((36, "x..... x....."), (40, "..o... X.o..."), (51, "x.x.x. x.x.x.")), "R.-.R. 5.-.R.", "x.x.x. x.xxx.", "X-----X-----")),
            TomFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// Key 39 appears on every level, with one, then two, then three marks in the second group. Key
    /// 54 moves from all o, to alternating x and o, to all x.
    /// </summary>
    static Style GospelSoul68()
    {
        return Make("rnb-gospel-soul-68", "R&B & Soul", "Gospel Soul 6/8", "Church-flavoured soul in six with Hammond swells, hand claps and a rolling bass.",
            64, 33, 16, 52,
            E(V(D((36, "x..... ......"), (39, "...... x....."), (54, "o.o.o. o.o.o.")), "R..... 5.....", "X-----x.....", "X-----------"),
               V(D((36, "x..... ..x..."), (39, "...... x.x..."), (54, "x.o.x. o.x.o.")), "R..R.. 5.R.5.", "x..x.. X..x.x", "X-----------"),
               V(D((36, "x..x.. x.x..."), (40, "...... x....x"), (39, "...... x.x.x."), (54, "x.x.x. x.x.x.")), "R.R.3. 5.R.5.", "X.x.x. X.xxx.", "X-----X-----")),
            TomFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// After the lightest level, key 51 thickens from "x.x.x." to "x.xxx." in each group. Key 49
    /// adds a single mark at character 0 only at the top level.
    /// </summary>
    static Style SlowBlues128()
    {
        return Make("blues-slow-12-8-68", "Blues", "Slow Blues 12/8 Feel", "Slow twelve-eight blues: lazy triplet piano chords, walking bass and a rimshot backbeat.",
            46, 32, 0, 19,
            E(V(D((36, "x..... ......"), (37, "...... x....."), (51, "x.x.x. x.x.x.")), "R..... 5.....", "o.x.x. o.x.x.", ""),
               V(D((36, "x..... ..x..."), (37, "...... x....."), (51, "x.xxx. x.xxx.")), "R.3.5. 3.5.3.", "x.x.x. x.x.x.", "X-----------"),
               V(D((36, "x..x.. x.x..."), (40, "...... x....x"), (51, "x.xxx. x.xxx."), (49, "X..... ......")), "R.3.5. 8.5.3.", "X.x.x. X.xxx.", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// At 42 this has the lowest default tempo in the class. Its key 42 line uses three-character
    /// spacing, "o..o.. o..o..", which marks characters 0 and 3 of each group instead of every
    /// other character.
    /// </summary>
    static Style MinorSlowBlues()
    {
        return Make("blues-minor-slow-68", "Blues", "Minor Slow Blues", "Brooding minor blues in six with a pulsing fretless bass, jazzy guitar chords and brushed hats.",
            42, 35, 26, 89,
            E(V(D((36, "x..... ......"), (42, "o..o.. o..o..")), "R..... ......", "b..... t.....", ""),
               V(D((36, "x..... ..x..."), (37, "...... x....."), (42, "x..x.. x..x..")), "R..... R.-5..", "x..t.. x..t..", "X-----------"),
               V(D((36, "x..... x.x..."), (40, "...... x....."), (42, "x..x.x x..x.x"), (46, "..o... ..o...")), "R..-R. 5.7.5.", "X..x.x X.t.xt", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The top level carries five drum lines, with key 54 marked on all twelve characters. Key 39
    /// spreads from one mark to six across the levels.
    /// </summary>
    static Style Gospel68()
    {
        return Make("gospel-68", "Gospel", "Gospel 6/8", "Joyful gospel waltz-in-six: organ and piano pounding eighths, clapped backbeat and a driving bass.",
            Woodblock, 33, 16, 52,
            E(V(D((36, "x..... x....."), (39, "...... x....."), (54, "x.x.x. x.x.x.")), "R..... 5.....", "X-----X.....", "X-----------"),
               V(D((36, "x..... x.x..."), (39, "..x... x.x..."), (54, "x.x.x. x.x.x.")), "R..R.. 5.R.5.", "x.x.x. x.x.x.", "X-----------"),
               V(D((36, "x..x.x x.x.x."), (40, "...... X....x"), (39, "x.x.x. x.x.x."), (49, "X..... ......"), (54, "xxxxxx xxxxxx")), "R.R.3. 5.R.5.", "X.xxx. X.xxx.", "X-----X-----")),
            RockFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The third string is a spread-out number pattern at every level, widest at the lightest level
    /// as "1..2.3 4..3.2". Only the top level adds keys 40 and 39.
    /// </summary>
    static Style GospelBallad68()
    {
        return Make("gospel-ballad-68", "Gospel", "Gospel Ballad 6/8", "Tender gospel ballad: broken-chord piano, choir pad and a slow dotted-quarter bass.",
            52, 32, 0, 52,
            E(V(D((36, "x..... ......"), (37, "...... x.....")), "R..... ......", "1..2.3 4..3.2", "X-----------"),
               V(D((36, "x..... ......"), (37, "...... x....."), (42, "o.o.o. o.o.o.")), "R..... R.....", "1.2.3. 4.3.2.", "X-----------"),
               V(D((36, "x..... x....."), (40, "...... x....."), (39, "...... x....."), (42, "x.x.x. x.x.x.")), "R.-.5. R.-.5.", "1.2.3.4.3.2.", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// Builds its three drum maps as named locals. All three share the same key 56 line, so that
    /// line stays fixed while the Conga, Bongo, Claves and kick lines change with energy.
    /// </summary>
    static Style AfroCuban68()
    {
        var clave = D((56, "x.x.xx.x.x.x"), (Conga, "..x... ..x..."), (36, "x..... ......"));
        var tumbao = D((56, "x.x.xx.x.x.x"), (Conga, "..x.x. ..x.xx"), (36, "x..... x....."), (70, "x.x.x. x.x.x."));
        var montuno = D((56, "x.x.xx.x.x.x"), (Conga, "x.x.x. xxx.xx"), (Bongo, "...... x.x..."), (36, "x..... x.x..."), (Claves, "x..x.x ..x.x."));
        return Make("latin-afro-cuban-68", "Latin", "Afro-Cuban 6/8", "Bembe-style twelve-pulse bell pattern with congas, a tumbao bass and a piano montuno.",
            84, 33, 0, 89,
            E(V(clave, "R..... 5.....", "x..... x.....", ""),
               V(tumbao, "R..... 5.R...", "x..x.. x.x.x.", "X-----------"),
               V(montuno, "R..R.. 5.R.5.", "X..x.x X.x.x.", "X-----X-----")),
            PercFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// From the middle level on, key 36 opens with a capital X. The Woodblock line holds four marks
    /// at the two lower levels and six at the top.
    /// </summary>
    static Style Chacarera()
    {
        return Make("latin-chacarera-68", "Latin", "Chacarera", "Argentine chacarera: a bombo pulse and nylon guitar strums that shift between six and three.",
            88, 32, 24, 48,
            E(V(D((36, "x..... ..x..."), (Woodblock, "o..o.. o.o...")), "R..... 5.....", "x...x. ..x...", ""),
               V(D((36, "X..... ..x.x."), (37, "...... x....."), (Woodblock, "x.x... x.x...")), "R..... 5..R..", "X..o.x ..x.x.", "X-----------"),
               V(D((36, "X..x.. x.x.x."), (40, "o..o.. x.xo.o"), (Woodblock, "x.x.x. x.x.x."), (54, "..x.x. ..x.x.")), "R..R.. 5.R.5.", "X..x.x X.xx.x", "X-----X-----")),
            TomFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The middle and top levels share the last string "X.xX.x X.xX.x" instead of the "X-----"
    /// forms used elsewhere, and the lightest level leaves it empty. The Woodblock line goes from
    /// all o, to alternating x and o, to all x.
    /// </summary>
    static Style SonJarocho()
    {
        var left = D((Woodblock, "o.o.o. o.o.o."), (36, "x..... ......"));
        var strum = D((Woodblock, "x.o.x. o.x.o."), (36, "x..... x....."), (70, "o.x.o. x.o.x."));
        var rum = D((Woodblock, "x.x.x. x.x.x."), (36, "x..x.. x..x.."), (54, "x.x.x. x.x.x."), (39, "...... x....."));
        return Make("latin-son-jarocho-68", "Latin", "Son Jarocho", "Veracruz son jarocho: running harp arpeggios, jarana strums and a bouncy upright bass.",
            100, 32, 46, 25,
            E(V(left, "R..... 5.....", "1.2.3. 1.2.3.", ""),
              V(strum, "R.-.5. R.-.5.", "1.2.3.4.3.2.", "X.xX.x X.xX.x"),
              V(rum, "R.R.5. R.R.5.", "X.2.3.X.2.3.", "X.xX.x X.xX.x")),
            PercFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The locals basic, trav and soft feed the three levels in that order. Key 40 grows from two o
    /// marks in the second group to a mix of x and o. Key 51 replaces 42 at the top level.
    /// </summary>
    static Style CountryBallad68()
    {
        var basic = D((36, "x..... ......"), (40, "...... o....o"));
        var trav = D((36, "x..... x.....") , (40, "...... x..o.o"), (42, "o.o.o. o.o.o."));
        var soft = D((36, "x..... x.x..."), (40, "..o... x.o.o."), (51, "x.x.x. x.x.x."));
        return Make("country-ballad-68", "Country", "Country Ballad 6/8", "Tender country waltz-in-six: steel guitar, soft brushes and a root-fifth bass.",
            54, 32, 25, 89,
            E(V(basic, "R..... 5.....", "b..... t.....", "X-----------"),
               V(trav, "R..... 5.....", "b..t.t b..t.t", "X-----------"),
               V(soft, "R..R.. 5..5.R", "X..x.x X.t.xt", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The lightest level has only keys 36 and 39 and an empty last string. Key 54 enters at the
    /// middle level as alternating o and x, then becomes all x at the top level.
    /// </summary>
    static Style CountryGospel68()
    {
        return Make("country-gospel-68", "Country", "Country Gospel 6/8", "Back-porch country gospel in six: honky-tonk piano, stomps, claps and an organ pad.",
            68, 33, 3, 19,
            E(V(D((36, "x..... x....."), (39, "...... x.....")), "R..... 5.....", "x..... x.....", ""),
               V(D((36, "x..... x....."), (39, "...... x.x..."), (54, "o.x.o. x.o.x.")), "R..R.. 5..5..", "o.x.x. o.x.x.", "X-----------"),
               V(D((36, "x..x.. x..x.x"), (40, "...... x....."), (39, "x.x.x. x.x.x."), (54, "x.x.x. x.x.x.")), "R.-.5. R.-.5.", "x.x.x. x.xxx.", "X-----X-----")),
            RockFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// The key 51 and 44 lines are identical in ride and walk. In comp only key 51 thickens, to
    /// "x.xxxx" per group, so key 44 stays the same at every level.
    /// </summary>
    static Style AfroJazz68()
    {
        var ride = D((51, "x.x.xx x.x.xx"), (44, "x..... x....."));
        var walk = D((51, "x.x.xx x.x.xx"), (44, "x..... x....."), (37, "..o... ..o.o."));
        var comp = D((51, "x.xxxx x.xxxx"), (44, "x..... x....."), (40, "..o.o. o.o..o"), (36, "x..... ..o..."));
        return Make("jazz-afro-68", "Jazz", "Afro 6/8 Jazz", "Modal Afro-six jazz: a rolling ride pattern, walking-pedal bass and comping piano.",
            96, 32, 0, 89,
            E(V(ride, "R..... 5.....", "b..... ..t...", ""),
               V(walk, "R..-5. 3.5.7.", "x..t.. x.x...", "X-----------"),
               V(comp, "R.3.5. 8.7.5.", "X..t.x X.t.x.", "X-----X-----")),
            TomFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// Key 45 carries the pulse at all three levels. It rises from one mark per group, to three, to
    /// the accented "X.x.X. x.X.x.". Key 49 marks only the first group at the middle level and both
    /// groups at the top.
    /// </summary>
    static Style Epic68()
    {
        var pulse = D((45, "x..... x....."), (36, "x..... ......"));
        var drive = D((45, "x.x.x. x.x.x."), (36, "x..... x....."), (49, "X..... ......"));
        var load = D((45, "X.x.X. x.X.x."), (47, "..x... ..x..."), (36, "X..x.. X..x.."), (40, "...... x.x.x."), (49, "X..... X....."));
        return Make("cinematic-epic-68", "Cinematic", "Epic 6/8", "Sweeping epic in six: pounding war-drum toms, ostinato strings and a soaring choir.",
            66, 43, 48, 52,
            E(V(pulse, "R-.... ......", "o.o.o. o.o.o.", "X-----------"),
               V(drive, "R-.-R. R-.-5.", "x.x.x. x.x.x.", "X-----------"),
               V(load, "R.R.R. R.R.R.", "X.x.x. X.x.x.", "X-----X-----")),
            TomFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// Key 70 is the only drum line at the two lower levels. Keys 36 and 37 appear only at the top
    /// level, both as o marks.
    /// </summary>
    static Style Lullaby68()
    {
        return Make("cinematic-lullaby-68", "Cinematic", "Lullaby 6/8", "Tender music-box lullaby: tinkling arpeggios, a slow rocking bass and barely-there shaker.",
            44, 32, 10, 89,
            E(V(D((70, "o..... ......")), "R..... ......", "1..... 3.....", "X-----------"),
               V(D((70, "o.o.o. o.o.o.")), "R..... 5.....", "1.2.3. 4.3.2.", "X-----------"),
               V(D((70, "x.o.x. o.x.o."), (36, "o..... ......"), (37, "...... o.....")), "R..... 5..R..", "1.2.3.4.3.2.", "X-----X-----")),
            SoftFill(), End12("R-----------", "X-----------", "X-----------"));
    }

    /// <summary>
    /// This is the only style whose middle level already uses the last string "X-----X-----", so
    /// the top two levels share it. Key 40 keeps the pulse, moving from o marks, to x marks, to
    /// "x.x.xx" per group.
    /// </summary>
    static Style Adventure68()
    {
        var ost = D((40, "o.o.o. o.o.o."), (36, "x..... x....."));
        var pursuit = D((40, "x.x.x. x.x.x."), (36, "x..... x....."), (50, "...... ..x..."));
        var charge = D((40, "x.x.xx x.x.xx"), (36, "x..x.. x..x.."), (45, "..x... ..x..."), (49, "X..... X....."));
        return Make("cinematic-adventure-68", "Cinematic", "Adventure 6/8", "Galloping adventure score: pizzicato ostinato, rolling snare and brassy pad swells.",
            110, 33, 45, 61,
            E(V(ost, "R..... 5.....", "o.o.o. o.o.o.", "X-----------"),
               V(pursuit, "R..R.. 5..5..", "x.x.x. x.x.x.", "X-----X-----"),
               V(charge, "R.R.R. 5.R.5.", "X.x.xx X.x.xx", "X-----X-----")),
            RockFill(), End12("R-----------", "X-----------", "X-----------"));
    }
}
