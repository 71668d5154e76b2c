using System.Collections.Generic;
using GLView;

/// <summary>
/// Fills every placed element in the colour of its material (the material layer). The colours are
/// built when the page is shown, one quad per element in the order of the corner list XValues.
/// </summary>
internal sealed class MaterialOverlay
{
    public static MainForm Document;
    public static bool IsEnabled;
    public static List<int> Colors = new List<int>();

    public static void Show(Catalog layer)
    {
        IsEnabled = layer.IsDraw;
        Colors = MeshBuilder.BuildQuadColorData(layer.Style.Samples);
        Document.Canvas.Render += new GLCanvas2D.RenderHandler(Render);
        if (IsEnabled)
        {
            Document.ChartSeries.Add(layer);
        }
    }

    public static void Hide()
    {
        IsEnabled = false;
        Document.Canvas.Render -= new GLCanvas2D.RenderHandler(Render);
    }

    private static void Render(object sender, Canvas2DRenderEventArgs e)
    {
        if (IsEnabled)
        {
            e.Graphics.FillZoneQuad(Document.XValues, Colors);
        }
    }
}
