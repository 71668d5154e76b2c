/*
 * Replaces a ZedGraph pane's curves with a single average line built from the given points, and
 * titles the chart with the largest Y value as the depth.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;

internal sealed class AverageCurvePlot
{
    private static double[] xValues;
    private static double[] yValues;

    public AverageCurvePlot()
    {
    }

    public static void BuildAverageChart(List<float> xData, List<float> yData, ZedGraphControl zgc, Color color, ToolKind toolKind)
    {
        zgc.GraphPane.Tag = zgc.Name.ToString() + toolKind.ToString();
        xValues = Array.ConvertAll(xData.ToArray(), x => (double)x);
        yValues = Array.ConvertAll(yData.ToArray(), x => (double)x);

        CurveList crvlst = new CurveList();
        LineItem crvB = null;

        crvB = new LineItem(ResultKind.Average.ToString(), xValues, yValues, color, SymbolType.None);
        crvB.Tag = "trendline";
        crvB.Line.Width = 1f;
        zgc.GraphPane.CurveList = new CurveList();
        zgc.GraphPane.CurveList.Add(crvB);

        // Needs at least one point: on an empty list max is 0, IndexOf gives -1 and the index
        // throws. When values tie, the first maximum is used.
        double max = yValues.OrderByDescending(r => r).FirstOrDefault();
        int ind = yValues.ToList().IndexOf(max);
        zgc.GraphPane.Title.Text = "Depth ( " + yValues[ind].ToString("#,#.#") + "mm )";
        zgc.GraphPane.XAxis.Title.Text = "log10(K Value)";
        zgc.GraphPane.YAxis.Title.Text = "Depth (mm)";

        // AxisChange recomputes the axis ranges for the new data before Invalidate repaints.
        zgc.AxisChange();
        zgc.Invalidate();
    }
}
