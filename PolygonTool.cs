/*
 * Lets the user place open lines and closed outlines on the editor canvas, either by clicking or
 * by building a rectangle or regular polygon from numeric inputs, and also imports outlines from
 * comma-separated coordinate files. All state is static and shared through the Editor form.
 * SetMode must run before any drawing: it picks the input mode, attaches the canvas mouse handlers
 * for the click modes and clears the undo history. Mouse-down collects points into
 * Editor.SelectionPoints, and mouse-up either turns two points into a line shape or stores a
 * polygon snapshot that Undo and Redo walk. Finished shapes are appended to Editor.ExtraSections,
 * and DeleteSelectedShapes removes them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed partial class PolygonTool
{
    public PolygonTool()
    {
    }

    private static List<PointF> previousPoints = new List<PointF>();
    public static MainForm Editor;
    public static int ExtraCount;
    /// <summary>
    /// When true, each point-adding click rebuilds Editor.Segments from all collected points.
    /// </summary>
    public static bool BuildPathOnInput;
    /// <summary>
    /// Read by the mouse-up handler to decide whether two points make a line or each release
    /// records a polygon snapshot.
    /// </summary>
    private static InputMode currentMode;
    /// <summary>
    /// Snapshots of the polygon points: lastStateIndex is the newest stored entry,
    /// currentStateIndex the one on screen and redoIndex the entry Redo would show next, with -1
    /// meaning nothing is stored.
    /// </summary>
    private static List<List<PointF>> undoStates;
    private static int lastStateIndex;
    private static int currentStateIndex;
    private static int redoIndex;
    public static void ImportFile(string path)
{
    try
    {
        Shape shape = new Shape();
        shape.Index = Editor.ExtraSections.Count;
        shape.Name = ResourceStringCache.GetString(123443596) + ((shape.Index + 1)).ToString();
        shape.LineColor = ChartViewModes.GrayColor;
        shape.IsVisible = true;
        using (System.IO.StreamReader reader = new System.IO.StreamReader(path))
        {
            string[] fields;
            while (reader.Peek() >= 0)
            {
                // Only lines with exactly two comma-separated fields become points, and other
                // lines are skipped. A field that fails to convert throws and ends the whole
                // import in the catch below. Convert.ToSingle parses with the current culture.
                fields = reader.ReadLine().Split(new char[] { ',' });
                if (fields.Length == 2)
                {
                    shape.Points.Add(new PointF(System.Convert.ToSingle(fields[0]), System.Convert.ToSingle(fields[1])));
                }
            }
        }
        bool closed = false;
        // An outline counts as closed when its first and last points are exactly equal. For
        // example, 0,0 / 4,0 / 4,3 / 0,0 is closed and gets an area, while an open outline keeps
        // area 0.
        if (((shape.Points.Count > 0) && (shape.Points[0] == shape.Points[(shape.Points.Count - 1)])))
        {
            closed = true;
        }
        float area = (float)(0f);
        string name = ResourceStringCache.GetString(123385453);
        if (closed)
        {
            area = Geometry.PolygonArea(shape.Points);
            name = ResourceStringCache.GetString(123443612) + ((Editor.ExtraSections.Count + 1)).ToString();
        }
        // Files with fewer than two usable lines add nothing and show no message.
        if ((shape.Points.Count >= 2))
        {
            // Only the collected points are carried over from the temporary shape; the name,
            // closed flag and area come from the checks above.
            Editor.ExtraSections.Add(new Shape(name, ResourceStringCache.GetString(123384335), shape.Points, closed, false, ChartViewModes.GrayColor, area, (float)(2f), false));
        }
    }
    catch (System.Exception)
    {
        System.Windows.Forms.MessageBox.Show(Messages.LoadError, Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
    }
}

    public static void SetMode(InputMode mode)
    {
        // Detaching before attaching keeps each handler subscribed once, even when SetMode is
        // called repeatedly; removing a handler that was never attached does nothing.
        ResetMouseHandlers();
        ResetUndoHistory();
        currentMode = mode;
        switch (currentMode)
        {
            case InputMode.Line:
                HistoryHelper.Start(true, true);
                Editor.SelectionPoints = new List<PointF>();
                Editor.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.NearestItem;
                Editor.Canvas.MouseDown += OnCanvasMouseDown;
                Editor.Canvas.MouseMove += OnCanvasMouseMove;
                Editor.Canvas.MouseUp += OnCanvasMouseUp;
                break;

            case InputMode.Polygon:
                HistoryHelper.Start(true, true);
                Editor.SelectionPoints = new List<PointF>();
                Editor.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.NearestItem;
                Editor.Canvas.MouseDown += OnCanvasMouseDown;
                Editor.Canvas.MouseMove += OnCanvasMouseMove;
                Editor.Canvas.MouseUp += OnCanvasMouseUp;
                break;

            // Parametric mode attaches no mouse handlers and builds the outline straight from the
            // numeric inputs. A sides value below 3 makes AddPolygonPoints throw, and that
            // exception is not caught here.
            case InputMode.Parametric:
                HistoryHelper.Start(false, true);
                BuildShapeFromInputs();
                break;
        }
    }

    public static void ResetMouseHandlers()
    {
        // Clearing the flag makes the next left click only start drawing again, instead of adding
        // a point.
        HistoryHelper.DrawingStarted = false;
        Editor.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.NearestItem;
        Editor.Canvas.MouseDown -= OnCanvasMouseDown;
        Editor.Canvas.MouseMove -= OnCanvasMouseMove;
        Editor.Canvas.MouseUp -= OnCanvasMouseUp;
    }

    private static void OnCanvasMouseDown(object sender, MouseEventArgs e)
    {
        // The first left click only arms drawing and tints the two inputs. Points are collected
        // from the second left click onward, at the current cursor world position.
        if (((e.Button == MouseButtons.Left) && !HistoryHelper.DrawingStarted))
        {
            HistoryHelper.DrawingStarted = true;
            Editor.CoordinateReadout.entryInput.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            Editor.CoordinateReadout.pointInput.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else if ((e.Button == MouseButtons.Left))
        {
            Editor.SelectionPoints.Add(Editor.CursorWorldPoint);
            if (BuildPathOnInput)
            {
                Editor.Segments = SegmentFactory.BuildSegments(Editor.SelectionPoints);
            }
            // The comparison is exact, so this branch runs only when a later point lands precisely
            // on the first one.
            if (((Editor.SelectionPoints.Count > 1) && (Editor.CursorWorldPoint == Editor.SelectionPoints[0])))
            {
                Editor.SelectTool.Undo();
            }
        }
    }

    private static void OnCanvasMouseMove(object sender, MouseEventArgs e)
    {
        // In orthogonal mode, the cursor is snapped to the edge point at the active selection's
        // row and column before the canvas is redrawn.
        if ((Editor.IsOrthogonalMode && (ActiveSelection.Current != null)))
        {
            Editor.CursorWorldPoint.X = Editor.ModelData.EdgesByLayer[ActiveSelection.Current.Row][ActiveSelection.Current.Column].X;
            Editor.CursorWorldPoint.Y = Editor.ModelData.EdgesByLayer[ActiveSelection.Current.Row][ActiveSelection.Current.Column].Y;
        }
        Editor.Canvas.Invalidate();
    }

    public static void OnCanvasMouseUp(object sender, MouseEventArgs e)
    {
        if ((currentMode == InputMode.Line))
        {
            // A line is finished on the release after its second point; with only one point,
            // nothing happens yet.
            if ((Editor.SelectionPoints.Count == 2))
            {
                // Without a shape name, no line is created and a message is shown. The points are
                // discarded either way, so the next click starts a new line.
                if ((Editor.SelectTool.ShapeName != string.Empty))
                {
                    Shape shape = new Shape(ResourceStringCache.GetString(123385424), Editor.SelectTool.ShapeName, Editor.SelectionPoints, false, false, ChartViewModes.GrayColor, (float)(0f), (float)(2f), false);
                    Editor.ExtraSections.Add(shape);
                    // The colour settings tree is updated only while that form is open.
                    if ((Application.OpenForms[ResourceStringCache.GetString(123354347)] != null))
                    {
                        Editor.ColorSettings.AddEntryNode(shape);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123452031), Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                Editor.SelectionPoints = new List<PointF>();
            }
        }
        else if ((currentMode == InputMode.Polygon))
        {
            if ((Editor.SelectionPoints != null))
            {
                // A copy is stored, so later clicks that append to SelectionPoints do not change
                // the snapshot.
                PushUndoState(Editor.SelectionPoints.ToList());
            }
        }
    }

    public static void DeleteSelectedShapes()
    {
        // Confirmation is asked only when at least one shape is selected, and answering No leaves
        // everything unchanged.
        if (((Editor.ExtraSections.Where(shape => shape.IsSelected).Count() > 0) && (System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123443629), Messages.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)))
        {
            // Selected shapes are gathered first because removing from ExtraSections while
            // enumerating it would throw.
            List<Shape> toRemove = new List<Shape>();
            foreach (Shape shape in Editor.ExtraSections)
            {
                if (shape.IsSelected)
                {
                    toRemove.Add(shape);
                }
            }
            foreach (Shape removed in toRemove)
            {
                Editor.ExtraSections.Remove(removed);
                if ((Application.OpenForms[ResourceStringCache.GetString(123354347)] != null))
                {
                    Editor.ColorSettings.RemoveEntryNode(removed);
                }
            }
            // Remaining shapes that have no references are refreshed after the removals.
            foreach (Shape remaining in Editor.ExtraSections)
            {
                if ((remaining.References.Count == 0))
                {
                    remaining.Update();
                }
            }
            StatusUpdater.UpdateStatusText();
            Editor.Canvas.Invalidate();
        }
    }

    public static void BuildShapeFromInputs()
    {
        System.Windows.Forms.NumericUpDown sidesInput = Editor.CoordinateReadout.sidesInput;
        System.Windows.Forms.NumericUpDown widthInput = Editor.CoordinateReadout.toleranceInput;
        System.Windows.Forms.NumericUpDown heightInput = Editor.CoordinateReadout.spacingInput;
        System.Windows.Forms.NumericUpDown centerXInput = Editor.CoordinateReadout.xOffsetInput;
        System.Windows.Forms.NumericUpDown centerYInput = Editor.CoordinateReadout.yOffsetInput;
        Editor.SelectionPoints = new List<PointF>();
        // Four sides gives an axis-aligned rectangle centred on the offsets, with the tolerance
        // input as width and the spacing input as height. For example, centre (10,10), width 4 and
        // height 2 give (8,9), (8,11), (12,11), (12,9) and back to (8,9).
        if ((sidesInput.Value == 4))
        {
            PointF corner = new PointF(((float)(centerXInput.Value) - (((float)(widthInput.Value) / 2f))), ((float)(centerYInput.Value) - (((float)(heightInput.Value) / 2f))));
            Editor.SelectionPoints.Add(corner);
            Editor.SelectionPoints.Add(new PointF(corner.X, (corner.Y + ((float)(heightInput.Value)))));
            Editor.SelectionPoints.Add(new PointF((corner.X + ((float)(widthInput.Value))), (corner.Y + ((float)(heightInput.Value)))));
            Editor.SelectionPoints.Add(new PointF((corner.X + ((float)(widthInput.Value))), corner.Y));
            Editor.SelectionPoints.Add(corner);
        }
        else
        {
            PointF center = new PointF(((float)(centerXInput.Value)), ((float)(centerYInput.Value)));
            int sides = ((int)(sidesInput.Value));
            float radius = ((float)(widthInput.Value));
            // Any other side count builds a regular polygon whose radius is the tolerance input
            // and whose start angle is the negated spacing input.
            float startAngle = -((float)(heightInput.Value));
            AddPolygonPoints(sides, radius, startAngle, center);
        }
        Editor.Canvas.Invalidate();
    }

    public static void AddPolygonPoints(int sides, float radius, float startAngle, PointF center)
    {
        if ((sides < 3))
        {
            throw new System.ArgumentException(ResourceStringCache.GetString(123443639));
        }
        // previousPoints refers to the same list that is filled below, not to a copy.
        previousPoints = Editor.SelectionPoints;
        float step = 360f / sides;
        float angle = startAngle;
        double progress = startAngle;
        // The half-step margin stops float drift from adding an extra vertex. With 6 sides and
        // start 0, the step is 60 and points are made at 0 through 300; the loop then ends because
        // 360 is not below 330.
        while ((progress < ((startAngle + 360d) - (step / 2d))))
        {
            PointF point = Geometry.PolarPoint(angle, radius, center);
            Editor.SelectionPoints.Add(point);
            angle = angle + (step);
            progress = progress + (step);
        }
        // Repeating the first point closes the outline, matching the closed-shape test in
        // ImportFile.
        Editor.SelectionPoints.Add(Editor.SelectionPoints[0]);
    }

    public static void ResetUndoHistory()
    {
        // Setting both indexes to -1 means no snapshot is stored, so the first push lands at index
        // 0.
        undoStates = new List<List<PointF>>();
        lastStateIndex = -1;
        currentStateIndex = -1;
    }

    public static void PushUndoState(List<PointF> points)
    {
        // Drops the states after the current one. With states 0 to 3 and current 1, two entries
        // from index 2 are removed, and the new state becomes index 2 with nothing left to redo.
        undoStates.RemoveRange((currentStateIndex + 1), (lastStateIndex - currentStateIndex));
        undoStates.Add(points);
        lastStateIndex = (currentStateIndex + 1);
        currentStateIndex = lastStateIndex;
        redoIndex = (lastStateIndex + 1);
    }

    public static void Undo()
    {
        // Undo never goes past the oldest snapshot. The displayed points are a copy, so later
        // edits don't alter the stored state.
        if ((currentStateIndex > 0))
        {
            currentStateIndex = (currentStateIndex - 1);
            redoIndex = (currentStateIndex + 1);
            Editor.SelectionPoints = undoStates[currentStateIndex].ToList();
            Editor.Canvas.Invalidate();
        }
    }

    public static void Redo()
    {
        // Redo is allowed while the redo index is within the stored states; new input after an
        // undo drops the later states.
        if ((redoIndex <= lastStateIndex))
        {
            Editor.SelectionPoints = undoStates[redoIndex].ToList();
            Editor.Canvas.Invalidate();
            redoIndex = (redoIndex + 1);
            // After a redo, the current state is the one just shown, so a following Undo steps
            // back from it. For example, with current 0, a redo shows state 1 and sets current to
            // 1 and redoIndex to 2.
            currentStateIndex = (redoIndex - 1);
        }
    }
}
