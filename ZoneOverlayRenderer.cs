/*
 * Draws filled zone quads on the 2D canvas from indices built for a catalog window's sample count.
 * Drawing is switched by subscribing drawZones to the canvas Render event and by a shared flag
 * that drawZones checks on each render.
 */
using System.Collections.Generic;
using System.Drawing;
using GLView;

internal sealed class ZoneOverlayRenderer
{
    public static MainForm Document;
    public static bool IsOverlayEnabled;
    public static List<int> ZoneIndices;

    public ZoneOverlayRenderer()
    {
    }

    public static void UpdateZones(Catalog window)
    {
        ZoneIndices = MeshBuilder.BuildUniformColorData(window.Style.Samples);
        // Only a change of the window's draw state acts here. Turning it off only clears the flag,
        // so drawZones stays subscribed but draws nothing.
        if (window.IsDraw != IsOverlayEnabled)
        {
            IsOverlayEnabled = window.IsDraw;
            if (IsOverlayEnabled)
            {
                Document.Canvas.Render += new GLCanvas2D.RenderHandler(drawZones);
                Document.ChartSeries.Add(window);
            }
        }
    }

    public static void Enable()
    {
        IsOverlayEnabled = true;
        Document.Canvas.Render += new GLCanvas2D.RenderHandler(drawZones);
    }

    public static void Disable()
    {
        IsOverlayEnabled = false;
        Document.Canvas.Render -= new GLCanvas2D.RenderHandler(drawZones);
    }

    private static void drawZones(object sender, Canvas2DRenderEventArgs e)
    {
        if (IsOverlayEnabled)
        {
            e.Graphics.FillZoneQuad(Document.XValues, ZoneIndices);
        }
    }
}
