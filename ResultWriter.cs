using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

/// <summary>
/// Plots a vertical result profile: one grey curve per run, the red average over them, and, when
/// given, the material property of each element (ResultKind.Property) as blue points.
/// </summary>
internal sealed class ResultWriter
{
    public ResultWriter()
    {
    }

    /// <summary>
    /// Without an average the mean of the runs is plotted: point by point, the mean value at the
    /// first run's elevation (every run holds one point per element crossed).
    /// </summary>
    public static void PlotProfile(ZedGraphControl graph, PointPairList average, List<PointPairList> profiles, PointPairList properties = null)
    {
        if (average == null)
        {
            average = new PointPairList();
            for (int i = 0; profiles.Count > 0 && i < profiles[0].Count; i++)
            {
                average.Add(profiles.Average(p => p[i].X), profiles[0][i].Y);
            }
        }
        CurvePlotter.PlotAverageCurves(graph, profiles, average);
        if (properties != null && properties.Count > 0)
        {
            LineItem curve = graph.GraphPane.AddCurve(ResultKind.Property.ToString(), properties, Color.Blue, SymbolType.Circle);
            curve.Line.IsVisible = false;
            graph.AxisChange();
            graph.Invalidate();
        }
    }
}
