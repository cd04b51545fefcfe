/*
 * Learns a user style from an arranged song, then registers or saves it and arranges with it again
 * to check what carries over. Each test instance makes a temporary folder and publishes it through
 * the DORRATRA_STYLES environment variable in the constructor, so saved styles land there and are
 * deleted on Dispose.
 */
using DorraTra.Core.Arrangement;
using DorraTra.Core.Import;
using DorraTra.Core.Model;

namespace DorraTra.Core.Tests;

public sealed class StyleLearningTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("dorratra-styles").FullName;

    public StyleLearningTests() => Environment.SetEnvironmentVariable("DORRATRA_STYLES", _dir);

    public void Dispose() => Directory.Delete(_dir, true);

    private static readonly Part[] All = [Part.Drums, Part.Bass, Part.Keys, Part.Pad];

    /// <summary>
    /// Reduces drum notes to (note, step within the bar) pairs. Adding 60 ticks and dividing by 120
    /// rounds to the nearest 120-tick step: tick 1000 in a 1920-tick bar gives 1060 / 120 = step 8.
    /// The set ignores which bar a hit falls in and drops repeats.
    /// </summary>
    private static HashSet<(int Note, long Step)> DrumSteps(ArrangementResult result) =>
        [.. result.Notes.Where(n => n.Part == Part.Drums).Select(n => (n.Note, (n.StartTick + 60) % result.BarTicks / 120))];

    [Fact]
    public void A_style_learned_from_a_song_plays_its_drums_back_on_the_same_steps()
    {
        var song = ArrangerTests.SongOf("4/4", "funk-slap", new Section { Chords = "| C | Am | F | G |", Repeats = 2 });
        song.Swing = 0.5;
        song.Tempo = 92;
        var arrangement = ArrangerTests.Arrange(song);

        var style = StyleLearner.Learn(song, arrangement, UserStyles.NewId("Slap copy"), "Slap copy", All);

        // The learned style takes the song's meter, tempo and swing and files itself under the
        // user genre. No energy level may have an all-rest bass line.
        Assert.Equal(("4/4", 92, 0.5, UserStyles.Genre), (style.TimeSignature, style.DefaultTempo, style.Swing, style.Genre));
        Assert.All(style.Energy.Values, v => Assert.NotEmpty(v.Bass.Trim('.')));
        UserStyles.Register(style);
        var again = ArrangerTests.SongOf("4/4", style.Id, new Section { Chords = "| C | Am | F | G |", Repeats = 2 });
        // Only drum steps are compared, so velocities, timing within a step and the pitched parts
        // may differ.
        Assert.Equal(DrumSteps(arrangement), DrumSteps(ArrangerTests.Arrange(again)));
    }

    [Fact]
    public void A_style_learned_from_imported_clips_takes_the_clips_groove()
    {
        var song = SongImporter.Build(MidiReader.Read(MidiTests.MakeSong(_dir)), "pop", "Imported").Song;

        var style = StyleLearner.Learn(song, ArrangerTests.Arrange(song), "user-imported", "Imported", All);

        // Energy level 2 is read back from the imported clips. Each drum pattern has one character
        // per step, sixteen to a 4/4 bar.
        var normal = style.Energy[2];
        Assert.Equal("x.......x.......", normal.Drums[36]);
        Assert.Equal("....x.......x...", normal.Drums[38]);
        Assert.Equal("x.x.x.x.x.x.x.x.", normal.Drums[42]);
        Assert.Equal("R-------5-------", normal.Bass);
        Assert.Equal(33, style.BassProgram);
    }

    [Fact]
    public void Saved_styles_are_listed_found_and_arranged_and_keep_their_id_on_replace()
    {
        var song = ArrangerTests.SongOf("3/4", BuiltInStyles.DefaultFor("3/4").Id, new Section { Chords = "| C | G7 |" });
        var style = StyleLearner.Learn(song, ArrangerTests.Arrange(song), UserStyles.NewId("Waltz"), "Waltz", All);
        // A file that is not valid JSON sits beside the saved style, and UserStyles.All must skip
        // it, leaving a single entry.
        File.WriteAllText(Path.Combine(_dir, "broken.mds"), "{ not json");

        UserStyles.Save(style);
        // Saving again under the same id replaces the stored style, so only the tempo change
        // shows.
        UserStyles.Save(style with { DefaultTempo = 150 });

        var saved = Assert.Single(UserStyles.All);
        Assert.Equal((style.Id, 150, "3/4"), (saved.Id, saved.DefaultTempo, saved.TimeSignature));
        Assert.Equal(style.Energy[2].Drums, saved.Energy[2].Drums);
        Assert.Equal(style.Id, BuiltInStyles.Get(style.Id).Id);
        // NewId still yields a fresh id once a style with that name exists.
        Assert.NotEqual(style.Id, UserStyles.NewId("Waltz"));
        var played = ArrangerTests.Arrange(ArrangerTests.SongOf("3/4", style.Id, new Section { Chords = "| F | C |" }));
        Assert.Contains(played.Programs, p => p.Part == Part.Keys && p.Program == saved.KeysProgram);
        // A 3/4 bar is 12 steps of 120 ticks.
        Assert.Equal(12 * 120, played.BarTicks);
    }

    [Fact]
    public void A_saved_style_is_offered_in_My_styles_of_its_own_time_only()
    {
        var song = ArrangerTests.SongOf("3/4", BuiltInStyles.DefaultFor("3/4").Id, new Section { Chords = "| C | G7 |" });
        var style = StyleLearner.Learn(song, ArrangerTests.Arrange(song), UserStyles.NewId("Waltz"), "Waltz", All);
        Assert.DoesNotContain(UserStyles.Genre, BuiltInStyles.Genres("3/4"));

        UserStyles.Save(style);

        // The user genre appears, last in the list, only for a meter that a saved style has.
        Assert.Equal(UserStyles.Genre, BuiltInStyles.Genres("3/4")[^1]);
        Assert.Equal(style.Id, Assert.Single(BuiltInStyles.InGenre(UserStyles.Genre, "3/4")).Id);
        Assert.DoesNotContain(UserStyles.Genre, BuiltInStyles.Genres("4/4"));
        Assert.Empty(BuiltInStyles.InGenre(UserStyles.Genre, "4/4"));
    }

    [Fact]
    public void Learning_from_a_song_that_plays_nothing_says_so()
    {
        var song = ArrangerTests.SongOf("4/4", "pop", new Section { Chords = "| C |" });
        // With all four parts switched off, the learner refuses with an InvalidOperationException.
        song.PartDrums = song.PartBass = song.PartKeys = song.PartPad = false;

        var error = Assert.Throws<InvalidOperationException>(() => StyleLearner.Learn(song, ArrangerTests.Arrange(song), "x", "x", All));
        Assert.Contains("nothing playing", error.Message);
    }
}
