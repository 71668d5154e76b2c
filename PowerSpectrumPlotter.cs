using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

/// <summary>
/// Power spectral density of the first series over its frequencies: buffer 11 for X, buffer 20 for Y.
/// </summary>
internal sealed class PowerSpectrumPlotter
{
    /// <summary>
    /// Values of the last curve built, X or Y alike; the peak searches read it right after.
    /// </summary>
    public static double[] Range_ZgInXpowerSpecDens;

    public static CurveList zgCreateInputXpowerSpec(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer3(), s => s.GetBuffer11(), color, out Range_ZgInXpowerSpecDens);
    }

    public static CurveList zgCreateInputYpowerSpec(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer3(), s => s.GetBuffer20(), color, out Range_ZgInXpowerSpecDens);
    }

    public static void PlotX(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputXpowerSpec(segments, color));
    }

    public static void PlotY(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputYpowerSpec(segments, color));
    }

    private static void Plot(List<SeriesSettings> segments, ZedGraphControl zgc, ToolKind kind, CurveList curves)
    {
        if (segments != null && segments.Count > 0)
        {
            string format = ResourceStringCache.GetString(123381830);
            double max = Range_ZgInXpowerSpecDens.Max();
            // The first index of the peak picks the x value named in the title.
            float k = segments[0].GetBuffer3()[Range_ZgInXpowerSpecDens.ToList().IndexOf(max)];
            PlotHelper.ShowCurves(zgc, kind, curves, ResourceStringCache.GetString(123442936) + k.ToString(format) + ResourceStringCache.GetString(123439409) + (1f / k).ToString(format) + ResourceStringCache.GetString(123439558), ResourceStringCache.GetString(123373821), string.Empty);
        }
    }
}
