using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Undo and redo of the water-table polyline (the document's point buffer): each saved state is a
/// copy of the buffer. Start drops the states of an earlier edit and records the current buffer.
/// </summary>
internal sealed class Recorder
{
    public static MainForm Owner;

    private static List<List<PointF>> states = new List<List<PointF>>();

    private static int currentIndex = -1;

    public Recorder()
    {
    }

    public static void Start()
    {
        states = new List<List<PointF>>();
        currentIndex = -1;
        SaveState();
    }

    /// <summary>
    /// States after the current one are dropped, so a new edit after an undo ends redo.
    /// </summary>
    public static void SaveState()
    {
        states.RemoveRange(currentIndex + 1, states.Count - currentIndex - 1);
        states.Add(new List<PointF>(Owner.PointsBuffer));
        currentIndex = states.Count - 1;
    }

    public static void Undo()
    {
        if (currentIndex > 0)
        {
            currentIndex--;
            Owner.PointsBuffer = new List<PointF>(states[currentIndex]);
        }
    }

    public static void Redo()
    {
        if (currentIndex < states.Count - 1)
        {
            currentIndex++;
            Owner.PointsBuffer = new List<PointF>(states[currentIndex]);
        }
    }
}
