/*
 * Draws overlay annotation lines on the chart canvas and writes the selected label's name, all
 * through static state, so Context must be set before any method runs. ApplyOptions and Enable
 * each subscribe RenderLines to the canvas Render event, and Disable removes one such
 * subscription. Each subscription runs RenderLines once per frame.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using GLView;

internal sealed class OverlayRenderer2
{
    public static MainForm Context;
    public static bool IsEnabled;
    public static Color LineColor;
    public static int LineAlpha;
    private static float lineWidth;

    public static void DrawCurrentLabel(PaintEventArgs e)
    {
        // Single throws unless exactly one label is selected.
        var entry = Catalog.Labels.Single(item => item.IsSelected); // current layer
        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8), ChartViewModes.BlackBrush, 0, Context.PendingUpdates);
        // PendingUpdates serves as the Y of the next line of text, and advancing it stacks later
        // labels below this one.
        Context.PendingUpdates += Context.DefaultPointSize;
    }

    public static void ApplyOptions(Catalog options)
    {
        IsEnabled = options.IsDraw;
        LineColor = options.Style.LineColor;
        lineWidth = options.Style.Zoom;
        LineAlpha = options.Style.Samples;

        if (IsEnabled)
        {
            Context.Canvas.Render += new GLCanvas2D.RenderHandler(RenderLines);
            Context.ChartSeries.Add(options);
        }
    }

    public static void Enable()
    {
        IsEnabled = true;
        Context.Canvas.Render += new GLCanvas2D.RenderHandler(RenderLines);
    }

    public static void Disable()
    {
        IsEnabled = false;

        Context.Canvas.Render -= new GLCanvas2D.RenderHandler(RenderLines);
    }

    public static void RenderLines(object sender, Canvas2DRenderEventArgs e) // draws every frame
    {
        if (IsEnabled)
        {
            foreach (var line in Context.ModelData.Annotations)
            {
                if (line != null)
                {
                    // Null annotations are skipped, and Color.FromArgb throws unless LineAlpha
                    // lies between 0 and 255.
                    e.Graphics.DrawLine(line.Start, line.End, GeometryHelper.ToWorld(2f), Color.FromArgb(LineAlpha, LineColor));
                }
            }
        }
    }
}
