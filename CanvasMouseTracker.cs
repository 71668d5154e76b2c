/*
 * Starts an outline capture on the canvas: once Attach has stored the form and subscribed to its
 * Canvas mouse-down, a left press made while no capture is running and an element is selected
 * replaces HistoryCleaner.Outlines with a new list seeded by that element's first four node
 * points.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

internal sealed class CanvasMouseTracker
{
    public static MainForm ActiveModel;
    public static bool IsCapturing;

    public static void Attach(MainForm fm)
    {
        ActiveModel = fm;
        ActiveModel.Canvas.MouseDown += new MouseEventHandler(Canvas_MouseDown);

    }
    public static void Detach()
    {
        ActiveModel.Canvas.MouseDown -= new MouseEventHandler(Canvas_MouseDown);
    }
    /// <summary>
    /// Nothing here clears IsCapturing, so later presses are ignored until it is reset; the
    /// selected element must have at least four nodes.
    /// </summary>
    static void Canvas_MouseDown(object sender, MouseEventArgs e)
    {

        {
            if (e.Button == MouseButtons.Left && !IsCapturing && ActiveSelection.CurrentElement != null)
            {
                IsCapturing = true;

                HistoryCleaner.Outlines = new List<List<PointF>>();

                List<PointF> mesh = new List<PointF> { ActiveSelection.CurrentElement.GetNodes()[0].GetPoint(), ActiveSelection.CurrentElement.GetNodes()[1].GetPoint(), ActiveSelection.CurrentElement.GetNodes()[2].GetPoint(), ActiveSelection.CurrentElement.GetNodes()[3].GetPoint() };
                HistoryCleaner.Outlines.Add(mesh);
            }

        }
    }
}
internal sealed class PlaceholderHelper
{
    public static MainForm Model;

    public static void Reset()
    {
    }
}
