using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

/// <summary>
/// Fourier amplitudes of the first series over its frequencies: buffer 10 for X, buffer 19 for Y.
/// </summary>
internal sealed class FftCurves
{
    /// <summary>
    /// Values of the last curve built, X or Y alike; the peak searches read it right after.
    /// </summary>
    public static double[] Range_ZgFFT;

    public static CurveList zgCreateInputXfft(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer3(), s => s.GetBuffer10(), color, out Range_ZgFFT);
    }

    public static CurveList zgCreateInputYfft(List<SeriesSettings> segments, Color color)
    {
        return PlotHelper.CreateCurves(segments, s => s.GetBuffer3(), s => s.GetBuffer19(), color, out Range_ZgFFT);
    }

    public static void PlotX(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputXfft(segments, color));
    }

    public static void PlotY(List<SeriesSettings> segments, ZedGraphControl zgc, Color color, ToolKind kind)
    {
        Plot(segments, zgc, kind, zgCreateInputYfft(segments, color));
    }

    private static void Plot(List<SeriesSettings> segments, ZedGraphControl zgc, ToolKind kind, CurveList curves)
    {
        if (segments != null && segments.Count > 0)
        {
            string format = ResourceStringCache.GetString(123381830);
            double max = Range_ZgFFT.Max();
            // The first index of the peak picks the x value named in the title.
            float k = segments[0].GetBuffer3()[Range_ZgFFT.ToList().IndexOf(max)];
            PlotHelper.ShowCurves(zgc, kind, curves, ResourceStringCache.GetString(123439405) + (1f / k).ToString(format) + ResourceStringCache.GetString(123439409) + k.ToString(format) + ResourceStringCache.GetString(123439558), ResourceStringCache.GetString(123373821), string.Empty);
        }
    }
}
