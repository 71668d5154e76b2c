using System.Drawing;
using System.Windows.Forms;
using GLView;

internal sealed class OverlayRenderer4
{

    public static MainForm Context;

    public static bool showOutlines = false;
    public static bool showFills = false;

    public OverlayRenderer4()
    {
    }

    public static void EnableRendering()
    {
        EnableRendering(true, true);
    }
    public static void EnableRendering(bool Pattern, bool PolyLine)
    {

        showOutlines = Pattern;
        showFills = PolyLine;

        // Each call adds another handler, so calling it twice without DisableRendering draws the
        // overlay twice.
        Context.Canvas.Render +=new GLCanvas2D.RenderHandler(OnRender);
    }
    public static void DisableRendering()
    {

        showOutlines = false;
        showFills = false;

        // Removing a new delegate for the same static method still detaches the earlier one,
        // because delegates compare by target and method.
        Context.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
    }

   public static void OnRender(object sender, Canvas2DRenderEventArgs e) {

        if (showOutlines == true) {
                foreach (Shape w in Context.ExtraSections) {
                    if (w.IsSelected) {
                        foreach(LineSegment j in w.Segments ){
                            if (j.IsVisible == true) {
                                // A wide translucent stroke is drawn first, then a 1-pixel black
                                // line over it; reversing the order would hide the black line.
                                e.Graphics.DrawLine(j.Start, j.End, GeometryHelper.ToWorld(3f), Color.FromArgb(50, ChartViewModes.GreenColor));
                        e.Graphics.DrawLine(j.Start, j.End, GeometryHelper.ToWorld(1f), Color.Black);
                            }
                        }
                    }
                }          
        }
    }
}
