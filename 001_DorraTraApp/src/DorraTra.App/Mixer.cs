using System.Windows;
using System.Windows.Controls;
using DorraTra.Core.Arrangement;
using DorraTra.Core.Midi;
using DorraTra.Core.Model;

namespace DorraTra.App;

/// <summary>
/// Narrow view of the window the mixer drives.
/// </summary>
public interface IMixerHost
{
    ArrangementResult? Arrangement { get; }
    Player Player { get; }
    long CursorTick { get; }
    void TogglePlay();
    void Seek(long tick);
    /// <summary>A Mix value changed.</summary>
    void MixChanged();
    /// <summary>A block boundary at a bar was dragged.</summary>
    void MoveBoundary(int bar, int delta);
    /// <summary>The context menu for a structure lane's cell.</summary>
    ContextMenu StructureMenu(int bar);
    /// <summary>Lane-panel state for a part.</summary>
    (bool HasStates, bool ViewingState, string Summary, string Candidates)
        LaneState(Part part);
    /// <summary>Toggle a source for a part.</summary>
    void ToggleSource(Part part);
    /// <summary>Re-pick the source a lane uses.</summary>
    void TryAnother(Part part);
    /// <summary>The pattern popup for a part, or null when there is none.</summary>
    ContextMenu? PatternMenu(Part part);
    /// <summary>The sound chosen for a part, or null when none is.</summary>
    int? ChosenInstrument(Part part);
    /// <summary>Save (or clear, with null) the sound for a part.</summary>
    void SetInstrument(Part part, int? program);
}
