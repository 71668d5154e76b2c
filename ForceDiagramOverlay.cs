/*
 * Draws a load case as filled node quads over the canvas. ShowLoadCase copies visibility, colour,
 * alpha and zoom from the case's style, builds scaled coordinates when the zoom is nonzero, and
 * subscribes the render handler; ShowLoads and HideLoads switch drawing on and off. The handler
 * draws with the scaled coordinates, or with the form's marked-point coordinates when the zoom is
 * zero.
 */
using System.Drawing;
using GLView;

internal sealed class ForceDiagramOverlay
{

    public static MainForm mainForm;

    public static bool isVisible;

    public static Color fillColor;

    public static int alpha;

    public static float loadMagnitude;

    public ForceDiagramOverlay()
    {
    }

    public static void ShowLoadCase(Catalog loadCase)
    {
        isVisible = loadCase.IsDraw;
        fillColor = loadCase.Style.ColorStart;
        alpha = loadCase.Style.Samples;
        loadMagnitude = loadCase.Style.Zoom;
        if (loadMagnitude != 0f)
        {
            mainForm.ZValues = MeshBuilder.BuildMarkedPointCoordsScaled(loadMagnitude);
        }
        if (isVisible)
        {
            // Any earlier handler is removed first, so HideLoads removes the only one.
            mainForm.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRenderLoads);
            mainForm.Canvas.Render += new GLCanvas2D.RenderHandler(OnRenderLoads);
            mainForm.ChartSeries.Add(loadCase);
        }
    }

    public static void ShowLoads()
    {
        // Loads are shown again only when the form already has X values.
        if (mainForm.XValues != null && mainForm.XValues.Count > 0)
        {
            isVisible = true;
            mainForm.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRenderLoads);
            mainForm.Canvas.Render += new GLCanvas2D.RenderHandler(OnRenderLoads);
        }
    }

    public static void HideLoads()
    {
        isVisible = false;
        mainForm.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRenderLoads);
    }

    public static void OnRenderLoads(object sender, Canvas2DRenderEventArgs e)
    {
        if (isVisible)
        {
            if (loadMagnitude == 0f)
            {
                e.Graphics.DrawNodeQuad(mainForm.StepIndices, mainForm.YValues, Color.FromArgb(alpha, fillColor));
                return;
            }
            e.Graphics.DrawNodeQuad(mainForm.StepIndices, mainForm.ZValues, Color.FromArgb(alpha, fillColor));
        }
    }
}
