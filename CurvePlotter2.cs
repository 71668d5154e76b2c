using System.Collections.Generic;
using System.Drawing;
using ZedGraph;

/// <summary>
/// Plots one record as a single line in place of whatever the graph showed. Points holds the
/// plotted points, so the caller can empty them when the record is dropped.
/// </summary>
internal sealed class CurvePlotter2
{
    public static PointPairList Points = new PointPairList();

    public CurvePlotter2(ZedGraphControl graph, List<float> xs, List<float> ys)
    {
        Points = new PointPairList();
        for (int i = 0; i < xs.Count && i < ys.Count; i++)
        {
            Points.Add(xs[i], ys[i]);
        }
        graph.GraphPane.CurveList.Clear();
        LineItem line = graph.GraphPane.AddCurve(ResultKind.Input.ToString(), Points, Color.Blue, SymbolType.None);
        line.Line.Width = 1f;
        graph.AxisChange();
        graph.Invalidate();
    }
}
