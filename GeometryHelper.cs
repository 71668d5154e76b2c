using System.Drawing;

/// <summary>
/// Turns on-screen pixel sizes into world units at the canvas's present zoom, so that handles,
/// markers and line widths keep their size on screen.
/// </summary>
internal sealed class GeometryHelper {
    public static MainForm Owner;

    /// <summary>
    /// World length of the given number of pixels.
    /// </summary>
    public static float ToWorld(float pixels) {
        return pixels * (Owner.Canvas.ScreenToWorld(1000, 0).X - Owner.Canvas.ScreenToWorld(0, 0).X) / 1000f;
    }

    /// <summary>
    /// A square of the given pixel size, in world units.
    /// </summary>
    public static SizeF ToSize(float pixels) {
        float side = ToWorld(pixels);
        return new SizeF(side, side);
    }

    /// <summary>
    /// Corner of the square of the given pixel size centred on the point, so that
    /// new RectangleF(GetCorner(p, s), ToSize(s)) is that square.
    /// </summary>
    public static PointF GetCorner(PointF center, float pixels) {
        float half = ToWorld(pixels) / 2f;
        return new PointF(center.X - half, center.Y - half);
    }
}
