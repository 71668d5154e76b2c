using System;
using System.Drawing;
using GLView;

/// <summary>
/// Draws the selection rectangle on the canvas through its Render event. Owner must be set before
/// the first call.
/// </summary>
internal sealed class Overlay
{
    public static MainForm Owner;
    public static bool Visible;
    public static Color LineColor;
    public static PointF Start;
    public static PointF End;

    /// <summary>
    /// The corners are world points in any order.
    /// </summary>
    public static void SetRectangle(bool visible, Color color, PointF start, PointF end)
    {
        Visible = visible;
        LineColor = color;
        Start = start;
        End = end;
        // Removed first so a repeated call keeps a single subscription.
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        Owner.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
        Owner.Canvas.Invalidate();
    }

    public static void Clear()
    {
        Visible = false;
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        Owner.Canvas.Invalidate();
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        if (Visible)
        {
            e.Graphics.DrawRectangle(new RectangleF(Math.Min(Start.X, End.X), Math.Min(Start.Y, End.Y), Math.Abs(Start.X - End.X), Math.Abs(Start.Y - End.Y)), LineColor);
        }
    }
}
