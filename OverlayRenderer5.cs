/*
 * Draws a blinking overlay of Viewer.LoadedSections on the viewer's canvas. EnableOverlay hooks
 * OnRender into the canvas Render event and starts a one-second timer whose ticks flip blinkOn and
 * invalidate the canvas. DisableOverlay unhooks the handler and stops the timer, and Resume
 * rehooks the handler without touching the timer.
 */
using System;
using GLView;
using System.Linq;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

internal sealed class OverlayRenderer5
{
    public static MainForm Viewer;

    static bool overlayVisible;
    static bool blinkOn;
    static Color overlayColor;

    static System.Timers.Timer blinkTimer;

    public static void EnableOverlay(Color color, bool visible)
    {
        overlayVisible = visible;
        blinkOn = visible;
        overlayColor = color;

        Viewer.Canvas.Render += OnRender;

        blinkTimer = new System.Timers.Timer(1000);
        blinkTimer.Elapsed += OnTimerElapsed;
        blinkTimer.Interval = 1000;
        blinkTimer.Enabled = true;
    }

    public static void Resume()
    {
        overlayVisible = true;
        Viewer.Canvas.Render += OnRender;
    }

    public static void DisableOverlay()
    {
        overlayVisible = false;
        Viewer.Canvas.Render -= OnRender;

        if (blinkTimer != null) blinkTimer.Enabled = false;
    }

    private static void OnTimerElapsed(Object sender, ElapsedEventArgs e)
    {
        blinkOn = !blinkOn;
        Viewer.Canvas.Invalidate();
    }

    public static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        if (overlayVisible && Viewer.LoadedSections.Count > 0)
        {
            // Each shape gets an IndianRed outline and its triangles a green fill at alpha 10. An
            // open shape with points also gets CadetBlue circles at its first and last points
            // while blinkOn is set.
            foreach (Shape shape in Viewer.LoadedSections)
            {
                e.Graphics.DrawPolygon(shape.Points.ToArray(), GeometryHelper.ToWorld(2), Color.IndianRed);
                foreach (Triangle triangle in shape.Triangles)
                {
                    e.Graphics.FillTriangle(triangle.Vertices[0], triangle.Vertices[1], triangle.Vertices[2], Color.FromArgb(10, ChartViewModes.GreenColor));
                }
                if (shape.IsClosed == false && blinkOn == true && shape.Points.Count != 0)
                {
                    e.Graphics.DrawEllipse(shape.Points[0], GeometryHelper.ToSize(20), Color.CadetBlue);
                    e.Graphics.DrawEllipse(shape.Points[shape.Points.Count - 1], GeometryHelper.ToSize(20), Color.CadetBlue);
                }
            }

        }
    }

}
