/// <summary>
/// Restyles a ZedGraph control from the values a newly created VisualNet.PropZg2D holds; this class
/// keeps no state between calls. The pane and chart backgrounds are set first. The X axis and then
/// the Y axis follow one pattern: axis title, tick labels, major grid, minor grid. Each font size
/// is the stored size minus the caller's sizeOffset. The graph title and legend are hidden whatever
/// the properties say, and the control is repainted at the end.
/// </summary>
internal sealed class ChartStyler {
	public ChartStyler() {
	}
	/// <summary>
	/// sizeOffset is subtracted from every font size after the stored size is converted to an
	/// integer: a title size of 14 with an offset of 2 becomes 12. The method returns true on every
	/// path that does not throw.
	/// </summary>
	public static bool ApplyChartStyle(ZedGraph.ZedGraphControl graph, int sizeOffset, bool flag) {
		VisualNet.PropZg2D props;
		props = new VisualNet.PropZg2D();
		// The chart area and the pane each get a fill with equal start and end colours, which
		// gives one flat colour.
		graph.GraphPane.Chart.Fill = new ZedGraph.Fill(props.BackColor, props.BackColor, 0f);
		((ZedGraph.PaneBase)graph.GraphPane).Fill = new ZedGraph.Fill(props.BorderColor, props.BorderColor, 0f);
		((ZedGraph.PaneBase)graph.GraphPane).Title.IsVisible = false;
		((ZedGraph.PaneBase)graph.GraphPane).Title.FontSpec.Size = ((float)((System.Convert.ToInt32(props.TitleSize) - sizeOffset)));
		((ZedGraph.PaneBase)graph.GraphPane).Title.FontSpec.IsBold = props.TitleBold;
		((ZedGraph.PaneBase)graph.GraphPane).Title.FontSpec.IsItalic = props.TitleItalic;
		((ZedGraph.PaneBase)graph.GraphPane).Title.FontSpec.FontColor = props.TitleColor;
		((ZedGraph.PaneBase)graph.GraphPane).Title.FontSpec.IsAntiAlias = true;
		((ZedGraph.PaneBase)graph.GraphPane).Legend.IsVisible = false;
		((ZedGraph.PaneBase)graph.GraphPane).IsFontsScaled = false;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.XAxis).Title).IsVisible = props.XTitleShow;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.XAxis).Title).FontSpec.Size = ((float)((System.Convert.ToInt32(props.XTitleSize) - sizeOffset)));
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.XAxis).Title).FontSpec.IsBold = props.XTitleBold;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.XAxis).Title).FontSpec.IsItalic = props.XTitleItalic;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.XAxis).Title).FontSpec.FontColor = props.XTitleColor;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.XAxis).Title).FontSpec.IsAntiAlias = true;
		((ZedGraph.Axis)graph.GraphPane.XAxis).IsVisible = props.XAxisShow;
		((ZedGraph.Axis)graph.GraphPane.XAxis).Scale.FontSpec.Size = ((float)((System.Convert.ToInt32(props.XAxisSize) - sizeOffset)));
		((ZedGraph.Axis)graph.GraphPane.XAxis).Scale.FontSpec.IsBold = props.XAxisBold;
		((ZedGraph.Axis)graph.GraphPane.XAxis).Scale.FontSpec.IsItalic = props.XAxisItalic;
		((ZedGraph.Axis)graph.GraphPane.XAxis).Scale.FontSpec.FontColor = props.XAxisColor;
		((ZedGraph.MinorGrid)((ZedGraph.Axis)graph.GraphPane.XAxis).MajorGrid).IsVisible = props.XShowMajorGrid;
		((ZedGraph.MinorGrid)((ZedGraph.Axis)graph.GraphPane.XAxis).MajorGrid).Color = props.XMajorGridColor;
		((ZedGraph.MinorGrid)((ZedGraph.Axis)graph.GraphPane.XAxis).MajorGrid).DashOff = 0f;
		((ZedGraph.Axis)graph.GraphPane.XAxis).MinorGrid.IsVisible = props.XShowMinorGrid;
		((ZedGraph.Axis)graph.GraphPane.XAxis).MinorGrid.Color = props.XMinorGridColor;
		((ZedGraph.Axis)graph.GraphPane.XAxis).MinorGrid.DashOn = 1f;
		((ZedGraph.Axis)graph.GraphPane.XAxis).MinorGrid.DashOff = 2f;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.YAxis).Title).IsVisible = props.YTitleShow;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.YAxis).Title).FontSpec.Size = ((float)((System.Convert.ToInt32(props.YTitleSize) - sizeOffset)));
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.YAxis).Title).FontSpec.IsBold = props.YTitleBold;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.YAxis).Title).FontSpec.IsItalic = props.YTitleItalic;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.YAxis).Title).FontSpec.FontColor = props.YTitleColor;
		((ZedGraph.Label)((ZedGraph.Axis)graph.GraphPane.YAxis).Title).FontSpec.IsAntiAlias = true;
		((ZedGraph.Axis)graph.GraphPane.YAxis).IsVisible = props.YAxisShow;
		((ZedGraph.Axis)graph.GraphPane.YAxis).Scale.FontSpec.Size = ((float)((System.Convert.ToInt32(props.YAxisSize) - sizeOffset)));
		((ZedGraph.Axis)graph.GraphPane.YAxis).Scale.FontSpec.IsBold = props.YAxisBold;
		((ZedGraph.Axis)graph.GraphPane.YAxis).Scale.FontSpec.IsItalic = props.YAxisItalic;
		((ZedGraph.Axis)graph.GraphPane.YAxis).Scale.FontSpec.FontColor = props.YAxisColor;
		((ZedGraph.MinorGrid)((ZedGraph.Axis)graph.GraphPane.YAxis).MajorGrid).IsVisible = props.YShowMajorGrid;
		((ZedGraph.MinorGrid)((ZedGraph.Axis)graph.GraphPane.YAxis).MajorGrid).Color = props.YMajorGridColor;
		((ZedGraph.MinorGrid)((ZedGraph.Axis)graph.GraphPane.YAxis).MajorGrid).DashOff = 0f;
		((ZedGraph.Axis)graph.GraphPane.YAxis).MinorGrid.IsVisible = props.YShowMinorGrid;
		((ZedGraph.Axis)graph.GraphPane.YAxis).MinorGrid.Color = props.YMinorGridColor;
		((ZedGraph.Axis)graph.GraphPane.YAxis).MinorGrid.DashOn = 1f;
		((ZedGraph.Axis)graph.GraphPane.YAxis).MinorGrid.DashOff = 2f;
		((System.Windows.Forms.Control)graph).Refresh();
		((System.Windows.Forms.Control)graph).Invalidate();
		return true;
	}
}
