using System.Drawing;
using GLView;

/// <summary>
/// Draws the circle being placed by the circle tool, its rim thicker while Highlighted. Owner
/// must be set before Update or Clear runs.
/// </summary>
internal sealed class CirclePreview
{
    public static MainForm Owner;
    public static bool Highlighted;
    public static PointF Center;
    public static float Diameter;

    public static void Update(PointF center, float diameter, bool highlighted)
    {
        Center = center;
        Diameter = diameter;
        Highlighted = highlighted;
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        Owner.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void Clear()
    {
        Highlighted = false;
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        e.Graphics.DrawCircle(Center, Diameter / 2f, Highlighted ? GeometryHelper.ToWorld(3f) : 0f, Color.Black, false);
        e.Graphics.FillEllipse(Center, ScaleHelper.GetScaledSize(0.25), ChartViewModes.HighlightColor);
    }
}
