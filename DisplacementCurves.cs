using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

/// <summary>
/// Displacement over time of the first series: buffer 6 for X, buffer 15 for Y.
/// </summary>
internal sealed class DisplacementCurves
{
    /// <summary>
    /// Values of the last curve built, X or Y alike; the peak searches read it right after.
    /// </summary>
    public static double[] Range_ZgXDis;

    public static CurveList zgCreateInputXdis(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer1(), s => s.GetBuffer6(), color, out Range_ZgXDis);
    }

    public static CurveList zgCreateInputYDis(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer1(), s => s.GetBuffer15(), color, out Range_ZgXDis);
    }

    public static void PlotX(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputXdis(segments, color));
    }

    public static void PlotY(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputYDis(segments, color));
    }

    private static void Plot(List<SeriesSettings> segments, ZedGraphControl zgc, ToolKind kind, CurveList curves)
    {
        if (segments != null && segments.Count > 0)
        {
            string format = ResourceStringCache.GetString(123381830);
            double max = Range_ZgXDis.Max();
            // The first index of the peak picks the x value named in the title.
            float k = segments[0].GetBuffer1()[Range_ZgXDis.ToList().IndexOf(max)];
            PlotHelper.ShowCurves(zgc, kind, curves, ResourceStringCache.GetString(123439373) + max.ToString(format) + ResourceStringCache.GetString(123439385) + k.ToString(format) + ResourceStringCache.GetString(123439470), ResourceStringCache.GetString(123386673), string.Empty);
        }
    }
}
