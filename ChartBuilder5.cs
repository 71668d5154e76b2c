internal sealed partial class ChartBuilder5
{

	/// <summary>
	/// Filled by CreateCurves and returned by Build; when Build gets no sets, it returns the array
	/// from the previous call, or null if there was none.
	/// </summary>
	private static double[] average;

	public ChartBuilder5()
	{
	}

	public static double[] Build(System.Collections.Generic.List<FloatSeriesSet> sets, ZedGraph.ZedGraphControl graph, System.Drawing.Color color)
	{
		if (sets.Count > 0)
		{
			graph.GraphPane.CurveList = ChartBuilder5.CreateCurves(sets, color);
			// IndexOf gives the first index of the maximum; averages {1, 4, 4} give 1, which
			// selects the matching x value from the first set's first list.
			int index = System.Linq.Enumerable.ToList<double>(ChartBuilder5.average).IndexOf(System.Linq.Enumerable.Max(ChartBuilder5.average));
			graph.GraphPane.Title.Text = ResourceStringCache.GetString(123443136) + System.Linq.Enumerable.Max(ChartBuilder5.average).ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123442988) + sets[0].GetFirst()[index].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
			graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
			graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123442997);
			graph.GraphPane.CurveList.ForEach(new System.Action<ZedGraph.CurveItem>(ChartBuilder5.PrepareCurve));
			// Curves are looked up here by label, so these names must match labels of curves in
			// the list.
			graph.GraphPane.CurveList[ResultKind.EnvUp.ToString()].IsVisible = false;
			graph.GraphPane.CurveList[ResultKind.EnvDw.ToString()].IsVisible = false;
			graph.AxisChange();
			graph.Invalidate();
		}
		return ChartBuilder5.average;
	}

	/// <summary>
	/// The first set fixes the average length from its fourth list and supplies the x values from
	/// its first list, so each set's fourth list must be at least that long or AverageAt throws.
	/// </summary>
	public static ZedGraph.CurveList CreateCurves(System.Collections.Generic.List<FloatSeriesSet> sets, System.Drawing.Color color)
	{
		ChartBuilder5.ChartState chartState = new ChartBuilder5.ChartState();
		chartState.Items = sets;
		chartState.Curves = new ZedGraph.CurveList();
		if (chartState.Items != null && chartState.Items.Count > 0)
		{
			ChartBuilder5.ComputeState computeState = new ChartBuilder5.ComputeState();
			computeState.State = chartState;
			ChartBuilder5.average = new double[computeState.State.Items[0].GetFourth().Count];
			computeState.Lock = new object();
			// Each iteration writes only its own slot of average, so no lock is needed here; the
			// lock guards the shared curve list in AddSeriesAt.
			System.Threading.Tasks.Parallel.For(0, computeState.State.Items[0].GetFourth().Count, new System.Action<int>(computeState.AverageAt));
			computeState.Values = System.Array.ConvertAll<float, double>(computeState.State.Items[0].GetFirst().ToArray(), (float value) => (double)value);
			// The line pairs the x values with average by index, so both arrays come from the
			// first set and have matching lengths.
			computeState.Line = new ZedGraph.LineItem(ResultKind.Average.ToString(), computeState.Values, ChartBuilder5.average, color, ZedGraph.SymbolType.None);
			computeState.Line.Line.Width = 2f;
			computeState.Line.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			computeState.State.Curves.Add(computeState.Line);
			// The per-set curves are added in parallel, so their order after the Average line is
			// not fixed.
			System.Threading.Tasks.Parallel.For(0, computeState.State.Items.Count, new System.Action<int>(computeState.AddSeriesAt));
		}
		return chartState.Curves;
	}

	/// <summary>
	/// Hides the curve's legend entry, as the other wave charts do.
	/// </summary>
	private static void PrepareCurve(ZedGraph.CurveItem curve)
	{
		curve.Label.IsVisible = false;
	}

	private sealed class ChartState
	{

		public System.Collections.Generic.List<FloatSeriesSet> Items;

		public ZedGraph.CurveList Curves;
	}

	private sealed partial class ComputeState
	{

		public object Lock;

		public ZedGraph.LineItem Line;

		public double[] Values;

		public ChartBuilder5.ChartState State;

		/// <summary>
		/// Slot position of the average is the mean of every set's fourth list at that position.
		/// </summary>
		public void AverageAt(int position)
		{
			// Each set's float at this position is widened to double and collected into a list for
			// Statistics.Mean.
			ChartBuilder5.average[position] = Statistics.Mean(System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(this.State.Items, (FloatSeriesSet set) => (double)set.GetFourth()[position])));
		}

		public void AddSeriesAt(int index)
		{
			ChartBuilder2.AddRealization(this.State.Curves, this.Lock, this.Values, this.State.Items[index].GetFourth());
		}
	}

	private sealed class SeriesState
	{

		public System.Collections.Generic.List<double> Samples;

		public int Position;

		public ChartBuilder5.ComputeState Owner;
	}
}
