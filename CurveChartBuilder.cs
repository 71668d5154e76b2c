/*
 * Replaces a ZedGraph chart's curves with a single average curve built from float lists. It sets
 * the axis titles and puts the largest y value in the pane title, then rescales and repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

internal sealed class CurveChartBuilder
{
	private static double[] xValues;

	private static double[] yValues;

	public CurveChartBuilder()
	{
	}

	public static void PlotAverageCurve(List<float> xs, List<float> ys, ZedGraphControl chart, Color color, ToolKind tool)
	{
		chart.GraphPane.Tag = string.Concat(chart.Name.ToString(), tool.ToString());
		// The converted arrays live in static fields, and every call overwrites them.
		CurveChartBuilder.xValues = Array.ConvertAll<float, double>(xs.ToArray(), (float x) => (double)x);
		CurveChartBuilder.yValues = Array.ConvertAll<float, double>(ys.ToArray(), (float x) => (double)x);
		LineItem lineItem = null;
		lineItem = new LineItem(ResultKind.Average.ToString(), CurveChartBuilder.xValues, CurveChartBuilder.yValues, color, SymbolType.None);
		lineItem.Tag = ResourceStringCache.GetString(123439481);
		lineItem.Line.Width = 1f;
		// A fresh CurveList drops whatever curves the chart held before.
		chart.GraphPane.CurveList = new CurveList();
		chart.GraphPane.CurveList.Add(lineItem);
		// Peak is the largest y value; an empty ys list gives 0 here and the IndexOf below returns
		// -1, so the title is only set when a peak is found.
		double peak = Enumerable.FirstOrDefault<double>(Enumerable.OrderByDescending<double, double>(CurveChartBuilder.yValues, (double x) => x));
		int peakIndex = Enumerable.ToList<double>(CurveChartBuilder.yValues).IndexOf(peak);
		if (peakIndex >= 0)
		{
			// For example, ys {1, 5, 3} gives a peak of 5 at index 1, and that value is formatted
			// into the title.
			chart.GraphPane.Title.Text = string.Concat(ResourceStringCache.GetString(123442720), CurveChartBuilder.yValues[peakIndex].ToString(ResourceStringCache.GetString(123381830)), ResourceStringCache.GetString(123352386));
		}
		chart.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
		chart.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123392273);
		// AxisChange recomputes the axis ranges for the new data, and Invalidate then repaints the
		// control.
		chart.AxisChange();
		chart.Invalidate();
	}
}
