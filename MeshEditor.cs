/// <summary>
/// Edits a grid of marker points, and the cells between them, in response to mouse events on the
/// shared MainForm held in Session. Mouse-down handlers test whether the cursor falls in a square
/// handle around a marker or cell center, and store the selection on Session, with 999999 meaning
/// nothing is selected. Drag handlers then move markers, or a cell's four corners using offsets
/// captured at mouse-down, and rebuild every cell center from the markers. Two click handlers bend
/// one line of markers onto a polyline taken from a text file or a single shape. Several paths then
/// start GridHistory's capture worker, and the drag paths invalidate the canvas to repaint.
/// </summary>
internal sealed class MeshEditor
{
    /// <summary>
    /// Form whose ModelData, selection fields, key flags, cursor position and canvas every handler
    /// here reads and writes; it must be assigned before any handler runs.
    /// </summary>
    public static MainForm Session;

    /// <summary>
    /// Copy of a marker's position, written on a left-button marker grab and by the curve fits just
    /// before each marker they move.
    /// </summary>
    private static System.Drawing.PointF grabbedMarker;

    /// <summary>
    /// Corner positions of the grabbed cell at mouse-down. The digits give the row step, then the
    /// column step, from marker [row][column], so 01 is [row][column + 1] and 10 is [row +
    /// 1][column].
    /// </summary>
    private static System.Drawing.PointF startCorner00;

    private static System.Drawing.PointF startCorner01;

    private static System.Drawing.PointF startCorner11;

    private static System.Drawing.PointF startCorner10;

    /// <summary>
    /// Distances along X between the grabbed cell's center and each corner. Corners 00 and 01 are
    /// stored as center minus marker, 11 and 10 as marker minus center, and ApplyGrabOffsets
    /// applies each with the matching sign.
    /// </summary>
    private static float offsetX00;

    private static float offsetX01;

    private static float offsetX11;

    private static float offsetX10;

    /// <summary>
    /// Same as the X offsets but along Y. Here corners 00 and 10 are stored as center minus marker,
    /// and 01 and 11 as marker minus center.
    /// </summary>
    private static float offsetY00;

    private static float offsetY01;

    private static float offsetY11;

    private static float offsetY10;

    /// <summary>
    /// Sets each cell's center to the plain average of its four surrounding markers. Markers
    /// therefore needs one more row and one more column than the RightMargin by TopMargin cell
    /// range walked here. Example: corners (0,0), (2,0), (2,2), (0,2) give a center of (1,1).
    /// </summary>
    public static void UpdateCellCenters()
    {
        for (int row = 0; row < Session.ModelData.RightMargin; row++) {
            for (int column = 0; column < Session.ModelData.TopMargin; column++) {
                float x00 = Session.ModelData.Markers[row][column].X;
                float y00 = Session.ModelData.Markers[row][column].Y;
                float x01 = Session.ModelData.Markers[row][column + 1].X;
                float y01 = Session.ModelData.Markers[row][column + 1].Y;
                float x11 = Session.ModelData.Markers[row + 1][column + 1].X;
                float y11 = Session.ModelData.Markers[row + 1][column + 1].Y;
                float x10 = Session.ModelData.Markers[row + 1][column].X;
                float y10 = Session.ModelData.Markers[row + 1][column].Y;
                Session.ModelData.Cells[row][column].Center.X = (x00 + x01 + x11 + x10) / 4f;
                Session.ModelData.Cells[row][column].Center.Y = (y00 + y01 + y11 + y10) / 4f;
            }
        }
    }

