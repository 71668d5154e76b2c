using System.Drawing;
using GLView;

/// <summary>
/// Writes the 1-based position of each output node beside it on the canvas while enabled. Owner
/// must be set before SetRenderEnabled runs.
/// </summary>
internal sealed class OutputNumberOverlay
{
    public static MainForm Owner;
    public static bool IsRenderEnabled;
    public static Color TextColor;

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
        for (int i = 0; i < Owner.ModelData.PendingEdges.Count; i++)
        {
            Cell node = Owner.ModelData.PendingEdges[i];
            e.Graphics.DrawRasterText(new PointF(node.X, node.Y), (i + 1).ToString(), TextColor);
        }
    }
}
