using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

/// <summary>
/// Velocity response spectrum of the first series over its periods: buffer 8 for X, buffer 17 for Y.
/// </summary>
internal sealed class ShearCurves
{
    /// <summary>
    /// Values of the last curve built, X or Y alike; the peak searches read it right after.
    /// </summary>
    public static double[] Range_ZgInXSurfVelocity;

    public static CurveList zgCreateInputXSurfVelocity(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer2(), s => s.GetBuffer8(), color, out Range_ZgInXSurfVelocity);
    }

    public static CurveList zgCreateInputYSurfVelocity(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer2(), s => s.GetBuffer17(), color, out Range_ZgInXSurfVelocity);
    }

    public static void PlotX(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputXSurfVelocity(segments, color));
    }

    public static void PlotY(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputYSurfVelocity(segments, color));
    }

    private static void Plot(List<SeriesSettings> segments, ZedGraphControl zgc, ToolKind kind, CurveList curves)
    {
        if (segments != null && segments.Count > 0)
        {
            string format = ResourceStringCache.GetString(123381830);
            double max = Range_ZgInXSurfVelocity.Max();
            // The first index of the peak picks the x value named in the title.
            float k = segments[0].GetBuffer2()[Range_ZgInXSurfVelocity.ToList().IndexOf(max)];
            PlotHelper.ShowCurves(zgc, kind, curves, ResourceStringCache.GetString(123443036) + max.ToString(format) + ResourceStringCache.GetString(123443054) + k.ToString(format) + ResourceStringCache.GetString(123439409) + (1f / k).ToString(format) + ResourceStringCache.GetString(123439558), ResourceStringCache.GetString(123373821), string.Empty);
        }
    }
}
