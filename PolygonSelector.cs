using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GLView;

/// <summary>
/// Picks a polygon on the main canvas into CurrentProject.SelectionPoints: a left click adds the
/// cursor point, a right click starts over, and a rubber-band rectangle replaces the polygon with
/// its four corners. Each part is switched on by its own Activate flag.
/// </summary>
internal sealed class PolygonSelector {
    public static MainForm CurrentProject;
    private static bool rectangle;

    /// <summary>
    /// Handlers already attached are taken off first, so repeated calls never attach twice.
    /// </summary>
    public static void Activate(bool addPoints, bool followCursor, bool drawOutline, bool rectangleSelect) {
        Deactivate();
        GLCanvas2D canvas = CurrentProject.Canvas;
        if (addPoints) {
            canvas.MouseDown += OnMouseDown;
        }
        if (followCursor) {
            canvas.MouseMove += OnMouseMove;
        }
        if (drawOutline) {
            canvas.Render += OnRender;
        }
        if (rectangleSelect) {
            canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangle;
            canvas.MouseSelect += OnMouseSelect;
        }
        rectangle = rectangleSelect;
    }

    public static void Deactivate() {
        GLCanvas2D canvas = CurrentProject.Canvas;
        canvas.MouseDown -= OnMouseDown;
        canvas.MouseMove -= OnMouseMove;
        canvas.Render -= OnRender;
        canvas.MouseSelect -= OnMouseSelect;
        if (rectangle) {
            canvas.SelectionMode = GLCanvas2D.SelectMode.None;
            rectangle = false;
        }
        canvas.Invalidate();
    }

    /// <summary>
    /// Shows how many active nodes the polygon holds, in the status label of the shape dialog.
    /// </summary>
    public static void UpdateLabelCount() {
        int count = CurrentProject.SelectionPoints.Count < 3 || CurrentProject.ModelData.Edges == null ? 0
            : CurrentProject.ModelData.Edges.Count(cell => Geometry.IsInPolygon(cell.GetPoint(), CurrentProject.SelectionPoints));
        if (CurrentProject.GridState != null) {
            CurrentProject.GridState.infoTextBox.Text = ResourceStringCache.GetString(123463278) + count + ResourceStringCache.GetString(123463178);
        }
    }

    private static void OnMouseDown(object sender, MouseEventArgs e) {
        if (e.Button == MouseButtons.Left) {
            CurrentProject.SelectionPoints.Add(CurrentProject.CursorWorldPoint);
        }
        if (e.Button == MouseButtons.Right) {
            CurrentProject.SelectionPoints.Clear();
        }
        CurrentProject.Canvas.Invalidate();
    }

    private static void OnMouseMove(object sender, MouseEventArgs e) {
        if (CurrentProject.SelectionPoints.Count > 0) {
            CurrentProject.Canvas.Invalidate();
        }
    }

    private static void OnMouseSelect(object sender, Canvas2DMouseSelectEventArgs e) {
        if (e.Button == MouseButtons.Left) {
            PointF a = CurrentProject.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
            PointF c = CurrentProject.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
            CurrentProject.SelectionPoints.Clear();
            CurrentProject.SelectionPoints.AddRange(new PointF[] { a, new PointF(c.X, a.Y), c, new PointF(a.X, c.Y) });
            CurrentProject.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// The polygon so far, closed through the cursor.
    /// </summary>
    private static void OnRender(object sender, Canvas2DRenderEventArgs e) {
        if (CurrentProject.SelectionPoints.Count > 0) {
            e.Graphics.DrawPolygon(CurrentProject.SelectionPoints.Concat(new PointF[] { CurrentProject.CursorWorldPoint }).ToArray(), GeometryHelper.ToWorld(1f), Color.Black);
        }
    }
}