    /// <summary>
    /// Moves the four corners of the selected cell (SelectedZone, SelectedLayer) so they keep their
    /// grab-time offsets from its current center, which shifts the quad without changing its shape.
    /// Example: center (5,5) with corner 00 at (4,4) stores offsets 1 and 1, and moving the center
    /// to (7,6) puts that corner at (6,5).
    /// </summary>
    public static void ApplyGrabOffsets()
    {
        ChartData chart = Session.ModelData;
        int row = Session.SelectedZone;
        int column = Session.SelectedLayer;
        chart.Markers[row][column].X = chart.Cells[row][column].Center.X - offsetX00;
        chart.Markers[row][column + 1].X = chart.Cells[row][column].Center.X - offsetX01;
        chart.Markers[row + 1][column + 1].X = chart.Cells[row][column].Center.X + offsetX11;
        chart.Markers[row + 1][column].X = chart.Cells[row][column].Center.X + offsetX10;
        chart.Markers[row][column].Y = chart.Cells[row][column].Center.Y - offsetY00;
        chart.Markers[row][column + 1].Y = chart.Cells[row][column].Center.Y + offsetY01;
        chart.Markers[row + 1][column + 1].Y = chart.Cells[row][column].Center.Y + offsetY11;
        chart.Markers[row + 1][column].Y = chart.Cells[row][column].Center.Y - offsetY10;
        // Neighbouring cells use these same corner markers, so all centers are recomputed, not
        // just the dragged one.
        UpdateCellCenters();
    }

