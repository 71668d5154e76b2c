/*
 * Builds ZedGraph charts that show, at each sample position, a centre line, the centre plus and
 * minus one standard deviation, and the largest and smallest value across many series, with each
 * series also drawn as a thin grey curve. BuildCurves works on the ratio of each series to its
 * paired comparison series (Buffer10), while BuildStatisticCurves works on the raw Buffer19
 * values. Both fill the five static arrays with one Parallel.For pass and then add the realization
 * curves with a second pass under a lock. The Render methods call a Build method first and then
 * read those same static arrays to make the title, so each Render call depends on the Build call
 * it makes just before.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZedGraph;

internal sealed partial class ChartBuilder2
{
    /// <summary>
    /// Centre value per sample index; the five static arrays are reallocated by every Build call
    /// and read afterwards by the Render methods and the caller.
    /// </summary>
    private static double[] average;

    /// <summary>
    /// Centre plus one standard deviation, one slot per sample index.
    /// </summary>
    private static double[] stdDevUpper;

    /// <summary>
    /// Centre minus one standard deviation, one slot per sample index.
    /// </summary>
    private static double[] stdDevLower;

    /// <summary>
    /// Largest sample at each index.
    /// </summary>
    private static double[] envelopeUpper;

    /// <summary>
    /// Smallest sample at each index.
    /// </summary>
    private static double[] envelopeLower;

    public ChartBuilder2()
    {

    }

    /// <summary>
    /// Replaces the pane's curves with the ratio statistics and titles the pane from the highest
    /// centre value. It returns the static average array even when series is null or empty, so in
    /// that case the caller gets the array left by an earlier Build call, or null if there was
    /// none.
    /// </summary>
    public static double[] RenderChart(List<SeriesSettings> series, List<SeriesSettings> comparison, ZedGraphControl graph, Color color, ToolKind tool)
    {
        if (series != null && series.Count > 0)
        {
            graph.GraphPane.Tag = graph.Name.ToString() + tool.ToString();
            graph.GraphPane.CurveList = BuildCurves(series, comparison, color);
            // IndexOf returns the first position of the maximum, so with average {1, 3, 3}
            // maxIndex is 1; an empty average array makes Max throw InvalidOperationException.
            int maxIndex = average.ToList<double>().IndexOf(average.Max());
            // The title shows the peak centre value, the Buffer2 entry of the first series at that
            // index, and the reciprocal of that entry; a zero entry gives infinity under float
            // division.
            graph.GraphPane.Title.Text = Paths.Position + ResourceStringCache.GetString(123439497) + average.Max().ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439515) + series[0].GetBuffer2()[maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439409) + (1f / series[0].GetBuffer2()[maxIndex]).ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439558);
            graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123373821);
            graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123439530);
            // Legend entries are hidden for every curve, including the grey realizations.
            graph.GraphPane.CurveList.ForEach(curve => curve.Label.IsVisible = false);
            // CurveList is looked up by label here, so the two envelope curves stay in the list
            // but start hidden.
            graph.GraphPane.CurveList[ResultKind.EnvUp.ToString()].IsVisible = false;
            graph.GraphPane.CurveList[ResultKind.EnvDw.ToString()].IsVisible = false;
            // AxisChange recomputes the axis ranges for the new curve list, and Invalidate makes
            // the control repaint.
            graph.AxisChange();
            graph.Invalidate();
        }
        return average;
    }

    /// <summary>
    /// Returns the five statistic curves followed by one ratio curve per series; for a null or
    /// empty series list it returns an empty CurveList and leaves the static arrays unchanged.
    /// </summary>
    public static CurveList BuildCurves(List<SeriesSettings> series, List<SeriesSettings> comparison, Color color)
    {
        ChartContext context = new ChartContext();
        context.Series = series;
        context.Comparison = comparison;
        context.Curves = new CurveList();
        if (context.Series != null && context.Series.Count > 0)
        {
            ParallelStatsState state = new ParallelStatsState();
            state.Context = context;
            // Every array is sized from the first series' Buffer10, so every other series and
            // comparison buffer must have at least that many entries.
            average = new double[state.Context.Series[0].GetBuffer10().Count];
            stdDevUpper = new double[state.Context.Series[0].GetBuffer10().Count];
            stdDevLower = new double[state.Context.Series[0].GetBuffer10().Count];
            envelopeUpper = new double[state.Context.Series[0].GetBuffer10().Count];
            envelopeLower = new double[state.Context.Series[0].GetBuffer10().Count];
            // The lock object serves only the concurrent curve adds in AddRealization.
            state.SyncRoot = new object();
            // Each iteration writes only its own index in the five arrays, so the statistics need
            // no lock.
            Parallel.For(0, state.Context.Series[0].GetBuffer10().Count, state.ComputeSampleStatistics);
            state.CurrentItem = null;
            // The X values come from the first series' Buffer3, and every curve shares this one
            // array.
            state.ConvertedValues = Array.ConvertAll<float, double>(state.Context.Series[0].GetBuffer3().ToArray(), value => value);
            state.CurrentItem = new LineItem(ResultKind.Average.ToString(), state.ConvertedValues, average, color, SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.Solid;
            state.Context.Curves.Add(state.CurrentItem);
            state.CurrentItem = new LineItem(ResultKind.StdDev.ToString(), state.ConvertedValues, stdDevUpper, Color.FromArgb(0, 128, 255), SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.DashDot;
            state.Context.Curves.Add(state.CurrentItem);
            // Both deviation curves carry the StdDev label, so a lookup by that label finds only
            // the upper one.
            state.CurrentItem = new LineItem(ResultKind.StdDev.ToString(), state.ConvertedValues, stdDevLower, Color.FromArgb(0, 128, 255), SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.DashDot;
            state.Context.Curves.Add(state.CurrentItem);
            state.CurrentItem = new LineItem(ResultKind.EnvUp.ToString(), state.ConvertedValues, envelopeUpper, Color.Green, SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.Solid;
            state.Context.Curves.Add(state.CurrentItem);
            state.CurrentItem = new LineItem(ResultKind.EnvDw.ToString(), state.ConvertedValues, envelopeLower, Color.Green, SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.Solid;
            state.Context.Curves.Add(state.CurrentItem);
            // Realizations come after the five statistic curves, but their order among themselves
            // depends on thread scheduling.
            Parallel.For(0, state.Context.Series.Count, state.AddSeriesCurve);
        }
        return context.Curves;
    }

    /// <summary>
    /// Does the same as RenderChart but on the raw Buffer19 values, with no comparison series.
    /// </summary>
    public static double[] RenderChartSeries(List<SeriesSettings> series, ZedGraphControl graph, Color color, ToolKind tool)
    {
        if (series != null && series.Count > 0)
        {
            graph.GraphPane.Tag = graph.Name.ToString() + tool.ToString();
            graph.GraphPane.CurveList = BuildStatisticCurves(series, color);
            int maxIndex = average.ToList<double>().IndexOf(average.Max());
            graph.GraphPane.Title.Text = Paths.Position + ResourceStringCache.GetString(123439497) + average.Max().ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439515) + series[0].GetBuffer2()[maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439409) + (1f / series[0].GetBuffer2()[maxIndex]).ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439558);
            graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123373821);
            graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123439530);
            graph.GraphPane.CurveList.ForEach(curve => curve.Label.IsVisible = false);
            graph.GraphPane.CurveList[ResultKind.EnvUp.ToString()].IsVisible = false;
            graph.GraphPane.CurveList[ResultKind.EnvDw.ToString()].IsVisible = false;
            graph.AxisChange();
            graph.Invalidate();
        }
        return average;
    }

    /// <summary>
    /// Builds the same five statistic curves and the grey realizations as BuildCurves, but the
    /// samples are the plain Buffer19 values of each series at an index.
    /// </summary>
    public static CurveList BuildStatisticCurves(List<SeriesSettings> series, Color color)
    {
        SeriesContext context = new SeriesContext();
        context.Series = series;
        context.Curves = new CurveList();
        if (context.Series != null && context.Series.Count > 0)
        {
            ParallelSeriesState state = new ParallelSeriesState();
            state.Context = context;
            average = new double[state.Context.Series[0].GetBuffer19().Count];
            stdDevUpper = new double[state.Context.Series[0].GetBuffer19().Count];
            stdDevLower = new double[state.Context.Series[0].GetBuffer19().Count];
            envelopeUpper = new double[state.Context.Series[0].GetBuffer19().Count];
            envelopeLower = new double[state.Context.Series[0].GetBuffer19().Count];
            state.SyncRoot = new object();
            Parallel.For(0, state.Context.Series[0].GetBuffer19().Count, state.ComputeSampleStatistics);
            state.CurrentItem = null;
            state.ConvertedValues = Array.ConvertAll<float, double>(state.Context.Series[0].GetBuffer3().ToArray(), value => value);
            state.CurrentItem = new LineItem(ResultKind.Average.ToString(), state.ConvertedValues, average, color, SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.Solid;
            state.Context.Curves.Add(state.CurrentItem);
            state.CurrentItem = new LineItem(ResultKind.StdDev.ToString(), state.ConvertedValues, stdDevUpper, Color.FromArgb(0, 128, 255), SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.DashDot;
            state.Context.Curves.Add(state.CurrentItem);
            state.CurrentItem = new LineItem(ResultKind.StdDev.ToString(), state.ConvertedValues, stdDevLower, Color.FromArgb(0, 128, 255), SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.DashDot;
            state.Context.Curves.Add(state.CurrentItem);
            state.CurrentItem = new LineItem(ResultKind.EnvUp.ToString(), state.ConvertedValues, envelopeUpper, Color.Green, SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.Solid;
            state.Context.Curves.Add(state.CurrentItem);
            state.CurrentItem = new LineItem(ResultKind.EnvDw.ToString(), state.ConvertedValues, envelopeLower, Color.Green, SymbolType.None);
            state.CurrentItem.Line.Width = 2f;
            state.CurrentItem.Line.Style = DashStyle.Solid;
            state.Context.Curves.Add(state.CurrentItem);
            Parallel.For(0, state.Context.Series.Count, state.AddSeriesCurve);
        }
        return context.Curves;
    }

    /// <summary>
    /// Holds the inputs and the output curve list shared by a ParallelStatsState.
    /// </summary>
    private sealed class ChartContext
    {
        public List<SeriesSettings> Series;
        public List<SeriesSettings> Comparison;
        public CurveList Curves;
    }

    /// <summary>
    /// Writes slot index of the five statistic arrays: the centre chosen by Paths.Position, that
    /// centre plus and minus the standard deviation, and the largest and smallest sample.
    /// </summary>
    private static void StoreStatistics(int index, List<double> samples)
    {
        // The mean is always computed and is then replaced by the median or mode when
        // Paths.Position asks for it; the deviation is the same whichever centre is chosen.
        double centre = Statistics.Mean(samples);
        if (Paths.Position == Statistics.position.Median)
            centre = Statistics.Median2(samples);
        if (Paths.Position == Statistics.position.Mode)
            centre = Statistics.Mode2(samples);
        double deviation = Statistics.StandardDeviation(samples);
        average[index] = centre;
        stdDevUpper[index] = centre + deviation;
        stdDevLower[index] = centre - deviation;
        // With samples {2, 4, 6} the envelope is 6 above and 2 below.
        envelopeUpper[index] = samples.Max();
        envelopeLower[index] = samples.Min();
    }

    /// <summary>
    /// Adds one series as a thin realization curve; CurveList is not thread-safe, so the add runs
    /// under the lock.
    /// </summary>
    internal static void AddRealization(CurveList curves, object syncRoot, double[] x, IEnumerable<float> y)
    {
        // The item is built outside the lock, so only the list insertion is serialized between
        // threads.
        LineItem item = new LineItem(ResultKind.Realization.ToString(), x, y.Select(value => (double)value).ToArray(), Color.LightGray, SymbolType.None);
        item.Line.Width = 1f;
        lock (syncRoot)
        {
            curves.Add(item);
        }
    }

    private sealed partial class ParallelStatsState
    {
        public object SyncRoot;
        public LineItem CurrentItem;
        public double[] ConvertedValues;
        /// <summary>
        /// The arrays above are shared across all Parallel.For iterations; CurrentItem and
        /// ConvertedValues are set on the calling thread before the realization pass starts.
        /// </summary>
        public ChartContext Context;

        /// <summary>
        /// The samples at one index are the ratios of each series to its comparison series, as in
        /// ChartBuilder.BuildCurves.
        /// </summary>
        public void ComputeSampleStatistics(int index)
        {
            // Comparison[i] is paired with Series[i], so there is one sample per comparison entry
            // and Series needs at least as many entries; a value of 3 over a reference of 2 gives
            // 1.5.
            StoreStatistics(index, Context.Comparison.Select((reference, i) => (double)(Context.Series[i].GetBuffer10()[index] / reference.GetBuffer10()[index])).ToList());
        }

        public void AddSeriesCurve(int i)
        {
            // Zip stops at the shorter buffer, and a zero reference gives infinity or NaN under
            // float division.
            AddRealization(Context.Curves, SyncRoot, ConvertedValues, Context.Series[i].GetBuffer10().Zip(Context.Comparison[i].GetBuffer10(), (value, reference) => value / reference));
        }
    }

    /// <summary>
    /// Holds the inputs and the output curve list shared by a ParallelSeriesState.
    /// </summary>
    private sealed class SeriesContext
    {
        public List<SeriesSettings> Series;
        public CurveList Curves;
    }

    /// <summary>
    /// Groups a sample list with its index and a ParallelStatsState.
    /// </summary>
    private sealed class SampleBuffer
    {
        public List<double> Samples;
        public int Index;
        public ParallelStatsState State;
    }

    private sealed partial class ParallelSeriesState
    {
        public object SyncRoot;
        public LineItem CurrentItem;
        public double[] ConvertedValues;
        public SeriesContext Context;

        public void ComputeSampleStatistics(int index)
        {
            // There is one sample per series, taken at the same index.
            StoreStatistics(index, Context.Series.Select(series => (double)series.GetBuffer19()[index]).ToList());
        }

        public void AddSeriesCurve(int i)
        {
            // Float values are widened to double inside AddRealization.
            AddRealization(Context.Curves, SyncRoot, ConvertedValues, Context.Series[i].GetBuffer19());
        }
    }

    /// <summary>
    /// Groups a sample list with its index and a ParallelSeriesState.
    /// </summary>
    private sealed class SeriesSampleBuffer
    {
        public List<double> Samples;
        public int Index;
        public ParallelSeriesState State;
    }
}
