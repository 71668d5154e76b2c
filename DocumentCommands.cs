using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Undo, redo and reload of the mark tools' cell states: each saved state holds every cell's
/// IsLocked flag in cell order. Start drops the states of an earlier edit and records
/// the current cells; Reload goes back to that first state.
/// </summary>
internal sealed class DocumentCommands
{
    public static MainForm Host;

    private static List<bool[][]> states = new List<bool[][]>();

    private static int currentIndex = -1;

    public DocumentCommands()
    {
        states = new List<bool[][]>();
        currentIndex = -1;
    }

    public static void Start()
    {
        states = new List<bool[][]>();
        currentIndex = -1;
        SaveState();
    }

    /// <summary>
    /// States after the current one are dropped, so a new edit after an undo ends redo.
    /// </summary>
    public static void SaveState()
    {
        states.RemoveRange(currentIndex + 1, states.Count - currentIndex - 1);
        states.Add(new bool[][] { Host.ModelData.Edges.Select(c => c.IsLocked).ToArray() });
        currentIndex = states.Count - 1;
    }

    public static void Undo()
    {
        if (currentIndex > 0)
        {
            Apply(--currentIndex);
        }
    }

    public static void Redo()
    {
        if (currentIndex < states.Count - 1)
        {
            Apply(++currentIndex);
        }
    }

    public static void Reload()
    {
        if (states.Count > 0)
        {
            Apply(0);
            states.RemoveRange(1, states.Count - 1);
            currentIndex = 0;
        }
    }

    private static void Apply(int index)
    {
        int i = 0;
        // A state saved before cells were added or removed covers only the cells it had.
        foreach (var cell in Host.ModelData.Edges.Take(states[index][0].Length))
        {
            cell.IsLocked = states[index][0][i];
            i++;
        }
        NodeMarkOverlay.SetActive(true);
        Host.Canvas.Invalidate();
    }
}
