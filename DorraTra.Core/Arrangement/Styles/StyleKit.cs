/*
 * Shorthand builders for style data: D maps notes to drum patterns, V bundles drums, bass, keys
 * and pad into a StyleVariation, E and F key three entries as 1 to 3, and End12 and End build
 * endings.
 */
using System.Collections.Generic;

namespace DorraTra.Core.Arrangement.Styles;

internal static class StyleKit
{
    public static Dictionary<int, string> D(params (int note, string pattern)[] p)
    {
        var d = new Dictionary<int, string>();
        // A repeated note overwrites its earlier entry, so the last pair wins.
        foreach (var (note, pattern) in p) d[note] = pattern;
        return d;
    }

    public static StyleVariation V(Dictionary<int, string> drums, string bass, string keys, string pad = "")
        => new() { Drums = drums, Bass = bass, Keys = keys, Pad = pad };

    public static Dictionary<int, StyleVariation> E(StyleVariation e1, StyleVariation e2, StyleVariation e3)
        => new() { [1] = e1, [2] = e2, [3] = e3 };

    public static Dictionary<int, Dictionary<int, string>> F(Dictionary<int, string> f1, Dictionary<int, string> f2, Dictionary<int, string> f3)
        => new() { [1] = f1, [2] = f2, [3] = f3 };

    /// <summary>
    /// Every default pattern here is twelve steps long and marks only the first step; End uses
    /// sixteen.
    /// </summary>
    public static StyleVariation End12(string bass = "R-----------", string keys = "X-----------", string pad = "X-----------")
        => V(D((49, "X..........."), (36, "X...........")), bass, keys, pad);

    public static StyleVariation End(string bass = "R---------------", string keys = "X---------------", string pad = "X---------------")
        => V(D((49, "X..............."), (36, "X...............")), bass, keys, pad);
}
