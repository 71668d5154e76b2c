using System.Drawing;
using GLView;

/// <summary>
/// Writes the 1-based number of each slice at its label position on the canvas while enabled.
/// Owner must be set before SetRenderEnabled runs.
/// </summary>
internal sealed class SliceNumberOverlay
{
    public static MainForm Owner;
    public static Color TextColor;

    public static void SetRenderEnabled(Color color, bool enabled)
    {
        TextColor = color;
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        if (enabled)
        {
            Owner.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
        }
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        for (int i = 0; i < Owner.ModelData.Regions.Count; i++)
        {
            e.Graphics.DrawRasterText(Owner.ModelData.Regions[i].Position, (i + 1).ToString(), TextColor);
        }
    }
}
