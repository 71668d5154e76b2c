/*
 * Edits the vertices of one shape on the drawing canvas through five tabs, whose index picks the
 * mode: append points, insert, delete, move, and a snapping step over the selected markers of all
 * shapes. A tab change runs ResetModeControls, which resets the coordinate controls, clears the
 * undo history and calls AttachCanvasHandlers to swap in that tab's canvas mouse handlers. Each
 * mouse-up in an editing mode pushes a copy of the shape's points onto a static snapshot list.
 * Undo and Redo walk that list by index and write the restored copy to both CurrentShape.Points
 * and Document.SelectionPoints. Done applies typed coordinates on the move tab or snaps nearby
 * markers on the last tab. Closing the form detaches the handlers and restores the main form's
 * tools.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

public sealed partial class PolygonEditForm : Form
{
    /// <summary>
    /// Selection mode written to the canvas on every attach and detach, so each mode starts from
    /// the same canvas selection state.
    /// </summary>
    private const GLView.GLCanvas2D.SelectMode DefaultSelectMode = (GLView.GLCanvas2D.SelectMode) 1;

    /// <summary>
    /// Owning main form; it must be set before the form loads, since OnFormLoad reads its anchor,
    /// tools and lists.
    /// </summary>
    public MainForm Document;
    /// <summary>
    /// Index into CurrentShape.Points of the vertex being edited, or -1 for none; a tab change or
    /// SelectShape resets it, and the move tab's Done uses it.
    /// </summary>
    public int SelectedPointIndex;
    /// <summary>
    /// Shape whose points the mouse handlers and Undo and Redo change; set by SelectShape.
    /// </summary>
    public Shape CurrentShape;
    /// <summary>
    /// Snapshots of the point list, oldest first; static, so all instances of this form share one
    /// history.
    /// </summary>
    private static List<List<PointF>> history;
    /// <summary>
    /// Position of the newest snapshot still reachable by Redo, or -1 when the history is empty.
    /// </summary>
    private static int historyLast;
    /// <summary>
    /// Position of the snapshot matching the shape now; Undo steps it down but never below 0, so
    /// slot 0 is the oldest state it restores.
    /// </summary>
    private static int historyIndex;
    /// <summary>
    /// Position of the snapshot Redo restores next; it is used only while it is at most
    /// historyLast.
    /// </summary>
    private static int redoIndex;
    private IContainer components;

    /// <summary>
    /// Its SelectedIndex, 0 to 4 in tab order, picks the mouse handlers, the control layout and
    /// what Done does.
    /// </summary>
    internal TabControl ModeTabs;
    private TabPage arcPage;
    private TabPage linePage;
    private TabPage pointPage;
    private TabPage polylinePage;
    private Panel mainPanel;
    private GroupBox geometryGroup;
    private Label elementLabel;
    internal TextBox PointInfoBox;
    internal Label ShapeLabel;
    private Button doneButton;
    private Button cancelButton;
    /// <summary>
    /// Checked blocks typing into the coordinate boxes and allows dragging on the move tab;
    /// unchecked does the reverse, and Done then applies the typed values.
    /// </summary>
    private CheckBox readOnlyCheck;
    private GroupBox coordinateGroup;
    internal NumericUpDown XValueBox;
    private Label firstPointLabel;
    private Label secondPointLabel;
    internal NumericUpDown YValueBox;
    /// <summary>
    /// Index 1 treats the boxes as the vertex's coordinates, index 2 as an offset added to it.
    /// </summary>
    private ComboBox typeCombo;
    internal ComboBox ShapeCombo;
    private TabPage selectAllPage;
    private RadioButton lastRadio;
    private RadioButton averageRadio;
    /// <summary>
    /// With neither of the other two radios checked, the first selected marker is the target, so
    /// OnDoneClick never tests this one.
    /// </summary>
    private RadioButton nearRadio;
    /// <summary>
    /// Its text is parsed as the distance limit for the last tab's Done.
    /// </summary>
    private TextBox marginBox;
    private Label typeLabel;
    private Button freehandButton;
    private Button redoButton;
    private Button undoButton;

    /// <summary>
    /// OnFormLoad later runs ResetModeControls, once Document is in place.
    /// </summary>
    public PolygonEditForm()
    {
        InitializeComponent();
        ModeTabs.SelectedIndex = 0;
    }

    private void OnFormMouseEnter(object sender, EventArgs e)
    {
        Focus();
    }

    /// <summary>
    /// Opens 200 pixels left of the main form's menu anchor. SelectionPoints starts empty, so the
    /// AttachCanvasHandlers call made by ResetModeControls adds no mouse handlers until a later
    /// attach, such as SelectShape, finds points. The apply button stays disabled until the form
    /// closes.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        Location = new Point(Document.MenuAnchor.X - 200, Document.MenuAnchor.Y);
        PolygonSelector.Activate(false, true, true, true);
        StatusUpdater.UpdateStatusText();
        readOnlyCheck.Checked = true;
        Document.SelectTool.EditApplyButton.Enabled = false;
        Document.SelectionPoints = new List<PointF>();
        FillShapeCombo();
        ResetModeControls(null, null);
    }

    /// <summary>
    /// Reverses what loading and the modes changed: it re-enables the apply button, removes every
    /// canvas handler, empties SelectionPoints and turns the polygon selector back on.
    /// </summary>
    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        Document.SelectTool.ActiveTool = ShapeToolbar.ToolKind.None;
        Document.SelectTool.EditApplyButton.Enabled = true;
        DetachCanvasHandlers();
        Document.SelectionPoints = new List<PointF>();
        HistoryHelper.Active = false;
        StatusUpdater.UpdateStatusText();
        Document.Canvas.mSelecting = false;
        PolygonSelector.Activate(true, true, true, true);
    }

    /// <summary>
    /// The coordinate boxes are editable only while read-only is off. Only on the move tab does the
    /// type combo follow the checkbox, with index 0 while read-only and index 1 otherwise; on other
    /// tabs it stays disabled.
    /// </summary>
    private void OnReadOnlyChanged(object sender, EventArgs e)
    {
        XValueBox.Enabled = !readOnlyCheck.Checked;
        YValueBox.Enabled = !readOnlyCheck.Checked;
        if (ModeTabs.SelectedIndex == 3)
        {
            typeCombo.Enabled = !readOnlyCheck.Checked;
            if (!typeCombo.Enabled)
            {
                typeCombo.SelectedIndex = 0;
            }
            else
            {
                typeCombo.SelectedIndex = 1;
            }
        }
        else
        {
            typeCombo.Enabled = false;
        }
    }

    /// <summary>
    /// Finds the first shape in ExtraSections whose Id matches, through IdFilter, and shows its
    /// name in the combo. Handlers are detached before CurrentShape changes and reattached after,
    /// so the tab's handlers then act on the new shape. The general selection tools are turned off
    /// meanwhile.
    /// </summary>
    public void SelectShape(int id)
    {
        var filter = new IdFilter();
        filter.TargetId = id;
        DetachCanvasHandlers();
        SelectedPointIndex = -1;
        CurrentShape = Document.ExtraSections.Find(filter.Matches);
        ShapeCombo.SelectedItem = CurrentShape.Name;
        PolygonSelector.Deactivate();
        MouseSelectionTool.Deactivate();
        AttachCanvasHandlers();
    }

    /// <summary>
    /// Removes the handlers of all four mouse modes, whichever tab attached them; removing a
    /// handler that was never added does nothing, so this can be called at any time.
    /// </summary>
    public void DetachCanvasHandlers()
    {
        HistoryHelper.Active = false;
        Document.Canvas.SelectionMode = DefaultSelectMode;
        Document.ShowSelectionItem.Checked = false;
        ((Control) Document.Canvas).MouseDown -= OnDrawMouseDown;
        ((Control) Document.Canvas).MouseMove -= OnDrawMouseMove;
        ((Control) Document.Canvas).MouseUp -= OnDrawMouseUp;
        ((Control) Document.Canvas).MouseDown -= OnMoveMouseDown;
        ((Control) Document.Canvas).MouseMove -= OnMoveMouseMove;
        ((Control) Document.Canvas).MouseUp -= OnMoveMouseUp;
        ((Control) Document.Canvas).MouseDown -= OnInsertMouseDown;
        ((Control) Document.Canvas).MouseMove -= OnInsertMouseMove;
        ((Control) Document.Canvas).MouseUp -= OnInsertMouseUp;
        ((Control) Document.Canvas).MouseDown -= OnDeleteMouseDown;
        ((Control) Document.Canvas).MouseUp -= OnDeleteMouseUp;
    }

    /// <summary>
    /// Runs on each tab change and from OnFormLoad. OnReadOnlyChanged is called directly because
    /// setting Checked to the value it already has raises no CheckedChanged. On tab 4 the code
    /// hides secondPointLabel, and its VisibleChanged handler swaps the X and Y boxes for the
    /// margin box and radios. The history is cleared, so undo never reaches back across a tab
    /// change.
    /// </summary>
    public void ResetModeControls(object sender, EventArgs e)
    {
        readOnlyCheck.Checked = true;
        OnReadOnlyChanged(null, (EventArgs) null);
        freehandButton.Visible = false;
        PointInfoBox.Text = @"Arc";
        XValueBox.Value = decimal.Zero;
        YValueBox.Value = decimal.Zero;
        switch (ModeTabs.SelectedIndex)
        {
            case 0:
                typeCombo.SelectedIndex = 1;
                typeCombo.Enabled = false;
                readOnlyCheck.Enabled = true;
                freehandButton.Visible = true;
                firstPointLabel.Text = @"Start Point";
                secondPointLabel.Visible = true;
                undoButton.Enabled = true;
                redoButton.Enabled = true;
                break;
            case 1:
                typeCombo.SelectedIndex = 1;
                typeCombo.Enabled = false;
                readOnlyCheck.Enabled = false;
                firstPointLabel.Text = @"Start Point";
                secondPointLabel.Visible = true;
                undoButton.Enabled = true;
                redoButton.Enabled = true;
                break;
            case 2:
                typeCombo.SelectedIndex = 0;
                typeCombo.Enabled = false;
                readOnlyCheck.Enabled = false;
                firstPointLabel.Text = @"Start Point";
                secondPointLabel.Visible = true;
                undoButton.Enabled = true;
                redoButton.Enabled = true;
                break;
            case 3:
                typeCombo.SelectedIndex = 1;
                typeCombo.Enabled = false;
                readOnlyCheck.Enabled = true;
                firstPointLabel.Text = @"Start Point";
                secondPointLabel.Visible = true;
                undoButton.Enabled = true;
                redoButton.Enabled = true;
                break;
            case 4:
                typeCombo.SelectedIndex = 0;
                typeCombo.Enabled = false;
                readOnlyCheck.Enabled = false;
                firstPointLabel.Enabled = true;
                firstPointLabel.Text = @"All Optimization";
                secondPointLabel.Visible = false;
                undoButton.Enabled = false;
                redoButton.Enabled = false;
                break;
        }
        ResetHistory();
        SelectedPointIndex = -1;
        AttachCanvasHandlers();
    }

    /// <summary>
    /// Detaches first, so no handler is added twice and fires twice per event. Tabs 0 to 3 attach
    /// their handlers only when SelectionPoints is non-empty; tab 4 adds none and resets the
    /// polygon selector and point tool instead.
    /// </summary>
    public void AttachCanvasHandlers()
    {
        DetachCanvasHandlers();
        Document.Canvas.SelectionMode = DefaultSelectMode;
        switch (ModeTabs.SelectedIndex)
        {
            default:
                break;
            case 0:
                if (Document.SelectionPoints.Count > 0)
                {
                    // Only the first tab starts HistoryHelper; DetachCanvasHandlers turns it off
                    // again.
                    HistoryHelper.Start(true, true);
                    ((Control) Document.Canvas).MouseDown += OnDrawMouseDown;
                    ((Control) Document.Canvas).MouseMove += OnDrawMouseMove;
                    ((Control) Document.Canvas).MouseUp += OnDrawMouseUp;
                }
                break;
            case 1:
                if (Document.SelectionPoints.Count > 0)
                {
                    ((Control) Document.Canvas).MouseDown += OnInsertMouseDown;
                    ((Control) Document.Canvas).MouseMove += OnInsertMouseMove;
                    ((Control) Document.Canvas).MouseUp += OnInsertMouseUp;
                }
                break;
            case 2:
                if (Document.SelectionPoints.Count > 0)
                {
                    ((Control) Document.Canvas).MouseDown += OnDeleteMouseDown;
                    ((Control) Document.Canvas).MouseUp += OnDeleteMouseUp;
                }
                break;
            case 3:
                if (Document.SelectionPoints.Count > 0)
                {
                    ((Control) Document.Canvas).MouseDown += OnMoveMouseDown;
                    ((Control) Document.Canvas).MouseMove += OnMoveMouseMove;
                    ((Control) Document.Canvas).MouseUp += OnMoveMouseUp;
                }
                break;
            case 4:
                PolygonSelector.Deactivate();
                PointTool.ResetTool();
                break;
        }
    }

    /// <summary>
    /// Relative mode (index 2) zeroes the boxes because they then hold an offset, not a position.
    /// Other modes show the selected vertex's coordinates when SelectedPointIndex lies within the
    /// shape's point count.
    /// </summary>
    private void OnTypeChanged(object sender, EventArgs e)
    {
        if (typeCombo.SelectedIndex == 2)
        {
            firstPointLabel.Text = @"Target Point";
            secondPointLabel.Text = @"Start Point";
            XValueBox.Value = decimal.Zero;
            YValueBox.Value = decimal.Zero;
            return;
        }
        firstPointLabel.Text = @"Start Point";
        secondPointLabel.Text = @"End Point";
        if (CurrentShape != null && SelectedPointIndex != -1 && SelectedPointIndex < CurrentShape.Points.Count())
        {
            XValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].X);
            YValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].Y);
        }
    }

    /// <summary>
    /// Adds the name "0" to the main form's UsedNames when that list is empty, so the combo always
    /// has an item to fall back on. FindString picks the first item that starts with CurrentName;
    /// with no match the first item is selected.
    /// </summary>
    private void FillShapeCombo()
    {
        ShapeCombo.Items.Clear();
        if (Document.UsedNames.Count == 0)
        {
            Document.UsedNames.Add("0");
        }
        foreach (var name in Document.UsedNames)
        {
            ShapeCombo.Items.Add(name);
        }
        var index = ShapeCombo.FindString(Document.CurrentName);
        if (index != -1)
        {
            ShapeCombo.SelectedIndex = index;
            return;
        }
        ShapeCombo.SelectedIndex = 0;
    }

    /// <summary>
    /// Each left click appends the cursor's world point; the snapshot for undo is taken on
    /// mouse-up.
    /// </summary>
    private void OnDrawMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && CurrentShape != null)
        {
            CurrentShape.Points.Add(Document.CursorWorldPoint);
            if (CurrentShape.Points.Count > 1 && Document.CursorWorldPoint == CurrentShape.Points[0])
            {
                Document.SelectTool.Undo();
            }
        }
    }

    /// <summary>
    /// In orthogonal mode with an active selection, the cursor point is replaced by the edge point
    /// at that selection's row and column, so the next click appends the snapped point.
    /// </summary>
    private void OnDrawMouseMove(object sender, MouseEventArgs e)
    {
        if (Document.IsOrthogonalMode && ActiveSelection.Current != null)
        {
            Document.CursorWorldPoint.X = Document.ModelData.EdgesByLayer[ActiveSelection.Current.Row][ActiveSelection.Current.Column].X;
            Document.CursorWorldPoint.Y = Document.ModelData.EdgesByLayer[ActiveSelection.Current.Row][ActiveSelection.Current.Column].Y;
        }
        ((Control) Document.Canvas).Invalidate();
    }

    /// <summary>
    /// Stores a copy made with ToList rather than the live list, so later edits leave the snapshot
    /// unchanged.
    /// </summary>
    private void OnDrawMouseUp(object sender, MouseEventArgs e)
    {
        if (CurrentShape != null)
        {
            PushHistory(CurrentShape.Points.ToList());
        }
    }

    /// <summary>
    /// Tests the cursor against a band around each segment of SelectionPoints. It inserts the
    /// cursor point into CurrentShape.Points right after the start vertex of the first segment
    /// whose band holds it. SelectedPointIndex then names the new vertex, which the move and up
    /// handlers drag.
    /// </summary>
    private void OnInsertMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // The band width is the size of the default width, the same size FindPointAtCursor
            // uses for vertex hit boxes.
            var handleWidth = GeometryHelper.ToSize(DrawingDefaults.DefaultWidth).Width / 1f;
            for (var i = 0; i < Document.SelectionPoints.Count - 1; i++)
            {
                var x1 = Document.SelectionPoints[i].X;
                var y1 = Document.SelectionPoints[i].Y;
                var x2 = Document.SelectionPoints[i + 1].X;
                var y2 = Document.SelectionPoints[i + 1].Y;
                // The offsets run perpendicular to the segment. Example: from (0,0) to (10,0) the
                // angle is 0, so offsetX is 0 and offsetY is w/2, giving a rectangle from (0,-w/2)
                // to (10,w/2).
                var angle = (float) Math.Atan2(y2 - y1, (double) (x2 - x1));
                var offsetX = handleWidth / 2f*(float) Math.Sin(angle);
                var offsetY = handleWidth / 2f*(float) Math.Cos(angle);
                // Six corners: the far corner appears twice, and the first corner repeats at the
                // end to close the ring.
                var polygon = new PointF[6];
                polygon[0] = new PointF(x1 + offsetX, y1 - offsetY);
                polygon[1] = new PointF(x2 + offsetX, y2 - offsetY);
                polygon[2] = new PointF(x2 - offsetX, y2 + offsetY);
                polygon[3] = new PointF(x2 - offsetX, y2 + offsetY);
                polygon[4] = new PointF(x1 - offsetX, y1 + offsetY);
                polygon[5] = new PointF(x1 + offsetX, y1 - offsetY);
                if (Geometry.IsInPolygon(Document.CursorWorldPoint, polygon))
                {
                    SelectedPointIndex = i + 1;
                    CurrentShape.Points.Insert(SelectedPointIndex, Document.CursorWorldPoint);
                    break;
                }
                // Each miss resets the index, so a match survives only through the break above.
                SelectedPointIndex = -1;
            }
        }
        // Shows the 1-based vertex number; index 2 shows "Point 3".
        if (CurrentShape != null && SelectedPointIndex != -1)
        {
            PointInfoBox.Text = @"Point " + (SelectedPointIndex + 1);
            XValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].X);
            YValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].Y);
        }
        else
        {
            PointInfoBox.Text = @"Arc";
        }
        ((Control) Document.Canvas).Invalidate();
    }

    /// <summary>
    /// While the left button is held, drags the inserted vertex and rebuilds the triangles on each
    /// move so they match the moved vertex.
    /// </summary>
    private void OnInsertMouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && CurrentShape != null && SelectedPointIndex != -1)
        {
            CurrentShape.Points[SelectedPointIndex] = Document.CursorWorldPoint;
            XValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].X);
            YValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].Y);
            CurrentShape.Triangles = SegmentFactory.BuildSegments(CurrentShape.Points);
        }
    }

    /// <summary>
    /// Sets the final position, updates the shape, then records the snapshot.
    /// </summary>
    private void OnInsertMouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && CurrentShape != null && SelectedPointIndex != -1)
        {
            CurrentShape.Points[SelectedPointIndex] = Document.CursorWorldPoint;
            CurrentShape.Update();
            if (CurrentShape != null)
            {
                PushHistory(CurrentShape.Points.ToList());
            }
        }
    }

    /// <summary>
    /// Removes the first vertex whose hit box holds the cursor; triangles are rebuilt only for
    /// closed shapes.
    /// </summary>
    private void OnDeleteMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && CurrentShape != null)
        {
            SelectedPointIndex = FindPointAtCursor();
            if (SelectedPointIndex != -1)
            {
                CurrentShape.Points.RemoveAt(SelectedPointIndex);
                CurrentShape.Update();
                if (CurrentShape.IsClosed)
                {
                    CurrentShape.Triangles = SegmentFactory.BuildSegments(CurrentShape.Points);
                }
            }
            ((Control) Document.Canvas).Invalidate();
        }
    }

    /// <summary>
    /// Pushes a snapshot on every mouse-up with any button, even when nothing was removed, so such
    /// a click still adds an undo step.
    /// </summary>
    private void OnDeleteMouseUp(object sender, MouseEventArgs e)
    {
        if (CurrentShape != null)
        {
            PushHistory(CurrentShape.Points.ToList());
        }
    }

    /// <summary>
    /// Marks the hit vertex's marker as selected; Markers is indexed with the point index, so the
    /// code relies on one marker per point in the same order. The boxes are filled only for type 1,
    /// and with type 2 they keep the offset the user types.
    /// </summary>
    private void OnMoveMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && CurrentShape != null)
        {
            SelectedPointIndex = FindPointAtCursor();
            if (SelectedPointIndex != -1)
            {
                CurrentShape.Markers[SelectedPointIndex].IsSelected = true;
                PointInfoBox.Text = @"Point " + (SelectedPointIndex + 1);
                if (typeCombo.SelectedIndex == 1)
                {
                    XValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].X);
                    YValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].Y);
                    return;
                }
            }
            else
            {
                PointInfoBox.Text = @"Arc";
            }
        }
    }

    private void OnMoveMouseMove(object sender, MouseEventArgs e)
    {
        // Dragging requires read-only to be checked, while Done's typed edit requires it
        // unchecked, so the two never both apply.
        if (e.Button == MouseButtons.Left && SelectedPointIndex != -1 && readOnlyCheck.Checked && CurrentShape != null)
        {
            if (Document.IsOrthogonalMode && ActiveSelection.Current != null)
            {
                Document.CursorWorldPoint.X = Document.ModelData.EdgesByLayer[ActiveSelection.Current.Row][ActiveSelection.Current.Column].X;
                Document.CursorWorldPoint.Y = Document.ModelData.EdgesByLayer[ActiveSelection.Current.Row][ActiveSelection.Current.Column].Y;
            }
            CurrentShape.Points[SelectedPointIndex] = Document.CursorWorldPoint;
            if (CurrentShape.IsClosed)
            {
                // Closed shapes store the first point again as the last. For points A,B,C,D,A a
                // click on A returns index 0 (see FindPointAtCursor), and this copy moves both
                // occurrences together.
                if (SelectedPointIndex == 0 || SelectedPointIndex == CurrentShape.Points.Count - 1)
                {
                    CurrentShape.Points[CurrentShape.Points.Count - 1] = CurrentShape.Points[SelectedPointIndex];
                }
                CurrentShape.Triangles = SegmentFactory.BuildSegments(CurrentShape.Points);
            }
            if (SelectedPointIndex != -1)
            {
                XValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].X);
                YValueBox.Value = Convert.ToDecimal(CurrentShape.Points[SelectedPointIndex].Y);
            }
            ((Control) Document.Canvas).Invalidate();
        }
    }

    /// <summary>
    /// Commits the drag, clears the marker's selection and records a snapshot.
    /// </summary>
    private void OnMoveMouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && SelectedPointIndex != -1 && readOnlyCheck.Checked && CurrentShape != null)
        {
            CurrentShape.Points[SelectedPointIndex] = Document.CursorWorldPoint;
            CurrentShape.Markers[SelectedPointIndex].IsSelected = false;
            CurrentShape.Update();
            // Closure is tested against the shape's own last point.
            if (CurrentShape.Points[0] == CurrentShape.Points[CurrentShape.Points.Count - 1])
            {
                // A drag that ends on the first point therefore closes an open shape and
                // triangulates it with PathSegmenter.
                CurrentShape.IsClosed = true;
                CurrentShape.Triangles = new PathSegmenter(CurrentShape.Points.ToArray()).Build();
            }
            if (CurrentShape != null)
            {
                PushHistory(CurrentShape.Points.ToList());
            }
        }
    }

    /// <summary>
    /// Builds a square of the default width around each vertex and returns the index of the first
    /// square that holds the cursor, or -1. IndexOf finds the first equal point, so on a closed
    /// shape whose last point equals the first, a hit on either gives 0.
    /// </summary>
    private int FindPointAtCursor()
    {
        var index = -1;
        if (CurrentShape != null)
        {
            foreach (var point in CurrentShape.Points)
            {
                var bounds = new RectangleF(GeometryHelper.GetCorner(point, DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
                if (Geometry.Contains(Document.CursorWorldPoint, bounds))
                {
                    index = CurrentShape.Points.IndexOf(point);
                    break;
                }
                index = -1;
            }
        }
        return index;
    }

    /// <summary>
    /// Reverses SelectionPoints in place and, when a shape is selected, records the result so the
    /// reversal can be undone.
    /// </summary>
    private void OnReverseClick(object sender, EventArgs e)
    {
        Document.SelectionPoints.Reverse();
        if (CurrentShape != null)
        {
            PushHistory(Document.SelectionPoints.ToList());
        }
    }

    private void OnUndoClick(object sender, EventArgs e)
    {
        Undo();
    }

    private void OnRedoClick(object sender, EventArgs e)
    {
        Redo();
    }

    /// <summary>
    /// Empties the history; redoIndex is left as is, but with historyLast at -1 Redo finds nothing
    /// until a push sets it again.
    /// </summary>
    public void ResetHistory()
    {
        history = new List<List<PointF>>();
        historyLast = -1;
        historyIndex = -1;
    }

    /// <summary>
    /// A push drops the snapshots above historyIndex, so redo has nothing left after new input.
    /// </summary>
    public void PushHistory(List<PointF> points)
    {
        // Trace from empty: index and last are -1, nothing is removed, and the first push fills
        // slot 0 and sets index and last to 0 and redoIndex to 1. After an Undo from slot 1 to
        // slot 0, the next push removes slot 1 (count 1) and stores the new list there.
        history.RemoveRange(historyIndex + 1, historyLast - historyIndex);
        history.Add(points);
        historyLast = historyIndex + 1;
        historyIndex = historyLast;
        redoIndex = historyLast + 1;
    }

    /// <summary>
    /// Steps back one snapshot when there is an earlier one, and redoIndex then points at the slot
    /// just left. It expects CurrentShape to be set. Example: with slots 0 to 2 and index 2, Undo
    /// restores slot 1 and sets redoIndex to 2.
    /// </summary>
    public void Undo()
    {
        if (historyIndex > 0)
        {
            historyIndex--;
            redoIndex = historyIndex + 1;
            // The shape and SelectionPoints share one copy of the stored list, so later edits leave
            // the history as it was.
            CurrentShape.Points = history[historyIndex].ToList();
            Document.SelectionPoints = CurrentShape.Points;
            CurrentShape.Update();
            if (CurrentShape.IsClosed)
            {
                CurrentShape.Triangles = SegmentFactory.BuildSegments(CurrentShape.Points);
            }
            ((Control) Document.Canvas).Invalidate();
        }
    }

    /// <summary>
    /// Restores the slot at redoIndex while it exists, then moves redoIndex up and sets
    /// historyIndex to the restored slot, so a later Undo steps back from there. Continuing the
    /// Undo example: Redo restores slot 2 and sets redoIndex to 3, so a second Redo does nothing.
    /// </summary>
    public void Redo()
    {
        if (redoIndex <= historyLast)
        {
            CurrentShape.Points = history[redoIndex].ToList();
            Document.SelectionPoints = CurrentShape.Points;
            CurrentShape.Update();
            if (CurrentShape.IsClosed)
            {
                CurrentShape.Triangles = SegmentFactory.BuildSegments(CurrentShape.Points);
            }
            ((Control) Document.Canvas).Invalidate();
            redoIndex++;
            historyIndex = redoIndex - 1;
        }
    }

    /// <summary>
    /// Acts only on the move and last tabs; every tab then refreshes the status and canvas, and the
    /// form stays open.
    /// </summary>
    private void OnDoneClick(object sender, EventArgs e)
    {
        if (ModeTabs.SelectedIndex == 3)
        {
            if (!readOnlyCheck.Checked && SelectedPointIndex != -1)
            {
                if (typeCombo.SelectedIndex == 1)
                {
                    CurrentShape.Points[SelectedPointIndex] = new PointF((float) XValueBox.Value, (float) YValueBox.Value);
                    // The same closing-point rule applies as during a drag: on a closed shape,
                    // editing the first vertex also rewrites the last one.
                    if (CurrentShape.IsClosed && (SelectedPointIndex == 0 || SelectedPointIndex == CurrentShape.Points.Count - 1))
                    {
                        CurrentShape.Points[CurrentShape.Points.Count - 1] = CurrentShape.Points[SelectedPointIndex];
                    }
                }
                else if (typeCombo.SelectedIndex == 2)
                {
                    // Relative offset: a vertex at (5,5) with X 2 and Y -1 in the boxes becomes
                    // (7,4).
                    CurrentShape.Points[SelectedPointIndex] = new PointF(CurrentShape.Points[SelectedPointIndex].X + (float) XValueBox.Value, CurrentShape.Points[SelectedPointIndex].Y + (float) YValueBox.Value);
                    if (CurrentShape.IsClosed && (SelectedPointIndex == 0 || SelectedPointIndex == CurrentShape.Points.Count - 1))
                    {
                        CurrentShape.Points[CurrentShape.Points.Count - 1] = CurrentShape.Points[SelectedPointIndex];
                    }
                }
                // Closed shapes are retriangulated from the edited points.
                if (CurrentShape.IsClosed)
                {
                    var segmenter = new PathSegmenter(CurrentShape.Points.ToArray());
                    CurrentShape.Triangles = segmenter.Build();
                }
            }
        }
        else if (ModeTabs.SelectedIndex == 4)
        {
            // An unparsable margin shows a message and leaves the margin at 0. A marker moves only
            // at a nonzero distance no greater than the margin, so nothing moves then.
            var margin = 0f;
            try
            {
                margin = Convert.ToSingle(marginBox.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(@"Please enter a valid value.", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Collects the selected marker locations across all shapes in ExtraSections, in shape
            // then marker order; that order defines first and last.
            var selected = new List<PointF>();
            foreach (var shape in Document.ExtraSections)
            {
                foreach (var marker in shape.Markers)
                {
                    if (marker.IsSelected)
                    {
                        selected.Add(marker.Location);
                    }
                }
            }
            if (selected.Count > 0)
            {
                var target = selected[0];
                // The average is rounded per axis with Math.Round, which rounds halves to even:
                // markers at (1,2) and (2,4) average to (1.5,3), giving target (2,3).
                if (averageRadio.Checked)
                {
                    target = new PointF((float) Math.Round(selected.Average(point => point.X)), (float) Math.Round(selected.Average(point => point.Y)));
                }
                if (lastRadio.Checked)
                {
                    target = selected[selected.Count - 1];
                }
                foreach (var shape in Document.ExtraSections)
                {
                    foreach (var marker in shape.Markers)
                    {
                        if (marker.IsSelected)
                        {
                            var distance = Geometry.Distance(target, marker.Location);
                            // Markers already at the target (distance 0) and those beyond the
                            // margin stay put; the point moved is the first one in the shape equal
                            // to the marker's location.
                            if (distance != 0f && distance <= margin)
                            {
                                var index = shape.Points.FindIndex(point => point == marker.Location);
                                shape.Points[index] = target;
                            }
                        }
                    }
                    // Every shape is updated, whether or not any of its points moved.
                    shape.Update();
                }
            }
        }
        StatusUpdater.UpdateStatusText();
        PointInfoBox.Text = @"Arc";
        ((Control) Document.Canvas).Invalidate();
    }

    /// <summary>
    /// Closing runs OnFormClosed, which restores the main form's tools and detaches the canvas
    /// handlers.
    /// </summary>
    private void OnCancelClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Tab 4 hides secondPointLabel, and this then shows the margin box and radios in place of the
    /// X and Y boxes; showing the label again reverses it. Average is checked on each change, so
    /// each visit to tab 4 starts with it selected.
    /// </summary>
    private void OnSecondLabelVisibleChanged(object sender, EventArgs e)
    {
        marginBox.Visible = !secondPointLabel.Visible;
        nearRadio.Visible = !secondPointLabel.Visible;
        averageRadio.Visible = !secondPointLabel.Visible;
        lastRadio.Visible = !secondPointLabel.Visible;
        averageRadio.Checked = true;
        XValueBox.Visible = secondPointLabel.Visible;
        YValueBox.Visible = secondPointLabel.Visible;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The tabs are added in the order that gives the SelectedIndex values 0 to 4
    /// used by the mode code. The handlers for tab, type and read-only changes, the buttons, load
    /// and close are wired here; the Freehand button is wired to OnReverseClick.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof (PolygonEditForm));
        ModeTabs = new TabControl();
        arcPage = new TabPage();
        linePage = new TabPage();
        pointPage = new TabPage();
        polylinePage = new TabPage();
        selectAllPage = new TabPage();
        mainPanel = new Panel();
        geometryGroup = new GroupBox();
        freehandButton = new Button();
        typeLabel = new Label();
        typeCombo = new ComboBox();
        coordinateGroup = new GroupBox();
        marginBox = new TextBox();
        lastRadio = new RadioButton();
        averageRadio = new RadioButton();
        nearRadio = new RadioButton();
        XValueBox = new NumericUpDown();
        firstPointLabel = new Label();
        secondPointLabel = new Label();
        YValueBox = new NumericUpDown();
        readOnlyCheck = new CheckBox();
        elementLabel = new Label();
        PointInfoBox = new TextBox();
        ShapeLabel = new Label();
        ShapeCombo = new ComboBox();
        doneButton = new Button();
        cancelButton = new Button();
        redoButton = new Button();
        undoButton = new Button();
        ModeTabs.SuspendLayout();
        mainPanel.SuspendLayout();
        geometryGroup.SuspendLayout();
        coordinateGroup.SuspendLayout();
        XValueBox.BeginInit();
        YValueBox.BeginInit();
        SuspendLayout();
        ModeTabs.Controls.Add(arcPage);
        ModeTabs.Controls.Add(linePage);
        ModeTabs.Controls.Add(pointPage);
        ModeTabs.Controls.Add(polylinePage);
        ModeTabs.Controls.Add(selectAllPage);
        ModeTabs.Location = new Point(6, 12);
        ModeTabs.Name = "m_tabControl";
        ModeTabs.SelectedIndex = 0;
        ModeTabs.Size = new Size(248, 302);
        ModeTabs.TabIndex = 143;
        ModeTabs.SelectedIndexChanged += ResetModeControls;
        arcPage.Location = new Point(4, 22);
        arcPage.Name = "m_arc";
        arcPage.Size = new Size(240, 276);
        arcPage.TabIndex = 0;
        arcPage.Text = @"Arc   ";
        arcPage.UseVisualStyleBackColor = true;
        linePage.Location = new Point(4, 22);
        linePage.Name = "m_line";
        linePage.Padding = new Padding(3);
        linePage.Size = new Size(240, 276);
        linePage.TabIndex = 1;
        linePage.Text = @"Line";
        linePage.UseVisualStyleBackColor = true;
        pointPage.Location = new Point(4, 22);
        pointPage.Name = "m_point";
        pointPage.Padding = new Padding(3);
        pointPage.Size = new Size(240, 276);
        pointPage.TabIndex = 2;
        pointPage.Text = @"Point";
        pointPage.UseVisualStyleBackColor = true;
        polylinePage.Location = new Point(4, 22);
        polylinePage.Name = "m_polyline";
        polylinePage.Size = new Size(240, 276);
        polylinePage.TabIndex = 3;
        polylinePage.Text = @"Polyline";
        polylinePage.UseVisualStyleBackColor = true;
        selectAllPage.Location = new Point(4, 22);
        selectAllPage.Name = "m_selectAll";
        selectAllPage.Size = new Size(240, 276);
        selectAllPage.TabIndex = 4;
        selectAllPage.Text = @"Select All";
        selectAllPage.UseVisualStyleBackColor = true;
        mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        mainPanel.BackColor = SystemColors.Window;
        mainPanel.Controls.Add(geometryGroup);
        mainPanel.Controls.Add(ShapeLabel);
        mainPanel.Controls.Add(ShapeCombo);
        mainPanel.Location = new Point(7, 35);
        mainPanel.Name = "m_panelMain";
        mainPanel.Size = new Size(240, 275);
        mainPanel.TabIndex = 144;
        geometryGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        geometryGroup.Controls.Add(freehandButton);
        geometryGroup.Controls.Add(typeLabel);
        geometryGroup.Controls.Add(typeCombo);
        geometryGroup.Controls.Add(coordinateGroup);
        geometryGroup.Controls.Add(readOnlyCheck);
        geometryGroup.Controls.Add(elementLabel);
        geometryGroup.Controls.Add(PointInfoBox);
        geometryGroup.ForeColor = SystemColors.ControlText;
        geometryGroup.Location = new Point(12, 7);
        geometryGroup.Name = "m_group";
        geometryGroup.Size = new Size(216, 223);
        geometryGroup.TabIndex = 150;
        geometryGroup.TabStop = false;
        geometryGroup.Text = @"Geometry";
        freehandButton.Location = new Point(134, 188);
        freehandButton.Name = "m_freehand";
        freehandButton.Size = new Size(70, 23);
        freehandButton.TabIndex = 148;
        freehandButton.Text = @"Freehand";
        freehandButton.UseVisualStyleBackColor = true;
        freehandButton.Click += OnReverseClick;
        typeLabel.AutoSize = true;
        typeLabel.Location = new Point(24, 58);
        typeLabel.Name = "m_xAxis";
        typeLabel.Size = new Size(31, 13);
        typeLabel.TabIndex = 147;
        typeLabel.Text = @"Type";
        typeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        typeCombo.FormattingEnabled = true;
        typeCombo.Items.AddRange(new object[] {"Absolute", "Absolute (Delta)", "Relative (Delta)"});
        typeCombo.Location = new Point(61, 54);
        typeCombo.Name = "m_directionCombo";
        typeCombo.Size = new Size(143, 21);
        typeCombo.TabIndex = 136;
        typeCombo.SelectedIndexChanged += OnTypeChanged;
        coordinateGroup.Controls.Add(marginBox);
        coordinateGroup.Controls.Add(lastRadio);
        coordinateGroup.Controls.Add(averageRadio);
        coordinateGroup.Controls.Add(nearRadio);
        coordinateGroup.Controls.Add(XValueBox);
        coordinateGroup.Controls.Add(firstPointLabel);
        coordinateGroup.Controls.Add(secondPointLabel);
        coordinateGroup.Controls.Add(YValueBox);
        coordinateGroup.Location = new Point(9, 86);
        coordinateGroup.Name = "m_group2";
        coordinateGroup.Size = new Size(201, 90);
        coordinateGroup.TabIndex = 134;
        coordinateGroup.TabStop = false;
        coordinateGroup.Text = @"Arc";
        marginBox.Location = new Point(107, 24);
        marginBox.Name = "m_searchMargin";
        marginBox.Size = new Size(88, 20);
        marginBox.TabIndex = 140;
        marginBox.Text = @"0";
        marginBox.TextAlign = HorizontalAlignment.Right;
        marginBox.Visible = false;
        lastRadio.AutoSize = true;
        lastRadio.Location = new Point(136, 57);
        lastRadio.Name = "m_lastPoint";
        lastRadio.Size = new Size(59, 17);
        lastRadio.TabIndex = 139;
        lastRadio.TabStop = true;
        lastRadio.Text = @"Last";
        lastRadio.UseVisualStyleBackColor = true;
        lastRadio.Visible = false;
        averageRadio.AutoSize = true;
        averageRadio.Location = new Point(76, 57);
        averageRadio.Name = "m_averageSet";
        averageRadio.Size = new Size(56, 17);
        averageRadio.TabIndex = 138;
        averageRadio.TabStop = true;
        averageRadio.Text = @"Set";
        averageRadio.UseVisualStyleBackColor = true;
        averageRadio.Visible = false;
        nearRadio.AutoSize = true;
        nearRadio.Location = new Point(14, 55);
        nearRadio.Name = "m_nearbyRouting";
        nearRadio.Size = new Size(58, 17);
        nearRadio.TabIndex = 137;
        nearRadio.TabStop = true;
        nearRadio.Text = @"Near";
        nearRadio.UseVisualStyleBackColor = true;
        nearRadio.Visible = false;
        XValueBox.BackColor = SystemColors.Window;
        XValueBox.DecimalPlaces = 4;
        XValueBox.Enabled = false;
        XValueBox.Increment = new decimal(new[] {1, 0, 0, 0x20000});
        XValueBox.Location = new Point(107, 24);
        XValueBox.Maximum = new decimal(new[] {10000, 0, 0, 0});
        XValueBox.Minimum = new decimal(new[] {10000, 0, 0, -2147483648});
        XValueBox.Name = "m_startPointX";
        XValueBox.Size = new Size(88, 20);
        XValueBox.TabIndex = 0;
        XValueBox.TextAlign = HorizontalAlignment.Right;
        firstPointLabel.AutoSize = true;
        firstPointLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        firstPointLabel.Location = new Point(11, 26);
        firstPointLabel.Name = "m_xAxis2";
        firstPointLabel.Size = new Size(54, 13);
        firstPointLabel.TabIndex = 2;
        firstPointLabel.Text = @"Start Point";
        secondPointLabel.AutoSize = true;
        secondPointLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        secondPointLabel.Location = new Point(11, 57);
        secondPointLabel.Name = "m_yAxis2";
        secondPointLabel.Size = new Size(54, 13);
        secondPointLabel.TabIndex = 3;
        secondPointLabel.Text = @"End Point";
        secondPointLabel.VisibleChanged += OnSecondLabelVisibleChanged;
        YValueBox.BackColor = SystemColors.Window;
        YValueBox.DecimalPlaces = 4;
        YValueBox.Enabled = false;
        YValueBox.Increment = new decimal(new[] {1, 0, 0, 0x20000});
        YValueBox.Location = new Point(107, 55);
        YValueBox.Maximum = new decimal(new[] {10000, 0, 0, 0});
        YValueBox.Minimum = new decimal(new[] {10000, 0, 0, -2147483648});
        YValueBox.Name = "m_startPointY";
        YValueBox.Size = new Size(88, 20);
        YValueBox.TabIndex = 1;
        YValueBox.TextAlign = HorizontalAlignment.Right;
        readOnlyCheck.AutoSize = true;
        readOnlyCheck.Location = new Point(23, 192);
        readOnlyCheck.Name = "m_readOnly";
        readOnlyCheck.Size = new Size(113, 17);
        readOnlyCheck.TabIndex = 16;
        readOnlyCheck.Text = @"Read Only Mode";
        readOnlyCheck.UseVisualStyleBackColor = true;
        readOnlyCheck.CheckedChanged += OnReadOnlyChanged;
        elementLabel.AutoSize = true;
        elementLabel.Location = new Point(6, 26);
        elementLabel.Name = "m_elementLabel";
        elementLabel.Size = new Size(49, 13);
        elementLabel.TabIndex = 1;
        elementLabel.Text = @"Element";
        PointInfoBox.BackColor = SystemColors.GradientActiveCaption;
        PointInfoBox.Location = new Point(61, 23);
        PointInfoBox.Name = "m_selectedElement";
        PointInfoBox.RightToLeft = RightToLeft.No;
        PointInfoBox.Size = new Size(143, 20);
        PointInfoBox.TabIndex = 2;
        PointInfoBox.Text = @"Arc";
        PointInfoBox.TextAlign = HorizontalAlignment.Center;
        ShapeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        ShapeLabel.AutoSize = true;
        ShapeLabel.ForeColor = SystemColors.ControlText;
        ShapeLabel.Location = new Point(24, 242);
        ShapeLabel.Name = "m_layerLabel";
        ShapeLabel.Size = new Size(50, 13);
        ShapeLabel.TabIndex = 151;
        ShapeLabel.Text = @"Drawing";
        ShapeCombo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        ShapeCombo.Enabled = false;
        ShapeCombo.FormattingEnabled = true;
        ShapeCombo.Location = new Point(81, 239);
        ShapeCombo.Name = "m_layerCombo";
        ShapeCombo.Size = new Size(135, 21);
        ShapeCombo.TabIndex = 9;
        doneButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        doneButton.Location = new Point(160, 328);
        doneButton.Name = "m_buttonTick";
        doneButton.Size = new Size(75, 23);
        doneButton.TabIndex = 145;
        doneButton.Text = @"Done";
        doneButton.UseVisualStyleBackColor = true;
        doneButton.Click += OnDoneClick;
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(79, 328);
        cancelButton.Name = "m_buttonCancel";
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 146;
        cancelButton.Text = @"Cancel";
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += OnCancelClick;
        redoButton.FlatStyle = FlatStyle.Flat;
        redoButton.Image = (Image) resources.GetObject("m_buttonRedo.Image");
        redoButton.Location = new Point(48, 328);
        redoButton.Name = "m_buttonRedo";
        redoButton.Size = new Size(23, 23);
        redoButton.TabIndex = 152;
        redoButton.UseVisualStyleBackColor = true;
        redoButton.Click += OnRedoClick;
        undoButton.FlatStyle = FlatStyle.Flat;
        undoButton.Image = (Image) resources.GetObject("m_buttonUndo.Image");
        undoButton.Location = new Point(19, 328);
        undoButton.Name = "m_buttonUndo";
        undoButton.Size = new Size(23, 23);
        undoButton.TabIndex = 151;
        undoButton.UseVisualStyleBackColor = true;
        undoButton.Click += OnUndoClick;
        AcceptButton = doneButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(264, 366);
        Controls.Add(redoButton);
        Controls.Add(undoButton);
        Controls.Add(doneButton);
        Controls.Add(cancelButton);
        Controls.Add(mainPanel);
        Controls.Add(ModeTabs);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "VisualCAD";
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        Text = @"VisualQ4M";
        FormClosed += OnFormClosed;
        Load += OnFormLoad;
        MouseEnter += OnFormMouseEnter;
        ModeTabs.ResumeLayout(false);
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        geometryGroup.ResumeLayout(false);
        geometryGroup.PerformLayout();
        coordinateGroup.ResumeLayout(false);
        coordinateGroup.PerformLayout();
        XValueBox.EndInit();
        YValueBox.EndInit();
        ResumeLayout(false);
    }

    private sealed partial class IdFilter
    {
        public int TargetId;

        /// <summary>
        /// Predicate for List.Find in SelectShape, true for a shape whose Id equals TargetId.
        /// </summary>
        public bool Matches(Shape shape)
        {
            return shape.Id == TargetId;
        }
    }
}
