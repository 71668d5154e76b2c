using System.Drawing;

/// <summary>
/// Draws the selection polygon being entered (the window's SelectionPoints) on the canvas, and,
/// while the cursor is tracked after the first click, the line from its last point to the cursor.
/// </summary>
internal sealed class HistoryHelper
{
    public static bool Active;

    public static bool IsTracking;

    public static bool DrawingStarted;

    private static MainForm host;

    public HistoryHelper()
    {
    }

    /// <summary>
    /// Begins a new entry: tracking decides whether the cursor line follows the mouse, active
    /// whether the polygon is drawn at all.
    /// </summary>
    public static void Start(bool tracking, bool active)
    {
        IsTracking = tracking;
        Active = active;
        DrawingStarted = false;
        if (host != null)
        {
            host.Canvas.Render -= OnRender;
        }
        host = ChartViewModes.CurrentWindow;
        host.Canvas.Render += OnRender;
    }

    private static void OnRender(object sender, GLView.Canvas2DRenderEventArgs e)
    {
        if (!Active || host.SelectionPoints.Count == 0)
        {
            return;
        }
        e.Graphics.DrawPolyline(host.SelectionPoints.ToArray(), 0f, ChartViewModes.HighlightColor, false);
        if (IsTracking && DrawingStarted)
        {
            e.Graphics.DrawLine(host.SelectionPoints[host.SelectionPoints.Count - 1], host.CursorWorldPoint, 0f, ChartViewModes.HighlightColor, true);
        }
    }
}
