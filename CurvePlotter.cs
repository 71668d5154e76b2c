/// <summary>
/// Replaces every curve on a ZedGraph pane with one average curve and a set of realization curves.
/// The X scale is pinned to the X of the average's first and last points, so it follows the average
/// only; an empty average keeps the previous range. The average is added first, red and 2 wide,
/// then each realization, gray and 1 wide. AxisChange then recomputes the axes, and Invalidate
/// schedules a repaint.
/// </summary>
internal sealed class CurvePlotter {
	public CurvePlotter() {
	}
	public static void PlotAverageCurves(ZedGraph.ZedGraphControl graph, System.Collections.Generic.List<ZedGraph.PointPairList> realizations, ZedGraph.PointPairList average) {
			((System.Collections.Generic.List<ZedGraph.CurveItem>)graph.GraphPane.CurveList).Clear();
		if (((System.Collections.Generic.List<ZedGraph.PointPair>)average).Count > 0) {
				((ZedGraph.Axis)graph.GraphPane.XAxis).Scale.Min = ((ZedGraph.PointPairBase)((System.Collections.Generic.List<ZedGraph.PointPair>)average)[0]).X;
			}
		if (((System.Collections.Generic.List<ZedGraph.PointPair>)average).Count > 0) {
				((ZedGraph.Axis)graph.GraphPane.XAxis).Scale.Max = ((ZedGraph.PointPairBase)((System.Collections.Generic.List<ZedGraph.PointPair>)average)[(((System.Collections.Generic.List<ZedGraph.PointPair>)average).Count 
				-1)]).X;
			}
		ZedGraph.LineItem averageCurve;
		averageCurve = 
				graph.GraphPane.AddCurve(ResultKind.Average.ToString(), (ZedGraph.IPointList)average, 
				System.Drawing.Color.Red, ZedGraph.SymbolType.None);
		((ZedGraph.CurveItem)averageCurve).Tag = ResourceStringCache.GetString(123439542);
		((ZedGraph.LineBase)averageCurve.Line).Width = 2f;
		((ZedGraph.LineBase)averageCurve.Line).Style = System.Drawing.Drawing2D.DashStyle.Solid;
		foreach (ZedGraph.PointPairList realization in realizations) {
				ZedGraph.LineItem realizationCurve;
				realizationCurve = 
					graph.GraphPane.AddCurve(ResultKind.Realization.ToString(), (ZedGraph.IPointList)realization, 
					System.Drawing.Color.Gray, ZedGraph.SymbolType.None);
				((ZedGraph.CurveItem)realizationCurve).Tag = ResourceStringCache.GetString(123347779);
				((ZedGraph.LineBase)realizationCurve.Line).Width = 1f;
				((ZedGraph.LineBase)realizationCurve.Line).Style = System.Drawing.Drawing2D.DashStyle.Solid;
			}
		graph.AxisChange();
		((System.Windows.Forms.Control)graph).Invalidate();
	}
}
