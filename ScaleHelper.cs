/*
 * Scales the size derived from DrawingDefaults.DefaultWidth by a factor in both dimensions, so
 * scale 2 doubles width and height.
 */
using System.Drawing;

internal sealed class ScaleHelper {
    public ScaleHelper() {
    }

    public static SizeF GetScaledSize(double scale) {
        return new SizeF(GeometryHelper.ToSize(DrawingDefaults.DefaultWidth).Width * (float)scale, GeometryHelper.ToSize(DrawingDefaults.DefaultWidth).Height * (float)scale);
    }

    public static bool ScaleEnabled;

    public static PointF CanvasOffset;
}
