/*
 * Edits a list of 2D points on a shared document by attaching mouse handlers to its canvas, one
 * set of handlers per edit mode. LoadPoints fills the document's point buffer from a text file of
 * "x,y" lines. ApplyMode first detaches every handler and then attaches those for the chosen mode,
 * so only one mode responds to the mouse. Handlers share SelectedIndex across mouse-down, move and
 * up, change PointsBuffer in place, and record finished edits through Recorder.SaveState.
 * ActiveDocument must be set before any method here runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

internal sealed partial class PolylineEditor
{
    /// <summary>
    /// Every static member reads and writes the points, canvas and cursor through this document.
    /// </summary>
    public static MainForm ActiveDocument;

    /// <summary>
    /// Index into PointsBuffer of the point being dragged or deleted, or -1 for none. Mouse-down
    /// sets it, and the move and up handlers read it.
    /// </summary>
    public static int SelectedIndex;

    /// <summary>
    /// Distinct copy of the points, taken on left mouse-down in the move and insert modes. The
    /// insert mouse-up handler checks only whether it is non-empty.
    /// </summary>
    private static List<PointF> pointsSnapshot = new List<PointF>();

    private static List<PointF> spareSnapshot = new List<PointF>();
    public static void LoadPoints(string path)
    {
        try
        {
            // The buffer is replaced before reading starts, so a failure partway through leaves
            // the points read so far.
            ActiveDocument.PointsBuffer = new List<PointF>();
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(path))
            {
                while (streamReader.Peek() >= 0)
                {
                    // A line such as "3.5,-2" gives the point (3.5, -2). A blank line or one with
                    // three values gives a field count other than two and is skipped.
                    string[] fields = streamReader.ReadLine().Split(new char[1]
                    {
                        ','
                    });
                    if (fields.Length == 2)
                    {
                        // The values are read with a decimal point whatever the culture; a decimal
                        // comma in the file splits a value into extra fields and the line is dropped.
                        ActiveDocument.PointsBuffer.Add(new PointF(Convert.ToSingle(fields[0], CultureInfo.InvariantCulture), Convert.ToSingle(fields[1], CultureInfo.InvariantCulture)));
                    }
                }
            }
        }
        catch (Exception)
        {
            MessageBox.Show(Messages.LoadError, Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
    }

    /// <summary>
    /// Detaching first matters because += on an already attached handler adds it again, and it
    /// would then fire twice per event.
    /// </summary>
    public static void ApplyMode(EditMode mode)
    {
        DetachHandlers();
        switch (mode)
        {
            case EditMode.Draw:
                PolygonOverlay2.EnableWithVertices(false, true);
                // Draw starts with empty selection points, while Append keeps them. Both modes add
                // clicks to the end of the existing buffer.
                ActiveDocument.SelectionPoints = new List<PointF>();
                ActiveDocument.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.None;
                ActiveDocument.Canvas.MouseDown += OnAddPointMouseDown;
                ActiveDocument.Canvas.MouseMove += OnCanvasMouseMove;
                break;
            case EditMode.Append:
                PolygonOverlay2.EnableWithVertices(false, true);
                ActiveDocument.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.None;
                ActiveDocument.Canvas.MouseDown += OnAddPointMouseDown;
                ActiveDocument.Canvas.MouseMove += OnCanvasMouseMove;
                break;
            case EditMode.Move:
                PolygonOverlay2.EnableWithVertices(true, false);
                ActiveDocument.Canvas.MouseDown += OnMoveMouseDown;
                ActiveDocument.Canvas.MouseMove += OnMoveMouseMove;
                ActiveDocument.Canvas.MouseUp += OnMoveMouseUp;
                break;
            case EditMode.Insert:
                PolygonOverlay2.EnableWithVertices(true, false);
                ActiveDocument.Canvas.MouseDown += OnInsertMouseDown;
                ActiveDocument.Canvas.MouseMove += OnInsertMouseMove;
                ActiveDocument.Canvas.MouseUp += OnInsertMouseUp;
                break;
            case EditMode.Delete:
                PolygonOverlay2.EnableWithVertices(true, false);
                ActiveDocument.Canvas.MouseDown += OnDeleteMouseDown;
                break;
        }
    }

    /// <summary>
    /// Removing a delegate that is not subscribed does nothing, so this runs the same whatever mode
    /// was active.
    /// </summary>
    public static void DetachHandlers()
    {
        PolygonOverlay2.ShowPreview = false;
        ActiveDocument.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.None;
        ActiveDocument.Canvas.MouseDown -= OnAddPointMouseDown;
        ActiveDocument.Canvas.MouseMove -= OnCanvasMouseMove;
        ActiveDocument.Canvas.MouseDown -= OnMoveMouseDown;
        ActiveDocument.Canvas.MouseMove -= OnMoveMouseMove;
        ActiveDocument.Canvas.MouseUp -= OnMoveMouseUp;
        ActiveDocument.Canvas.MouseDown -= OnInsertMouseDown;
        ActiveDocument.Canvas.MouseMove -= OnInsertMouseMove;
        ActiveDocument.Canvas.MouseUp -= OnInsertMouseUp;
        ActiveDocument.Canvas.MouseDown -= OnDeleteMouseDown;
    }

    private static void OnAddPointMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // Each left click appends the cursor's world position and records one undo state.
            ActiveDocument.PointsBuffer.Add(ActiveDocument.CursorWorldPoint);
            Recorder.SaveState();
        }
    }

    private static void OnCanvasMouseMove(object sender, MouseEventArgs e)
    {
        // No point changes on move; the canvas is only repainted.
        ActiveDocument.Canvas.Invalidate();
    }

    private static void OnMoveMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // Finding no point gives -1, and the move handler then ignores dragging.
            SelectedIndex = FindPointAtCursor();
            pointsSnapshot = ActiveDocument.PointsBuffer.Distinct().ToList();
        }
        else if (e.Button == MouseButtons.Right)
        {
            SelectedIndex = FindPointAtCursor();
            if (SelectedIndex != -1)
            {
                // A right click on a point opens a modal dialog for that index.
                PointEditDialog2 dialog = new PointEditDialog2(ActiveDocument, SelectedIndex);
                dialog.ShowDialog(ActiveDocument);
            }
        }
    }

    private static void OnMoveMouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && SelectedIndex != -1)
        {
            // While the left button is held, the selected point follows the cursor on every move.
            ActiveDocument.PointsBuffer[SelectedIndex] = ActiveDocument.CursorWorldPoint;
        }
    }

    private static void OnMoveMouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // A state is saved on every left release, even when no point was grabbed.
            Recorder.SaveState();
        }
    }

    private static void OnInsertMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            pointsSnapshot = ActiveDocument.PointsBuffer.Distinct().ToList();
            SelectedIndex = -1;
            // The hit band for a segment is as wide as the margin box used for vertex picking.
            float handleWidth = GeometryHelper.ToSize(DrawingDefaults.DefaultMargin).Width / 1f;
            for (int i = 0; i < ActiveDocument.PointsBuffer.Count - 1; i++)
            {
                PointF pointF = ActiveDocument.PointsBuffer[i];
                float x = pointF.X;
                pointF = ActiveDocument.PointsBuffer[i];
                float y = pointF.Y;
                pointF = ActiveDocument.PointsBuffer[i + 1];
                float x2 = pointF.X;
                pointF = ActiveDocument.PointsBuffer[i + 1];
                float y2 = pointF.Y;
                // The offset is half the width, perpendicular to the segment. For (0,0) to (10,0)
                // the angle is 0, so offsetX is 0 and offsetY is w/2, which gives a band from y =
                // -w/2 to y = +w/2.
                float angle = (float)Math.Atan2(y2 - y, x2 - x);
                float offsetX = handleWidth / 2f * (float)Math.Sin(angle);
                float offsetY = handleWidth / 2f * (float)Math.Cos(angle);
                // The six vertices trace the band's four corners, with the third corner repeated
                // and the first repeated to close it.
                PointF[] path = new PointF[6]
                {
                    new PointF(x + offsetX, y - offsetY),
                    new PointF(x2 + offsetX, y2 - offsetY),
                    new PointF(x2 - offsetX, y2 + offsetY),
                    new PointF(x2 - offsetX, y2 + offsetY),
                    new PointF(x - offsetX, y + offsetY),
                    new PointF(x + offsetX, y - offsetY)
                };
                if (Geometry.IsInPolygon(ActiveDocument.CursorWorldPoint, path))
                {
                    // The first segment hit wins. The new point goes between i and i+1 and stays
                    // selected, so the drag that follows moves it.
                    ActiveDocument.PointsBuffer.Insert(SelectedIndex = i + 1, ActiveDocument.CursorWorldPoint);
                    break;
                }
                // Reset on each missed segment, so SelectedIndex stays -1 unless a later segment
                // is hit.
                SelectedIndex = -1;
            }
        }
        // The canvas is repainted after any button press, whether or not a point was inserted.
        ActiveDocument.Canvas.Invalidate();
    }

    private static void OnInsertMouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && SelectedIndex != -1)
        {
            ActiveDocument.PointsBuffer[SelectedIndex] = ActiveDocument.CursorWorldPoint;
        }
    }

    private static void OnInsertMouseUp(object sender, MouseEventArgs e)
    {
        // Undo state is saved only when a point was inserted during this press.
        if (e.Button == MouseButtons.Left && SelectedIndex != -1 && pointsSnapshot.Count > 0)
        {
            Recorder.SaveState();
        }
    }

    private static void OnDeleteMouseDown(object sender, MouseEventArgs e)
    {
        // The first point whose margin box contains the cursor is removed, and one undo state is
        // recorded.
        if (e.Button == MouseButtons.Left && (SelectedIndex = FindPointAtCursor()) != -1)
        {
            ActiveDocument.PointsBuffer.RemoveAt(SelectedIndex);
            Recorder.SaveState();
        }
    }

    /// <summary>
    /// Scans the points in order and tests the cursor against a margin-sized box placed by
    /// GetCorner around each point. It returns the first hit's index, or -1.
    /// </summary>
    private static int FindPointAtCursor()
    {
        int result = -1;
        foreach (PointF point in ActiveDocument.PointsBuffer)
        {
            if (Geometry.Contains(ActiveDocument.CursorWorldPoint, new RectangleF(GeometryHelper.GetCorner(point, DrawingDefaults.DefaultMargin), GeometryHelper.ToSize(DrawingDefaults.DefaultMargin))))
            {
                // IndexOf returns the first equal point, so if two points share the same
                // coordinates, the lower index is returned.
                result = ActiveDocument.PointsBuffer.IndexOf(point);
                break;
            }
            result = -1;
        }
        return result;
    }
}
