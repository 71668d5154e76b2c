using System.Drawing;
using System.Linq;

/// <summary>
/// What lies under the cursor (Owner.CursorWorldPoint): the nearest active node within
/// DrawingDefaults.DefaultWidth pixels, the placed element whose outline holds the cursor, the
/// nearest grid marker and the coarse cell that holds the cursor. Found once for each cursor
/// position and kept until the cursor moves or Reset is called.
/// </summary>
internal sealed class ActiveSelection {
    public static MainForm Owner;
    private static PointF cursor;
    private static bool found;
    private static Cell current;
    private static Element currentElement;
    private static int markerRow;
    private static int markerColumn;
    private static int cellRow = -1;
    private static int cellColumn = -1;

    public static Cell Current { get { Find(); return current; } }
    public static Element CurrentElement { get { Find(); return currentElement; } }
    public static int MarkerRow { get { Find(); return markerRow; } }
    public static int MarkerColumn { get { Find(); return markerColumn; } }
    /// <summary>
    /// -1 when no coarse cell holds the cursor.
    /// </summary>
    public static int CellRow { get { Find(); return cellRow; } }
    public static int CellColumn { get { Find(); return cellColumn; } }

    public static void Reset() {
        found = false;
        current = null;
        currentElement = null;
        markerRow = markerColumn = 0;
        cellRow = cellColumn = -1;
    }

    private static void Find() {
        if (found && cursor == Owner.CursorWorldPoint) {
            return;
        }
        Reset();
        found = true;
        cursor = Owner.CursorWorldPoint;
        float best = GeometryHelper.ToWorld(DrawingDefaults.DefaultWidth);
        if (Owner.ModelData.Edges != null) {
            foreach (Cell cell in Owner.ModelData.Edges) {
                float d = Geometry.Distance(cursor, cell.GetPoint());
                if (d <= best) {
                    best = d;
                    current = cell;
                }
            }
        }
        if (Owner.ModelData.Nodes != null) {
            currentElement = Owner.ModelData.Nodes.FirstOrDefault(e => Geometry.IsInPolygon(cursor, e.GetNodes().Take(4).Select(n => n.GetPoint()).ToList()));
        }
        GridNode[][] markers = Owner.ModelData.Markers;
        if (markers == null) {
            return;
        }
        best = float.MaxValue;
        for (int row = 0; row < markers.Length; row++) {
            for (int column = 0; column < markers[row].Length; column++) {
                float d = Geometry.Distance(cursor, new PointF(markers[row][column].X, markers[row][column].Y));
                if (d < best) {
                    best = d;
                    markerRow = row;
                    markerColumn = column;
                }
                if (cellRow == -1 && row + 1 < markers.Length && column + 1 < markers[row].Length && column + 1 < markers[row + 1].Length
                    && Geometry.IsInPolygon(cursor, new PointF[] { Corner(markers[row][column]), Corner(markers[row][column + 1]), Corner(markers[row + 1][column + 1]), Corner(markers[row + 1][column]) })) {
                    cellRow = row;
                    cellColumn = column;
                }
            }
        }
    }

    private static PointF Corner(GridNode marker) {
        return new PointF(marker.X, marker.Y);
    }
}
