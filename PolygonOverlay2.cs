using GLView;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed class PolygonOverlay2
{
    public static MainForm Host;
    public static bool IsActive;
    public static bool ShowVertices;
    public static bool ShowPreview;
    public static System.Drawing.Color OutlineColor;

    public static void Enable(System.Drawing.Color color, bool active, bool preview)
    {
        IsActive = active;
        ShowPreview = preview;
        OutlineColor = color;
        Host.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(OnRender);
    }

    public static void EnableWithVertices(bool vertices, bool preview)
    {
        IsActive = true;
        ShowPreview = preview;
        ShowVertices = vertices;
        Host.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(OnRender);
    }

    public static void Disable()
    {
        IsActive = false;
        ShowPreview = false;
        Host.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(OnRender);
    }

    public static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        if (IsActive)
        {
            if (ShowPreview && Host.PointsBuffer.Count > 0)
            {
                e.Graphics.DrawPolygon(Host.PointsBuffer.ToArray(), GeometryHelper.ToWorld(2f), OutlineColor);
                System.Drawing.PointF lastPoint = new System.Drawing.PointF(Host.PointsBuffer[Host.PointsBuffer.Count - 1].X, Host.PointsBuffer[Host.PointsBuffer.Count - 1].Y);
                e.Graphics.DrawLine(Host.CursorWorldPoint, lastPoint, GeometryHelper.ToWorld(2f), OutlineColor);
            }
            if (Host.IsOrthogonalMode && Host.PointsBuffer.Count > 0)
            {
                foreach (Shape section in Host.ExtraSections)
                {
                    foreach (System.Drawing.PointF vertex in section.Points)
                    {
                        if (Geometry.Distance(Host.CursorWorldPoint, vertex) < GeometryHelper.ToWorld(20f))
                        {
                            e.Graphics.FillEllipse(vertex, GeometryHelper.ToSize(10f), System.Drawing.Color.Green);
                            Host.CursorWorldPoint = vertex;
                            break;
                        }
                    }
                }
                foreach (System.Drawing.PointF point in Host.PointsBuffer)
                {
                    if (Geometry.Distance(Host.CursorWorldPoint, point) < GeometryHelper.ToWorld(20f))
                    {
                        e.Graphics.FillEllipse(point, GeometryHelper.ToSize(10f), System.Drawing.Color.Green);
                        Host.CursorWorldPoint = point;
                        break;
                    }
                }
            }
            e.Graphics.DrawPolygon(Host.PointsBuffer.ToArray(), GeometryHelper.ToWorld(2f), OutlineColor);
            if (ShowVertices)
            {
                foreach (System.Drawing.PointF point in Host.PointsBuffer)
                {
                    float size = DrawingDefaults.DefaultMargin;
                    System.Drawing.RectangleF marker = new System.Drawing.RectangleF(GeometryHelper.GetCorner(point, size), GeometryHelper.ToSize(size));
                    e.Graphics.FillRectangle(marker, OutlineColor);
                    e.Graphics.DrawRectangle(marker, ChartViewModes.OutlineColor);
                }
            }
        }
    }
}
