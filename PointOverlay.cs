using System.Drawing;
using GLView;

/// <summary>
/// Marks the nodes picked into the owner's Annotations list on the canvas. Owner must be set before
/// Attach runs.
/// </summary>
internal sealed class PointOverlay
{
    public static MainForm Owner;

    /// <summary>
    /// The handler is taken off before it is added again, so repeated calls draw once.
    /// </summary>
    public static void Attach()
    {
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        Owner.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        foreach (Cell node in Owner.Annotations)
        {
            e.Graphics.FillEllipse(new PointF(node.X, node.Y), ScaleHelper.GetScaledSize(0.25), ChartViewModes.HighlightColor);
            e.Graphics.DrawEllipse(new PointF(node.X, node.Y), ScaleHelper.GetScaledSize(0.25), Color.Black);
        }
    }
}
