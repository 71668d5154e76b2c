using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

/// <summary>
/// Displacement response spectrum of the first series over its periods: buffer 9 for X, buffer 18 for Y.
/// </summary>
internal sealed class SlopeDisplacementPlotter
{
    /// <summary>
    /// Values of the last curve built, X or Y alike; the peak searches read it right after.
    /// </summary>
    public static double[] Range_ZgInXsdf;

    public static CurveList zgCreateInputXsdf(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer2(), s => s.GetBuffer9(), color, out Range_ZgInXsdf);
    }

    public static CurveList zgCreateInputYsdf(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer2(), s => s.GetBuffer18(), color, out Range_ZgInXsdf);
    }

    public static void PlotX(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputXsdf(segments, color));
    }

    public static void PlotY(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputYsdf(segments, color));
    }

    private static void Plot(List<SeriesSettings> segments, ZedGraphControl zgc, ToolKind kind, CurveList curves)
    {
        if (segments != null && segments.Count > 0)
        {
            string format = ResourceStringCache.GetString(123381830);
            double max = Range_ZgInXsdf.Max();
            // The first index of the peak picks the x value named in the title.
            float k = segments[0].GetBuffer2()[Range_ZgInXsdf.ToList().IndexOf(max)];
            PlotHelper.ShowCurves(zgc, kind, curves, ResourceStringCache.GetString(123442839) + max.ToString(format) + ResourceStringCache.GetString(123442849) + k.ToString(format) + ResourceStringCache.GetString(123439409) + (1f / k).ToString(format) + ResourceStringCache.GetString(123439558), ResourceStringCache.GetString(123373821), string.Empty);
        }
    }
}
