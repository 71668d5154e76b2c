/*
 * Draws a distance measurement on the main form's 2D canvas: a dot at each point, a connecting
 * line, an arrowhead at each end and the length as a label. All state is static and shared. Host
 * must be set before Enable, Start or Stop, which subscribe or unsubscribe OnRender on
 * Host.Canvas. Start and Stop reset both points to NaN; no other code here sets StartPoint or
 * EndPoint.
 */
using System;
using System.Drawing;
using GLView;

sealed class DistanceMeasure
{

    /////////////////////////////////////////////  Renderer Members  //////////////////////////////////////////////
    #region Renderer Members
    public static MainForm Host;

    public static bool IsMeasuring;
    public static PointF StartPoint;
    public static PointF EndPoint;
    public static PointF LabelLocation;
    public static float Distance;

    /// <summary>
    /// Removes any earlier OnRender subscription before adding one, as Start does, so repeated
    /// Enable or Start calls draw the overlay once per frame.
    /// </summary>
    public static void Enable(Color colour, bool overwrite)
    {
        IsMeasuring = overwrite;
        Host.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        Host.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void Start()
    {
        IsMeasuring = true;
        StartPoint = new PointF(float.NaN, float.NaN);
        EndPoint = new PointF(float.NaN, float.NaN);
        Host.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        Host.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void Stop()
    {
        IsMeasuring = false;
        StartPoint = new PointF(float.NaN, float.NaN);
        EndPoint = new PointF(float.NaN, float.NaN);

        Host.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        // Draws only while measuring and only when the points differ by Equals. The label is drawn
        // before the arrow calls, so it uses the Distance and LabelLocation those calls left from
        // the preceding frame.
        if (IsMeasuring && !StartPoint.Equals(EndPoint))
        {
            e.Graphics.FillEllipse(StartPoint, GeometryHelper.ToSize(6f), Color.Black);
            e.Graphics.FillEllipse(EndPoint, GeometryHelper.ToSize(6f), Color.Black);
            e.Graphics.DrawLine(StartPoint, EndPoint, Color.Black);
            e.Graphics.DrawRasterText(LabelLocation, Distance.ToString("f2") + "A", Color.Black);
            DrawArrowForLine(e, StartPoint, EndPoint);
            DrawArrowForLine(e, EndPoint, StartPoint);
        }
    }
    private static void DrawArrowForLine(GLView.Canvas2DRenderEventArgs e, PointF start, PointF end)
    {
        float len_x = end.X - start.X;
        float len_y = end.Y - start.Y;
        // Distance is recomputed on every call. OnRender's inequality check keeps coincident
        // points out of the divisions that follow.
        Distance = (float) Math.Sqrt(len_x * len_x + len_y * len_y);
        len_x /= Distance;
        len_y /= Distance;
        float tip_x = len_x, tip_y = len_y;
        float normal_length = GeometryHelper.ToWorld(10.0f);
        len_x *= normal_length;
        len_y *= normal_length;
        float normal_x = (-len_y);
        float normal_y = (len_x);
        float last_y = len_y;
        normal_length = (-len_x);
        // The tip sits ToWorld(3) back from the end along the line. The base corners lie
        // ToWorld(10) further back and are offset by ToWorld(10) to each side along the
        // perpendicular. Taking ToWorld as identity, start (0,0) and end (10,0) give unit (1,0),
        // tip (7,0) and corners (-3,10) and (-3,-10).
        float point_x = end.X - tip_x * GeometryHelper.ToWorld(3);
        float point_y = end.Y - tip_y * GeometryHelper.ToWorld(3);


        PointF[] points = {
                              new PointF(point_x - len_x + normal_x, point_y - len_y + normal_y),
                              new PointF(point_x, point_y),
                              new PointF(point_x - len_x + last_y, point_y - len_y + normal_length)
                          };
        LabelLocation = new PointF(GeometryHelper.ToWorld(6) + (StartPoint.X + EndPoint.X) / 2f, GeometryHelper.ToWorld(6) + (StartPoint.Y + EndPoint.Y) / 2.0f);
        e.Graphics.FillPolygon(points, Color.Black);
    }
    #endregion
}
