/*
 * Builds the built-in catalogue of eight accompaniment styles as Style objects, each made entirely
 * from literal values. Styles() is the only public entry point: it calls one private factory per
 * style and returns the results in a fixed order. Every factory sets the same Style members and
 * builds its Energy, Fills and Ending values from StyleKit calls. Those calls are fed with pairs
 * of numbers and step-pattern strings. No state is shared between the factories, and each factory
 * uses new(), so every call to Styles() constructs a fresh set of objects.
 */
namespace DorraTra.Core.Arrangement.Styles;

/// <summary>
/// The class is static and internal, so the catalogue can be reached only from inside this assembly
/// and there is nothing to instantiate; all its data lives in the method bodies rather than in
/// fields.
/// </summary>
internal static class ClassicStyles
{
    /// <summary>
    /// The collection expression targets IEnumerable&lt;Style&gt;, so all eight factories run as
    /// soon as Styles() is called, not lazily during enumeration. The listed order is the order
    /// callers see. The factories are private, so a new style is reachable only once its factory is
    /// added to this list.
    /// </summary>
    public static IEnumerable<Style> Styles() =>
    [
        Pop(), Rock(), Ballad(), Funk(), Bossa(), Swing(), Country(), Reggae(),
    ];

    /// <summary>
    /// Shows the shape every factory here repeats. Energy takes three StyleKit.V calls, each given
    /// a StyleKit.D list of (number, pattern) pairs followed by three strings. Fills takes three
    /// StyleKit.D lists, and Ending takes three strings. D patterns and the first two V strings are
    /// sixteen step characters in four space-separated groups of four. The last V string and the
    /// End strings are sixteen characters with no spaces. Pop passes a non-empty last string to all
    /// three V calls.
    /// </summary>
    private static Style Pop() => new()
    {
        Id = "pop", Genre = "Pop", Name = "Classic Pop",
        Description = "Straight eighth-note pop with piano.",
        DefaultTempo = 100, Swing = 0.0,
        BassProgram = 33, KeysProgram = 0, PadProgram = 89,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... x... ...."), (42, "x.x. x.x. x.x. x.x."), (37, ".... x... .... x...")), "R--- ---- R--- ----", "x--- ---- x--- ----", "o---------------"),
            StyleKit.V(StyleKit.D((36, "x... ..x. x... ..x."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")), "R--. R-.. R--. 5-A.", "x--. x-x. --x. x---", "o---------------"),
            StyleKit.V(StyleKit.D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... x... .... x..o"), (42, "x.x. x.x. x.x. x.xx"), (46, ".... .... .... ..x.")), "R-.R R-.. R-.R 5-A.", "x-xx -x-x x-xx -x-x", "X---------------")),
        Fills = StyleKit.F(
            StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.x."), (42, "x.x. x.x. x.x. ....")),
            StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... .... x..."), (50, ".... .... .... .x.."), (47, ".... .... .... ..x."), (45, ".... .... .... ...x")),
            StyleKit.D((36, "x... ..x. x.x. ...."), (40, ".... x... x.x. ...."), (50, ".... .... .... x.x."), (45, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------"),
    };

    /// <summary>
    /// Follows the same shape as Pop but with a default tempo of 120. Only the third V call gets a
    /// non-empty last string, and End's third argument is empty, so empty strings appear in both
    /// positions. The third Energy level lists 46 where the first two levels list 42 with the same
    /// eighth-step pattern.
    /// </summary>
    private static Style Rock() => new()
    {
        Id = "rock", Genre = "Rock", Name = "Classic Rock",
        Description = "Driving rock with overdriven guitar and pick bass.",
        DefaultTempo = 120, Swing = 0.0,
        BassProgram = 34, KeysProgram = 29, PadProgram = 50,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")), "R--- ---- R--- ----", "x--- ---- x--- ----", ""),
            StyleKit.V(StyleKit.D((36, "x... ..x. x.x. ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")), "R.R. R.R. R.R. R.R.", "x-x- x-x- x-x- x-x-", ""),
            StyleKit.V(StyleKit.D((49, "X... .... .... ...."), (36, "x... ..x. x.x. ..x."), (40, ".... X... .... X..."), (46, "x.x. x.x. x.x. x.x.")), "R-RR R-RR R-RR R-A.", "x-xx x-xx x-xx x-x-", "o---------------")),
        Fills = StyleKit.F(
            StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.x."), (42, "x.x. x.x. x.x. ....")),
            StyleKit.D((36, "x... ..x. x... ...."), (40, ".... x... x.x. x.x."), (50, ".... .... .... .x.."), (45, ".... .... .... ...x")),
            StyleKit.D((36, "x... ..x. x... x..."), (40, ".... x... xxxx ...."), (50, ".... .... .... x..."), (47, ".... .... .... .x.."), (45, ".... .... .... ..xx"))),
        Ending = StyleKit.End("R---------------", "X---------------", ""),
    };

    /// <summary>
    /// This style has the slowest default tempo in the catalogue, 68. The third string of each V
    /// call is written with the digits 1 to 4, plus t and b in the top level, where most other
    /// styles use x. The first Energy level and the first fill each list a single (number, pattern)
    /// pair, the shortest D lists in the file.
    /// </summary>
    private static Style Ballad() => new()
    {
        Id = "ballad", Genre = "Ballad", Name = "Classic Ballad",
        Description = "Slow piano ballad with arpeggiated keys and swelling pads.",
        DefaultTempo = 68, Swing = 0.0,
        BassProgram = 33, KeysProgram = 0, PadProgram = 89,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((42, "o... o... o... o...")), "R--- ---- ---- ----", "1-2- 3--- 4-3- 2---", "o---------------"),
            StyleKit.V(StyleKit.D((36, "x... .... ..x. ...."), (37, ".... .... x... ...."), (42, "o.o. o.o. o.o. o.o.")), "R--- ---- 5--- ----", "1-23 4-32 1-23 4-32", "x---------------"),
            StyleKit.V(StyleKit.D((49, "X... .... .... ...."), (36, "x... .... ..x. ...."), (40, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")), "R--- ---- 5--- --A.", "1-23 4-32 1-23 4t-b", "X---------------")),
        Fills = StyleKit.F(
            StyleKit.D((42, "o... o... o... ....")),
            StyleKit.D((36, "x... .... ..x. ...."), (37, ".... .... x... ...."), (45, ".... .... .... x..."), (47, ".... .... .... ..x."), (50, ".... .... .... ...x")),
            StyleKit.D((36, "x... .... ..x. ...."), (40, ".... .... x... x.x."), (45, ".... .... .... ...x"), (47, ".... .... .... .x.."))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------"),
    };

    /// <summary>
    /// Funk passes an empty last string to all three V calls and to End, unlike Pop. Its rows are
    /// the densest in the file. A single row can mix several non-dot characters; for example,
    /// number 40 at the third level is "o..o x..o .o.. X.oo", which combines x, X and o.
    /// </summary>
    private static Style Funk() => new()
    {
        Id = "funk", Genre = "Funk", Name = "Classic Funk",
        Description = "Sixteenth-note funk with clavinet and slap-style bass.",
        DefaultTempo = 98, Swing = 0.0,
        BassProgram = 36, KeysProgram = 7, PadProgram = 89,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")), "R... ..R. .... ..5.", "x... ..x. .... ..x.", ""),
            StyleKit.V(StyleKit.D((36, "x..x ..x. .x.. x..."), (40, "o... x..o .o.. x..o"), (42, "xoxo xoxo xoxo xoxo")), "R..R ..R. .R.A 5.R.", "x..x ..x. .x.x ..x.", ""),
            StyleKit.V(StyleKit.D((49, "X... .... .... ...."), (36, "x..x ..x. .x.. x..x"), (40, "o..o x..o .o.. X.oo"), (42, "xxox xxox xxox xxox"), (46, ".... .... .... ..x.")), "R.RR ..R. .R.R .5.A", "x.xx .xx. xx.x .x.x", "")),
        Fills = StyleKit.F(
            StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.xx"), (42, "x.x. x.x. x.x. ....")),
            StyleKit.D((36, "x..x ..x. .x.. ...."), (40, "o... x..o .o.. xoxo"), (50, ".... .... .... ..x."), (45, ".... .... .... ...x")),
            StyleKit.D((36, "x..x ..x. .x.. ...."), (40, "o... x..o .oxx xxxx"), (50, ".... .... .... x.x."), (47, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "X---------------", ""),
    };

    /// <summary>
    /// Besides 36 and 37, this style lists 70 in every Energy level and every fill. It adds 44 only
    /// at the second and third levels, so editing one of these rows usually means checking the
    /// matching rows in the other lists. Swing stays 0.0 even though the default tempo of 128 is
    /// the second highest here.
    /// </summary>
    private static Style Bossa() => new()
    {
        Id = "bossa", Genre = "Bossa Nova", Name = "Classic Bossa Nova",
        Description = "Gentle bossa nova with nylon guitar, side stick clave and shaker.",
        DefaultTempo = 128, Swing = 0.0,
        BassProgram = 33, KeysProgram = 24, PadProgram = 89,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... x... ...."), (37, "x..x ..x. ..x. x..."), (70, "o.o. o.o. o.o. o.o.")), "R--- ---- R--- ----", "x--- ---- --x- ----", ""),
            StyleKit.V(StyleKit.D((36, "x... ..x. x... ..x."), (37, "x..x ..x. ..x. x..."), (70, "xoxo xoxo xoxo xoxo"), (44, ".... x... .... x...")), "R--- --5- R--- --5-", "x..x ..x. ..x. x...", ""),
            StyleKit.V(StyleKit.D((36, "x..x ..x. x..x ..x."), (37, "x..x ..x. ..x. x..."), (70, "xxox xxox xxox xxox"), (44, ".... x... .... x...")), "R--- --5- R--- 5-A-", "x..x .xx. ..x. x.x.", "o---------------")),
        Fills = StyleKit.F(
            StyleKit.D((36, "x... .... x... ...."), (37, "x..x ..x. ..x. ...."), (70, "o.o. o.o. o.o. o.o.")),
            StyleKit.D((36, "x... ..x. x... ...."), (37, "x..x ..x. ..x. ...."), (70, "xoxo xoxo xoxo xoxo"), (45, ".... .... .... x.x."), (50, ".... .... .... ...x")),
            StyleKit.D((36, "x..x ..x. x..x ...."), (37, "x..x ..x. .... ...."), (70, "xxox xxox xxox xxox"), (45, ".... .... x.x. x.x."), (47, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "X---------------", "X---------------"),
    };

    /// <summary>
    /// The method's name matches the Style member set inside the initializer. C# binds the names on
    /// the left of an object initializer to members of the created type, so Swing = 0.66 assigns
    /// the member and does not refer to this method. This is the only style with a non-zero Swing
    /// value and has the highest default tempo, 140. Every one of its D lists includes 51, a number
    /// no other factory uses.
    /// </summary>
    private static Style Swing() => new()
    {
        Id = "swing", Genre = "Jazz", Name = "Medium Swing",
        Description = "Medium swing with ride cymbal, walking bass and Charleston comping.",
        DefaultTempo = 140, Swing = 0.66,
        BassProgram = 32, KeysProgram = 0, PadProgram = 89,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((51, "x... x.x. x... x.x."), (44, ".... x... .... x..."), (36, "o... .... .... ....")), "R--- 5--- R--- A---", "x--- ---- ---- ----", ""),
            StyleKit.V(StyleKit.D((51, "x... x.x. x... x.x."), (44, ".... x... .... x..."), (36, "o... o... o... o..."), (40, ".... .... ..o. ....")), "R--- 3--- 5--- A---", "x--- --x- ---- ----", ""),
            StyleKit.V(StyleKit.D((51, "x... x.x. x... x.x."), (44, ".... x... .... x..."), (36, "o... o... o... o..."), (40, ".... ..o. ..o. .o..")), "R--- 3--- 5--- 7-A-", "x--- --x- ---. ..x.", "")),
        Fills = StyleKit.F(
            StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, ".... .... .... ..o.")),
            StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, ".... .... ..o. x.x."), (50, ".... .... .... ...x")),
            StyleKit.D((51, "x... x.x. x... ...."), (44, ".... x... .... x..."), (40, "o... ..o. ..x. x.x."), (47, ".... .... .... .x.."), (45, ".... .... .... ...x"))),
        Ending = StyleKit.End("R---------------", "X---------------", ""),
    };

    /// <summary>
    /// The second and third Energy levels write their third string as an alternation of b and t,
    /// and the third level ends that string with x. The second fill lists only two pairs. The third
    /// fill's 40 row repeats the first half of the third Energy level's 40 row, "o.oo X.oo", before
    /// switching to solid x steps.
    /// </summary>
    private static Style Country() => new()
    {
        Id = "country", Genre = "Country", Name = "Classic Country",
        Description = "Two-step / train beat with alternating bass and steel guitar.",
        DefaultTempo = 112, Swing = 0.0,
        BassProgram = 33, KeysProgram = 25, PadProgram = 50,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((36, "x... .... x... ...."), (37, ".... x... .... x..."), (42, "o.o. o.o. o.o. o.o.")), "R--- ---- R--- ----", "x--- ---- ---- ----", ""),
            StyleKit.V(StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x..."), (42, "x.x. x.x. x.x. x.x.")), "R--- 5--- R--- 5---", "b--- t--- b--- t---", ""),
            StyleKit.V(StyleKit.D((36, "x... .... x... ...."), (40, "o.oo X.oo o.oo X.oo"), (42, "x.x. x.x. x.x. x.x."), (49, "X... .... .... ....")), "R--- 5--- R--- 5-A-", "b-t- b-t- b-t- b-tx", "o---------------")),
        Fills = StyleKit.F(
            StyleKit.D((36, "x... .... x... ...."), (40, ".... x... .... x.x."), (42, "o.o. o.o. o.o. ....")),
            StyleKit.D((36, "x... .... x... ...."), (40, ".... x... xxxx xxxx")),
            StyleKit.D((36, "x... .... x... x..."), (40, "o.oo X.oo xxxx xxxx"), (50, ".... .... .... ...x"))),
        Ending = StyleKit.End("R---------------", "X---------------", ""),
    };

    /// <summary>
    /// Every D list here leaves the first half of the 36 row empty and places its only hit on step
    /// 9 of 16. The third string of each V call starts its first hit on step 3, whereas the
    /// bass-position string starts on step 1. Only the third Energy level adds a 70 row and passes
    /// a non-empty last string, and End's third argument is empty.
    /// </summary>
    private static Style Reggae() => new()
    {
        Id = "reggae", Genre = "Reggae", Name = "Classic Reggae",
        Description = "One-drop groove with offbeat organ skank and syncopated bass.",
        DefaultTempo = 78, Swing = 0.0,
        BassProgram = 33, KeysProgram = 16, PadProgram = 89,
        Energy = StyleKit.E(
            StyleKit.V(StyleKit.D((36, ".... .... x... ...."), (37, ".... .... x... ...."), (42, "x... x... x... x...")), "R--- ---- ..5- ----", "..x. .... ..x. ....", ""),
            StyleKit.V(StyleKit.D((36, ".... .... x... ...."), (37, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x.")), "R--. --R- ..5- ..R-", "..x. ..x. ..x. ..x.", ""),
            StyleKit.V(StyleKit.D((36, ".... .... x... ...."), (37, ".... .... x... ...."), (42, "x.x. x.x. x.x. x.x."), (70, "xoxo xoxo xoxo xoxo")), "R--. R-.R ..5- 5-R-", "..x. ..X. ..x. ..X.", "o---------------")),
        Fills = StyleKit.F(
            StyleKit.D((36, ".... .... x... ...."), (37, ".... .... x... x..."), (42, "x... x... x... ....")),
            StyleKit.D((36, ".... .... x... ...."), (40, ".... .... .... x.xx"), (42, "x.x. x.x. x.x. ....")),
            StyleKit.D((36, ".... .... x... ...."), (40, ".... .... .... xxxx"), (50, ".... .... .... x.x."), (45, ".... .... .... .x.x"))),
        Ending = StyleKit.End("R---------------", "X---------------", ""),
    };
}
