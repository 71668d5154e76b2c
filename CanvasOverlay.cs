using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Text;
using System.Drawing.Printing;

/// <summary>
/// Draws the traced outline and the cursor line on top of the canvas through its Render event.
/// </summary>
internal sealed class CanvasOverlay
{
    public static MainForm parent;        // parent form
    public static bool showPolyline = false;             // trigger
    public static bool showRubberBand = false;
    public static bool showPoints = false;

    /// <summary>
    /// Performs the trigger draw polyline event.
    /// </summary>
    /// <param name="_draw"> True to draw. </param>
    /// <param name="_DON">  True to draw the line to the cursor. </param>
    public static void EnableOverlay(bool _draw, bool _DON)
    {
        showPolyline = _draw;
        showRubberBand = _DON;
        // Each call adds another handler, so calling this repeatedly without StopOverlay makes the
        // overlay draw several times per frame.
        parent.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(RenderOverlay);
    }

    /// <summary>
    /// Starts drawing the line to the cursor and redraws the canvas.
    /// </summary>
    public static void StartPreview()
    {
        // Only the rubber-band flag is set; nothing is drawn unless showPolyline is already true.
        showRubberBand = true;
        parent.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(RenderOverlay);
        parent.Canvas.Invalidate();
    }

    /// <summary>
    /// Performs the destroy polyline.
    /// </summary>
    public static void StopOverlay()
    {
        showPolyline = false;
        showRubberBand = false;
        showPoints = false;
        // Removing a new delegate instance works because delegates to the same static method
        // compare equal, but it detaches only one of any duplicate subscriptions.
        parent.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(RenderOverlay);
    }

    /// <summary>
    /// Executes the render action.
    /// </summary>
    /// <param name="sender"> Source of the event. </param>
    /// <param name="e">      Render event information. </param>
    public static void RenderOverlay(object sender, GLView.Canvas2DRenderEventArgs e)
    {
        if (showPolyline == true)
        {
            e.Graphics.DrawPolyline(parent.ModelData.Vertices.ToArray(), 2, Color.FromArgb(150, Color.Black), true);

            if (showRubberBand == true)
            {
                // Guards the last-vertex lookup so an empty outline does not throw.
                if (parent.ModelData.Vertices.Count > 0)
                {
                    PointF pt1 = new PointF(parent.ModelData.Vertices[parent.ModelData.Vertices.Count - 1].X, parent.ModelData.Vertices[parent.ModelData.Vertices.Count - 1].Y);
                    e.Graphics.DrawLine(parent.CursorWorldPoint, pt1, 2, Color.FromArgb(150, Color.Black), true);
                }
            }

            if (showPoints == true)
            {
                foreach (PointF sp in parent.ModelData.Vertices)
                {
                    // The radius is converted from 10 pixels to world units so the markers stay
                    // the same screen size at any zoom.
                    e.Graphics.FillEllipse(sp, GeometryHelper.ToSize(10), Color.FromArgb(35, 120, 200));
                    e.Graphics.DrawEllipse(sp, GeometryHelper.ToSize(10), Color.FromArgb(100, Color.Black));
                }
            }
        }
    }
}