    /// <summary>
    /// Clears the marker selection, then tests the cursor against a DefaultWidth-sized handle built
    /// around the marker at ActiveSelection.MarkerRow/MarkerColumn. A left-button hit selects that
    /// marker for the drag handlers. A right-button hit selects it and opens ProjectState as a
    /// modal dialog owned by Session.
    /// </summary>
    public static void OnGridMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // 999999 is the value the drag handlers check for. A press that misses the handle leaves
        // it set, so later drags do nothing.
        Session.SelectedRow = 999999;
        Session.SelectedColumn = 999999;
        int row = ActiveSelection.MarkerRow;
        int column = ActiveSelection.MarkerColumn;
        if (e.Button == System.Windows.Forms.MouseButtons.Left) {
            System.Drawing.PointF marker = new System.Drawing.PointF(Session.ModelData.Markers[row][column].X, Session.ModelData.Markers[row][column].Y);
            System.Drawing.RectangleF handle = new System.Drawing.RectangleF(GeometryHelper.GetCorner(marker, DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
            if (Geometry.Contains(Session.CursorWorldPoint, handle)) {
                Session.SelectedRow = row;
                Session.SelectedColumn = column;
                grabbedMarker = new System.Drawing.PointF(Session.ModelData.Markers[row][column].X, Session.ModelData.Markers[row][column].Y);
            }
        }
        if (e.Button == System.Windows.Forms.MouseButtons.Right) {
            System.Drawing.PointF menuMarker = new System.Drawing.PointF(Session.ModelData.Markers[row][column].X, Session.ModelData.Markers[row][column].Y);
            System.Drawing.RectangleF menuHandle = new System.Drawing.RectangleF(GeometryHelper.GetCorner(menuMarker, DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
            if (Geometry.Contains(Session.CursorWorldPoint, menuHandle)) {
                Session.SelectedRow = row;
                Session.SelectedColumn = column;
                ProjectState dialog = new ProjectState();
                dialog.ShowDialog(Session);
            }
        }
    }

    /// <summary>
    /// While the left button is held on a selected marker, moves it to the cursor. The X and Y key
    /// flags instead spread the move along the marker's row, its column, or both. Afterwards cell
    /// centers are rebuilt and the canvas is invalidated to repaint.
    /// </summary>
    public static void OnGridDrag(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && Session.SelectedRow != 999999 && Session.SelectedColumn != 999999) {
            // No axis key: only the selected marker moves, to the exact cursor position.
            if (!Session.IsXKeyDown && !Session.IsYKeyDown) {
                Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].X = Session.CursorWorldPoint.X;
                Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
            }
            else {
                int row, column;
                // X key alone: the selected marker takes the cursor Y, and every marker in its
                // row, columns 0 to TickCount - 1, takes the cursor X, so the row lines up on one
                // X value.
                if (Session.IsXKeyDown && !Session.IsYKeyDown) {
                    Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
                    // The outer loop only acts when rowIndex equals SelectedRow, so just that row
                    // changes and the other rows are passed over.
                    for (int rowIndex = 0; rowIndex < Session.ModelData.BottomMargin; rowIndex++) {
                        for (int columnIndex = 0; columnIndex < Session.ModelData.TickCount; columnIndex++) {
                            if (rowIndex == Session.SelectedRow) {
                                Session.ModelData.Markers[Session.SelectedRow][columnIndex].X = Session.CursorWorldPoint.X;
                            }
                        }
                    }
                }
                else if (!Session.IsXKeyDown && Session.IsYKeyDown) {
                    // Y key alone is the mirror case: the selected marker takes the cursor X, and
                    // every marker in its column, rows 0 to BottomMargin - 1, takes the cursor Y.
                    Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].X = Session.CursorWorldPoint.X;
                    for (int rowIndex = 0; rowIndex < Session.ModelData.BottomMargin; rowIndex++) {
                        for (int columnIndex = 0; columnIndex < Session.ModelData.TickCount; columnIndex++) {
                            if (columnIndex == Session.SelectedColumn) {
                                Session.ModelData.Markers[rowIndex][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
                            }
                        }
                    }
                }
                else if (Session.IsXKeyDown && Session.IsYKeyDown) {
                    // Both keys: the selected row takes the cursor X and the selected column takes
                    // the cursor Y, so the selected marker, lying in both, ends exactly at the
                    // cursor.
                    for (row = 0; row < Session.ModelData.BottomMargin; row++) {
                        for (column = 0; column < Session.ModelData.TickCount; column++) {
                            if (row == Session.SelectedRow) {
                                Session.ModelData.Markers[Session.SelectedRow][column].X = Session.CursorWorldPoint.X;
                            }
                            if (column == Session.SelectedColumn) {
                                Session.ModelData.Markers[row][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
                            }
                        }
                    }
                }
            }
            // Centers derive from markers, so they are rebuilt before the repaint.
            UpdateCellCenters();
            Session.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// Applies the same marker edits as OnGridDrag for the current cursor position and key flags.
    /// It then starts GridHistory's capture worker instead of rebuilding centers or invalidating
    /// the canvas.
    /// </summary>
    public static void OnGridDragRedraw(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && Session.SelectedRow != 999999 && Session.SelectedColumn != 999999) {
            if (!Session.IsXKeyDown && !Session.IsYKeyDown) {
                Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].X = Session.CursorWorldPoint.X;
                Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
            }
            else {
                int row, column;
                if (Session.IsXKeyDown && !Session.IsYKeyDown) {
                    Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
                    for (int rowIndex = 0; rowIndex < Session.ModelData.BottomMargin; rowIndex++) {
                        for (int columnIndex = 0; columnIndex < Session.ModelData.TickCount; columnIndex++) {
                            if (rowIndex == Session.SelectedRow) {
                                Session.ModelData.Markers[Session.SelectedRow][columnIndex].X = Session.CursorWorldPoint.X;
                            }
                        }
                    }
                }
                else if (!Session.IsXKeyDown && Session.IsYKeyDown) {
                    Session.ModelData.Markers[Session.SelectedRow][Session.SelectedColumn].X = Session.CursorWorldPoint.X;
                    for (int rowIndex = 0; rowIndex < Session.ModelData.BottomMargin; rowIndex++) {
                        for (int columnIndex = 0; columnIndex < Session.ModelData.TickCount; columnIndex++) {
                            if (columnIndex == Session.SelectedColumn) {
                                Session.ModelData.Markers[rowIndex][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
                            }
                        }
                    }
                }
                else if (Session.IsXKeyDown && Session.IsYKeyDown) {
                    for (row = 0; row < Session.ModelData.BottomMargin; row++) {
                        for (column = 0; column < Session.ModelData.TickCount; column++) {
                            if (row == Session.SelectedRow) {
                                Session.ModelData.Markers[Session.SelectedRow][column].X = Session.CursorWorldPoint.X;
                            }
                            if (column == Session.SelectedColumn) {
                                Session.ModelData.Markers[row][Session.SelectedColumn].Y = Session.CursorWorldPoint.Y;
                            }
                        }
                    }
                }
            }
            GridHistory.StartCaptureWorker();
        }
    }

    /// <summary>
    /// Clears the cell selection, then tests the cursor against a handle around the center of the
    /// cell at ActiveSelection.CellRow/CellColumn. A value of -1 in either index means no cell and
    /// skips both buttons. A left-button hit selects the cell and captures the corner offsets and
    /// start positions; a right-button hit selects it and opens PointPropertiesDialog modally.
    /// </summary>
    public static void OnCellMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        Session.SelectedZone = 999999;
        Session.SelectedLayer = 999999;
        int row = ActiveSelection.CellRow;
        int column = ActiveSelection.CellColumn;
        System.Drawing.PointF center, menuCenter;
        if (e.Button == System.Windows.Forms.MouseButtons.Left && row != -1 && column != -1) {
            center = Session.ModelData.Cells[row][column].Center;
            System.Drawing.RectangleF handle = new System.Drawing.RectangleF(GeometryHelper.GetCorner(center, DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
            if (Geometry.Contains(Session.CursorWorldPoint, handle)) {
                Session.SelectedZone = row;
                Session.SelectedLayer = column;
                // Offsets are measured from the current center, so ApplyGrabOffsets puts back
                // exactly these corners while the center has not moved.
                offsetX00 = Session.ModelData.Cells[row][column].Center.X - Session.ModelData.Markers[row][column].X;
                offsetX01 = Session.ModelData.Cells[row][column].Center.X - Session.ModelData.Markers[row][column + 1].X;
                offsetX11 = Session.ModelData.Markers[row + 1][column + 1].X - Session.ModelData.Cells[row][column].Center.X;
                offsetX10 = Session.ModelData.Markers[row + 1][column].X - Session.ModelData.Cells[row][column].Center.X;
                offsetY00 = Session.ModelData.Cells[row][column].Center.Y - Session.ModelData.Markers[row][column].Y;
                offsetY01 = Session.ModelData.Markers[row][column + 1].Y - Session.ModelData.Cells[row][column].Center.Y;
                offsetY11 = Session.ModelData.Markers[row + 1][column + 1].Y - Session.ModelData.Cells[row][column].Center.Y;
                offsetY10 = Session.ModelData.Cells[row][column].Center.Y - Session.ModelData.Markers[row + 1][column].Y;
                startCorner00 = new System.Drawing.PointF(Session.ModelData.Markers[row][column].X, Session.ModelData.Markers[row][column].Y);
                startCorner01 = new System.Drawing.PointF(Session.ModelData.Markers[row][column + 1].X, Session.ModelData.Markers[row][column + 1].Y);
                startCorner11 = new System.Drawing.PointF(Session.ModelData.Markers[row + 1][column + 1].X, Session.ModelData.Markers[row + 1][column + 1].Y);
                startCorner10 = new System.Drawing.PointF(Session.ModelData.Markers[row + 1][column].X, Session.ModelData.Markers[row + 1][column].Y);
            }
        }
        if (e.Button == System.Windows.Forms.MouseButtons.Right && row != -1 && column != -1) {
            menuCenter = Session.ModelData.Cells[row][column].Center;
            System.Drawing.RectangleF menuHandle = new System.Drawing.RectangleF(GeometryHelper.GetCorner(menuCenter, DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
            if (Geometry.Contains(Session.CursorWorldPoint, menuHandle)) {
                Session.SelectedZone = row;
                Session.SelectedLayer = column;
                PointPropertiesDialog dialog = new PointPropertiesDialog();
                dialog.ShowDialog(Session);
            }
        }
    }

    /// <summary>
    /// Moves the selected cell's center to the cursor. ApplyGrabOffsets then carries its four
    /// corners along by the same amount and rebuilds all centers before the repaint.
    /// </summary>
    public static void OnCellDrag(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && Session.SelectedZone != 999999 && Session.SelectedLayer != 999999) {
            Session.ModelData.Cells[Session.SelectedZone][Session.SelectedLayer].Center.X = Session.CursorWorldPoint.X;
            Session.ModelData.Cells[Session.SelectedZone][Session.SelectedLayer].Center.Y = Session.CursorWorldPoint.Y;
            ApplyGrabOffsets();
            Session.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// Starts GridHistory's capture worker only when the event comes from the left button while a
    /// cell is selected.
    /// </summary>
    public static void OnCellMouseUpRedraw(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && Session.SelectedZone != 999999 && Session.SelectedLayer != 999999) {
            GridHistory.StartCaptureWorker();
        }
    }

    /// <summary>
    /// In Add selection mode, a left click on the active marker's handle loads a polyline and fits
    /// the markers of the active column to it. The polyline comes from the single selected, visible
    /// shape in ExtraSections, or from a text file when no shape is selected. More than one
    /// selected shape shows a message and fits nothing. The canvas repaints after any click on the
    /// handle, even when nothing was loaded.
    /// </summary>
    public static void OnImportPointsClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && Session.Canvas.SelectionMode == GLView.GLCanvas2D.SelectMode.Add) {
            System.Drawing.PointF marker = new System.Drawing.PointF(Session.ModelData.Markers[ActiveSelection.MarkerRow][ActiveSelection.MarkerColumn].X, Session.ModelData.Markers[ActiveSelection.MarkerRow][ActiveSelection.MarkerColumn].Y);
            System.Drawing.RectangleF handle = new System.Drawing.RectangleF(GeometryHelper.GetCorner(marker, DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
            if (Geometry.Contains(Session.CursorWorldPoint, handle)) {
                System.Collections.Generic.List<System.Drawing.PointF> points = new System.Collections.Generic.List<System.Drawing.PointF>();
                System.Collections.Generic.List<Shape> shapes = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(Session.ExtraSections, shape => shape.IsSelected && !shape.IsHidden));
                if (shapes.Count > 1) {
                    System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123451928), Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                }
                else if (shapes.Count == 0) {
                    System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
                    openDialog.InitialDirectory = ResourceStringCache.GetString(123382590);
                    openDialog.Filter = ResourceStringCache.GetString(123382730);
                    // FilterIndex is 1-based, so this preselects the second entry of the filter
                    // string.
                    openDialog.FilterIndex = 2;
                    openDialog.RestoreDirectory = true;
                    if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        // Each line must be "x,y". A line with no comma or a non-numeric value
                        // is skipped; values are parsed with the current culture.
                        foreach (string line in System.IO.File.ReadAllLines(openDialog.FileName)) {
                            string[] parts = line.Trim().Split(',');
                            float x, y;
                            if (parts.Length >= 2 && float.TryParse(parts[0], out x) && float.TryParse(parts[1], out y)) {
                                points.Add(new System.Drawing.PointF(x, y));
                            }
                        }
                    }
                }
                else if (shapes.Count == 1) {
                    points = shapes[0].Points;
                }
                // An empty list, from a cancelled dialog, no parsable lines or the several-shapes
                // case, skips the fit; FitRowToCurve reads curve[0] and needs at least one point.
                if (points.Count > 0) {
                    // FitRowToCurve may reverse the list it receives in place.
                    FitRowToCurve(points);
                    StatusUpdater.UpdateStatusText();
                    UpdateCellCenters();
                }
                Session.Canvas.Invalidate();
            }
        }
    }

    /// <summary>
    /// For each of BottomMargin rows, moves the marker in column ActiveSelection.MarkerColumn
    /// vertically onto the polyline: its X is kept and its Y becomes the curve's height at that X.
    /// Markers left of the first point or right of the last point take that end point's Y instead.
    /// The edit ends by starting GridHistory's capture worker.
    /// </summary>
    private static void FitRowToCurve(System.Collections.Generic.List<System.Drawing.PointF> curve)
    {
        System.Collections.Generic.List<System.Drawing.PointF> points = curve;
        // Reverses the list in place when it runs right to left, so the first point has the lower
        // X; only the two end points are compared.
        if (curve[0].X > curve[curve.Count - 1].X) {
            curve.Reverse();
        }
        int segment = 0;
        for (int row = 0; row < Session.ModelData.BottomMargin; row++) {
            segment = 0;
            // Finds the first segment whose X span contains the marker's X. If none does, the loop
            // exits with segment equal to Count - 1, and this pass leaves the marker unchanged.
            for (; segment < points.Count - 1; segment++) {
                if (Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].X >= points[segment].X) {
                    if (Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].X <= points[segment + 1].X) {
                        break;
                    }
                }
            }
            if (segment + 1 < points.Count) {
                float x1 = points[segment].X;
                float y1 = points[segment].Y;
                float x2 = points[segment + 1].X;
                float y2 = points[segment + 1].Y;
                float x3 = Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].X;
                // The marker's X becomes a vertical line from y = -1e10 to y = 1e10, which is
                // intersected with the segment.
                float y3 = -1e+10f;
                float x4 = Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].X;
                float y4 = 1e+10f;
                // Since x3 equals x4, this reduces to t = (x3 - x1) / (x2 - x1), and the ±1e10
                // span cancels out. Example: segment (0,0) to (10,20) with marker X 4 gives t =
                // 0.4 and newY = 8.
                float t = ((x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3)) / ((y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1));
                float newY = y1 + t * (y2 - y1);
                grabbedMarker = new System.Drawing.PointF(Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].X, Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].Y);
                Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].Y = newY;
            }
        }
        // Clamping pass: outside the curve's X range, the end point's Y is copied flat. With a
        // single point the segment search never matches, so every marker strictly left or right of
        // it takes its Y, and a marker at the same X keeps its own.
        for (int row = 0; row < Session.ModelData.BottomMargin; row++) {
            if (Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].X < points[0].X) {
                Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].Y = points[0].Y;
            }
            if (Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].X > points[points.Count - 1].X) {
                Session.ModelData.Markers[row][ActiveSelection.MarkerColumn].Y = points[points.Count - 1].Y;
            }
        }
        GridHistory.StartCaptureWorker();
    }

    /// <summary>
    /// Left-click counterpart of OnImportPointsClick that works on the active marker row. It needs
    /// no selection mode, takes a highlighted rather than a selected visible shape, and with
    /// several such shapes loads nothing and shows no message. The polyline goes to
    /// FitColumnToCurve.
    /// </summary>
    public static void OnLoadCurveClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left) {
            System.Drawing.PointF marker = new System.Drawing.PointF(Session.ModelData.Markers[ActiveSelection.MarkerRow][ActiveSelection.MarkerColumn].X, Session.ModelData.Markers[ActiveSelection.MarkerRow][ActiveSelection.MarkerColumn].Y);
            System.Drawing.RectangleF handle = new System.Drawing.RectangleF(GeometryHelper.GetCorner(marker, DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
            if (Geometry.Contains(Session.CursorWorldPoint, handle)) {
                System.Collections.Generic.List<System.Drawing.PointF> points = new System.Collections.Generic.List<System.Drawing.PointF>();
                System.Collections.Generic.List<Shape> shapes = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(Session.ExtraSections, shape => shape.IsHighlighted && !shape.IsHidden));
                if (shapes.Count == 0) {
                    System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
                    openDialog.InitialDirectory = ResourceStringCache.GetString(123382590);
                    openDialog.Filter = ResourceStringCache.GetString(123382730);
                    openDialog.FilterIndex = 2;
                    openDialog.RestoreDirectory = true;
                    if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        // Same x,y line format and skipping rules as in OnImportPointsClick.
                        foreach (string line in System.IO.File.ReadAllLines(openDialog.FileName)) {
                            string[] parts = line.Trim().Split(',');
                            float x, y;
                            if (parts.Length >= 2 && float.TryParse(parts[0], out x) && float.TryParse(parts[1], out y)) {
                                points.Add(new System.Drawing.PointF(x, y));
                            }
                        }
                    }
                }
                else if (shapes.Count == 1) {
                    points = shapes[0].Points;
                }
                if (points.Count > 0) {
                    FitColumnToCurve(points);
                    StatusUpdater.UpdateStatusText();
                    UpdateCellCenters();
                }
                Session.Canvas.Invalidate();
            }
        }
    }

    /// <summary>
    /// Mirror of FitRowToCurve with the axes swapped. For each of TickCount columns, the marker in
    /// row ActiveSelection.MarkerRow keeps its Y and takes the curve's X at that Y. The list is
    /// first reversed in place if its first point has the higher Y.
    /// </summary>
    private static void FitColumnToCurve(System.Collections.Generic.List<System.Drawing.PointF> curve)
    {
        System.Collections.Generic.List<System.Drawing.PointF> points = curve;
        if (curve[0].Y > curve[curve.Count - 1].Y) {
            curve.Reverse();
        }
        int segment = 0;
        for (int column = 0; column < Session.ModelData.TickCount; column++) {
            segment = 0;
            // Finds the first segment whose Y span contains the marker's Y. A marker matching no
            // segment is left for the clamping pass.
            for (; segment < points.Count - 1; segment++) {
                if (Session.ModelData.Markers[ActiveSelection.MarkerRow][column].Y >= points[segment].Y) {
                    if (Session.ModelData.Markers[ActiveSelection.MarkerRow][column].Y <= points[segment + 1].Y) {
                        break;
                    }
                }
            }
            if (segment + 1 < points.Count) {
                float x1 = points[segment].X;
                float y1 = points[segment].Y;
                float x2 = points[segment + 1].X;
                float y2 = points[segment + 1].Y;
                float x3 = -1e+10f;
                float y3 = Session.ModelData.Markers[ActiveSelection.MarkerRow][column].Y;
                float x4 = 1e+10f;
                float y4 = Session.ModelData.Markers[ActiveSelection.MarkerRow][column].Y;
                // Since y3 equals y4, this reduces to t = (y3 - y1) / (y2 - y1). Example: segment
                // (0,0) to (20,10) with marker Y 5 gives t = 0.5 and newX = 10.
                float t = ((x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3)) / ((y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1));
                float newX = x1 + t * (x2 - x1);
                grabbedMarker = new System.Drawing.PointF(Session.ModelData.Markers[ActiveSelection.MarkerRow][column].X, Session.ModelData.Markers[ActiveSelection.MarkerRow][column].Y);
                Session.ModelData.Markers[ActiveSelection.MarkerRow][column].X = newX;
            }
        }
        // Markers with Y below the first point's Y or above the last point's Y take that end
        // point's X.
        for (int column = 0; column < Session.ModelData.TickCount; column++) {
            if (Session.ModelData.Markers[ActiveSelection.MarkerRow][column].Y < points[0].Y) {
                Session.ModelData.Markers[ActiveSelection.MarkerRow][column].X = points[0].X;
            }
            if (Session.ModelData.Markers[ActiveSelection.MarkerRow][column].Y > points[points.Count - 1].Y) {
                Session.ModelData.Markers[ActiveSelection.MarkerRow][column].X = points[points.Count - 1].X;
            }
        }
        // The capture worker is started once, after the whole row has been fitted.
        GridHistory.StartCaptureWorker();
    }
}
