/*
 * Averages a set of series point by point and draws the result with ZedGraph. BuildCurveList fills
 * the static averages array in parallel, one slot per index of the first series' second list. It
 * returns a curve list whose first item is the average line, followed by one curve per series.
 * RenderChart calls it, then reads that same array to find the peak for the title, recolors and
 * hides curves, and returns the array. The two must therefore run in that order and not
 * concurrently.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;

internal sealed partial class ChartBuilder3
{
    /// <summary>
    /// Written by BuildCurveList and read by RenderChart; each non-empty build replaces it with a
    /// new array.
    /// </summary>
    private static Double[] averages;

    #region Control

    public static Double[] RenderChart(List<FloatSeriesSet> series, ZedGraph.ZedGraphControl control, Color color)
    {
        if (series.Count > 0)
        {
            control.GraphPane.CurveList = BuildCurveList(series, color);

            // Index of the first highest average. The title pairs that value with series[0]'s
            // first-list entry at the same index, so that list must be at least as long as the
            // averages.
            var peakIndex = averages.ToList().IndexOf(averages.Max());
            control.GraphPane.Title.Text = ResourceStringCache.GetString(123442971) + averages.Max().ToString(ResourceStringCache.GetString(123381830)) +
             ResourceStringCache.GetString(123442988) +
             series[0].GetFirst()[peakIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
            control.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
            control.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123442997);
            (control.GraphPane.CurveList).ForEach(curve => curve.Color = Color.Black);
            // The loop above makes every curve black, the average line included, whatever color
            // was passed in. These two curves are then looked up by label and hidden while staying
            // in the list.
            control.GraphPane.CurveList[ResultKind.EnvUp.ToString()].IsVisible = false;
            control.GraphPane.CurveList[ResultKind.EnvDw.ToString()].IsVisible = false;
            control.AxisChange();
            control.Invalidate();
        }
        // On an empty list nothing is drawn, and the array left by the previous build, or null if
        // there was none, is returned.
        return averages;
    }

    #endregion Control

    #region Transform

    public static ZedGraph.CurveList BuildCurveList(List<FloatSeriesSet> series, Color color)
    {
        var request = new ChartRequest();
        request.Sources = series;
        request.Result = new ZedGraph.CurveList();
        if (request.Sources.Count > 0)
        {
            var worker = new AverageLineWorker();
            worker.Request = request;
            // One slot per entry of the first source's second list. Every other source must have
            // at least as many entries, since ComputeAverage reads each source at every slot.
            averages = new Double[worker.Request.Sources[0].GetSecond().Count];
            worker.SyncRoot = new Object();
            // Each iteration writes only its own slot, so the array needs no lock.
            Parallel.For(0, worker.Request.Sources[0].GetSecond().Count, worker.ComputeAverage);
            worker.LineCurve = null;
            worker.XValues = Array.ConvertAll(worker.Request.Sources[0].GetFirst().ToArray(), value => (Double)value);
            worker.LineCurve = new ZedGraph.LineItem(ResultKind.Average.ToString(), worker.XValues, averages, color, ZedGraph.SymbolType.None);
            worker.LineCurve.Line.Width = 2.0f;
            worker.LineCurve.Line.Style = DashStyle.Solid;
            // Added before the per-series curves, so the average line is always the first item in
            // the result.
            worker.Request.Result.Add(worker.LineCurve);
            // Every iteration adds to the same result list and hands AddRealization the one shared
            // SyncRoot.
            Parallel.For(0, worker.Request.Sources.Count, worker.AddSeriesCurve);
        }
        return request.Result;
    }

    #endregion Transform

    private sealed class ChartRequest
    {
        public List<FloatSeriesSet> Sources;

        public ZedGraph.CurveList Result;
    }

    private sealed partial class AverageLineWorker
    {
        /// <summary>
        /// One object shared by all AddSeriesCurve iterations of a build.
        /// </summary>
        public Object SyncRoot;

        public ZedGraph.LineItem LineCurve;

        public Double[] XValues;

        public ChartRequest Request;

        /// <summary>
        /// Slot index of the averages is the mean of every source's second list at that index.
        /// </summary>
        public void ComputeAverage(Int32 index)
        {
            averages[index] = Statistics.Mean(Request.Sources.Select(source => (Double)source.GetSecond()[index]).ToList());
        }

        public void AddSeriesCurve(Int32 i)
        {
            ChartBuilder2.AddRealization(Request.Result, SyncRoot, XValues, Request.Sources[i].GetSecond());
        }
    }

    private sealed class SeriesState
    {
        public List<Double> Values;

        public Int32 Index;

        public AverageLineWorker Worker;
    }
}
