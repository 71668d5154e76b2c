using System.Drawing;
using GLView;

/// <summary>
/// Marks each fixed node with a small triangle under it while enabled. Owner must be set before
/// SetRenderEnabled runs.
/// </summary>
internal sealed class FixPointOverlay
{
    public static MainForm Owner;
    public static bool IsRenderEnabled;
    public static Color MarkColor;

    public static void SetRenderEnabled(Color color, bool enabled)
    {
        IsRenderEnabled = enabled;
        MarkColor = color;
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        if (enabled)
        {
            Owner.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
        }
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        // Half the scaled marker size, so the triangle keeps its screen size at any zoom.
        float s = ScaleHelper.GetScaledSize(0.5).Width;
        foreach (Cell node in Owner.ModelData.Edges)
        {
            if (node.IsFixed)
            {
                e.Graphics.FillTriangle(new PointF(node.X, node.Y), new PointF(node.X - s, node.Y - 2 * s), new PointF(node.X + s, node.Y - 2 * s), MarkColor);
            }
        }
    }
}
