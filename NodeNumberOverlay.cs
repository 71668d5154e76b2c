using System.Drawing;
using GLView;

/// <summary>
/// Writes each active node's number beside it on the canvas while enabled. Owner must be set
/// before SetRenderEnabled runs.
/// </summary>
internal sealed class NodeNumberOverlay
{
    public static MainForm Owner;
    public static bool IsRenderEnabled;
    public static Color TextColor;

    /// <summary>
    /// The handler is taken off before it is added again, so repeated calls draw once.
    /// </summary>
    public static void SetRenderEnabled(Color color, bool enabled)
    {
        IsRenderEnabled = enabled;
        TextColor = color;
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        if (enabled)
        {
            Owner.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
        }
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        foreach (Cell node in Owner.ModelData.Edges)
        {
            e.Graphics.DrawRasterText(new PointF(node.X, node.Y), node.Number.ToString(), TextColor);
        }
    }
}
