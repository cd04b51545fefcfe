/*
 * Defines eight roles; the first five share names with Part's first five members.
 */
namespace DorraTra.Core.Import;

public enum TrackRole
{
    Drums,
    Bass,
    Keys,
    Pad,
    Melody,
    AnalysisOnly,
    Ignore,
    Extra
}
