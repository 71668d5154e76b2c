using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

/// <summary>
/// Acceleration response spectrum of the first series over its periods: buffer 7 for X, buffer 16 for Y.
/// </summary>
internal sealed class SlopePlotter
{
    /// <summary>
    /// Values of the last curve built, X or Y alike; the peak searches read it right after.
    /// </summary>
    public static double[] Range_ZginXSurfAccel;

    public static CurveList zgCreateInputXSurfAccel(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer2(), s => s.GetBuffer7(), color, out Range_ZginXSurfAccel);
    }

    public static CurveList zgCreateInputYSurfAccel(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer2(), s => s.GetBuffer16(), color, out Range_ZginXSurfAccel);
    }

    public static void PlotX(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputXSurfAccel(segments, color));
    }

    public static void PlotY(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputYSurfAccel(segments, color));
    }

    private static void Plot(List<SeriesSettings> segments, ZedGraphControl zgc, ToolKind kind, CurveList curves)
    {
        if (segments != null && segments.Count > 0)
        {
            string format = ResourceStringCache.GetString(123381830);
            double max = Range_ZginXSurfAccel.Max();
            // The first index of the peak picks the x value named in the title.
            float k = segments[0].GetBuffer2()[Range_ZginXSurfAccel.ToList().IndexOf(max)];
            PlotHelper.ShowCurves(zgc, kind, curves, ResourceStringCache.GetString(123439497) + max.ToString(format) + ResourceStringCache.GetString(123439515) + k.ToString(format) + ResourceStringCache.GetString(123439409) + (1f / k).ToString(format) + ResourceStringCache.GetString(123439558), ResourceStringCache.GetString(123373821), ResourceStringCache.GetString(123439530));
        }
    }
}
