/*
 * Keeps a linear undo and redo list of point edits in static state shared by all instances. Each
 * entry stores one point's group and index, with its position and lock state before and after the
 * edit. Push appends after dropping any undone entries, Undo restores the before values and Redo
 * reapplies the after values. After either, the mesh and marked-point coordinates are rebuilt and
 * the canvas is redrawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

public sealed class EditHistory
{
    public static MainForm document;
    /// <summary>
    /// Shared list. The parameterless constructor replaces it, so creating an instance that way
    /// clears all history.
    /// </summary>
    static List<EditHistory> entries;

    int groupIndex;
    int pointIndex;

    PointF oldPosition;
    PointF newPosition;

    bool oldState;
    bool newState;

    /// <summary>
    /// count is the number of entries and undoIndex is how many of them are applied; redoIndex is
    /// set equal to undoIndex after every operation.
    /// </summary>
    static int count;
    static int undoIndex;
    static int redoIndex;

    public EditHistory()
    {
        entries = new List<EditHistory>();
        count = 0;
        undoIndex = 0;
    }

    public EditHistory(int group, int point, PointF before, PointF after, bool stateBefore, bool stateAfter)
    {
        groupIndex = group;
        pointIndex = point;

        oldPosition = before;
        newPosition = after;

        oldState = stateBefore;
        newState = stateAfter;
    }

    public static void Push(EditHistory entry)
    {
        // Undone entries beyond undoIndex are dropped, so a new edit ends the redo chain. With 3
        // entries and undoIndex 1, entries 1 and 2 are removed and the new one lands at index 1.
        if (undoIndex < entries.Count)
        {
            entries.RemoveRange(undoIndex, entries.Count - undoIndex);
            count = undoIndex;
        }

        entries.Add(entry);
        count++;
        undoIndex++;
        redoIndex = undoIndex;
    }

    public static void Undo()
    {
        if (undoIndex > 0)
        {
            undoIndex--;
            redoIndex = undoIndex;

            var udo = entries[undoIndex];

            // A null entry still moves the index and still triggers the rebuild below.
            if (udo != null)
            {
                document.ModelData.EdgesByLayer[udo.groupIndex][udo.pointIndex].X = udo.oldPosition.X;
                document.ModelData.EdgesByLayer[udo.groupIndex][udo.pointIndex].Y = udo.oldPosition.Y;
                document.ModelData.EdgesByLayer[udo.groupIndex][udo.pointIndex].IsLocked = udo.oldState;
            }

            document.StepIndices = MeshBuilder.BuildIndexAndCoords();
            document.YValues = MeshBuilder.BuildMarkedPointCoords();
            document.Canvas.Invalidate();
        }
    }

    public static void Redo()
    {
        // Redo is possible only while entries remain past the applied ones.
        if (redoIndex < count)
        {
            var udo = entries[redoIndex];

            if (udo != null)
            {
                document.ModelData.EdgesByLayer[udo.groupIndex][udo.pointIndex].X = udo.newPosition.X;
                document.ModelData.EdgesByLayer[udo.groupIndex][udo.pointIndex].Y = udo.newPosition.Y;
                document.ModelData.EdgesByLayer[udo.groupIndex][udo.pointIndex].IsLocked = udo.newState;
            }

            document.StepIndices = MeshBuilder.BuildIndexAndCoords();
            document.YValues = MeshBuilder.BuildMarkedPointCoords();
            document.Canvas.Invalidate();

            redoIndex++;
            undoIndex = redoIndex;
        }
    }
}
