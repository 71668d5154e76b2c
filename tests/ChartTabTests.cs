using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

public class ChartTabTests
{
    private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    [Fact]
    public void AChartTabShowsTheChartWithItsActionsAndCursorReadOutWhichTheModelTabDisables()
    {
        MainForm form = MainWindow.New();
        form.Show();
        Application.DoEvents();
        // A shear profile on the editor panel, as a click on the model plots one; its double-click makes a chart tab through DetailDialog's OK.
        form.Toolbar.ToggleEditorPanel(null, null);
        form.GraphPanelView.zedGraph.GraphPane.Tag = ToolKind.VertShear;
        ResultWriter.PlotProfile(form.GraphPanelView.zedGraph, null, new List<PointPairList> { new PointPairList(new double[] { 1, 2, 3 }, new double[] { 0, -5, -10 }) });
        Timer ok = new Timer { Interval = 200 };
        ok.Tick += (s, e) => Application.OpenForms.OfType<DetailDialog>().ToList().ForEach(f => ((Button)typeof(DetailDialog).GetField("okButton", Flags).GetValue(f)).PerformClick());
        ok.Start();
        typeof(GraphPanel).GetMethod("OnGraphDoubleClick", Flags).Invoke(form.GraphPanelView, new object[] { null, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
        ok.Stop();
        ToolStripItem[] actions = { form.ChartActionsButton, form.ChartExportItem, form.ChartFitItem, form.ChartReportItem };
        try
        {
            Assert.Equal(form.TabControl.TabCount - 1, form.TabControl.SelectedIndex);
            Assert.All(actions, action => Assert.True(action.Enabled));
            // The chart is on the screen, in the window (placed where the screen holds it whole).
            form.Location = Point.Empty;
            form.Refresh();
            Application.DoEvents();
            using (Bitmap shown = new Bitmap(form.ChartControl.Width, form.ChartControl.Height))
            {
                using (Graphics graphics = Graphics.FromImage(shown))
                    graphics.CopyFromScreen(form.SplitterCharts.Panel1.PointToScreen(Point.Empty), Point.Empty, shown.Size);
                Assert.True(PrintAndImageTests.HasDrawing(shown, 0));
            }
            // The chart's own coordinates, to ten decimals, where the model's have four.
            typeof(MainForm).GetMethod("OnChartMouseMove", Flags).Invoke(form, new object[] { form.ChartControl, new MouseEventArgs(MouseButtons.None, 0, form.ChartControl.Width / 2, form.ChartControl.Height / 2, 0) });
            Assert.Matches(@"^-?\d+\.\d{10},-?\d+\.\d{10}$", ((ToolStripItem)typeof(MainForm).GetField("StatusCursorLabel", Flags).GetValue(form)).Text);
            form.TabControl.SelectedIndex = 0;
            Assert.All(actions, action => Assert.False(action.Enabled));
        }
        finally
        {
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void AxisRangeWithABlankBoxChangesNoScaleAndStaysOpen()
    {
        GraphPane pane = new GraphPane();
        pane.XAxis.Scale.Min = pane.YAxis.Scale.Min = 0;
        pane.XAxis.Scale.Max = pane.YAxis.Scale.Max = 10;
        using (AxisRangeDialog dialog = new AxisRangeDialog(pane))
        {
            dialog.Show();
            ((TextBox)typeof(AxisRangeDialog).GetField("minXTextBox", Flags).GetValue(dialog)).Text = "2";
            ((TextBox)typeof(AxisRangeDialog).GetField("minYTextBox", Flags).GetValue(dialog)).Text = "";
            ((Button)typeof(AxisRangeDialog).GetField("okButton", Flags).GetValue(dialog)).PerformClick();
            Assert.Equal(0, pane.XAxis.Scale.Min);
            Assert.True(dialog.Visible);
        }
    }

    [Fact]
    public void CurveSettingsCarryTheFarFieldCurvesOverWhenANearFieldOneIsThere()
    {
        GraphPaneState state = new GraphPaneState { Template = ToolKind.Model, Curves = new CurveList { new LineItem("near") { Tag = "NearField" }, new LineItem("far") { Tag = "FarField" } } };
        CurveSettingsBuilder.ApplyCurveSettings(null, state);
        Assert.Contains(state.Curves, curve => (string)curve.Tag == "NearField");
        Assert.Single(state.Curves, curve => (string)curve.Tag == "FarField");
    }

    [Fact]
    public void RecoveryChartTitleGivesThePeaksWavelengthInNanometres()
    {
        SeriesSettings measured = new SeriesSettings(), reference = new SeriesSettings();
        measured.SetBuffer2(new List<float> { 2500f, 5000f });
        measured.SetBuffer16(new List<float> { 1f, 4f });
        reference.SetBuffer7(new List<float> { 0f, 0f });
        reference.SetBuffer16(new List<float> { 1f, 1f });
        ZedGraphControl graph = new ZedGraphControl();
        ChartBuilder.PlotChart(new List<SeriesSettings> { measured }, new List<SeriesSettings> { reference }, graph, Color.Blue, ToolKind.XSR);
        Assert.EndsWith("lambda mid: " + 2000f.ToString("F2") + " (nm)", graph.GraphPane.Title.Text);
    }

    [Fact]
    public void AnAverageCurveWithoutValuesIsStillDrawn()
    {
        ZedGraphControl chart = new ZedGraphControl();
        CurveChartBuilder.PlotAverageCurve(new List<float>(), new List<float>(), chart, Color.Red, ToolKind.XRelVELsl);
        Assert.Single(chart.GraphPane.CurveList);
    }

    [Fact]
    public void AnInputChartWithoutADataSourceKeepsItsCurvesWhenTheSettingsAreApplied()
    {
        MainForm form = MainWindow.New();
        form.Show();
        Catalog chart = new Catalog { Target = SelectionTarget.Chart };
        chart.PaneState = new GraphPaneState { Template = ToolKind.zgInputXPHASE, Index = -1, Title = "phase", Curves = new CurveList { new LineItem("x") } };
        form.TabControl.TabPages.Add(new TabPage("chart"));
        while (form.TabGroups.Count < form.TabControl.TabCount - 1)
            form.TabGroups.Add(new List<Catalog>());
        form.TabGroups.Add(new List<Catalog> { chart });
        ChartChannelUpdater.ApplyAllSettings(form);
        Assert.Equal("phase", chart.PaneState.Title);
        Assert.Single(chart.PaneState.Curves);
        Assert.True(chart.PaneState.AutoScale);
        MainWindow.Close(form);
    }

    [Fact]
    public void AChartWhoseYAxisEndsAtZeroKeepsAFiniteY2Step()
    {
        ZedGraphControl chart = new ZedGraphControl();
        chart.GraphPane.Tag = ToolKind.Model;
        GraphPaneState state = GraphPaneState.Capture(chart, new List<int>(), 0, 1f);
        state.Y2AxisVisible = true;
        state.XMax = 1;
        state.YMin = -10;
        state.YMax = 0;
        state.Y2Max = 5;
        state.Curves = new CurveList { new LineItem("y", new double[] { 0, 1 }, new double[] { -10, -5 }, Color.Red, SymbolType.None) };
        GraphPaneState.Restore(state, chart);
        Assert.False(double.IsNaN(chart.GraphPane.Y2Axis.Scale.MajorStep) || double.IsInfinity(chart.GraphPane.Y2Axis.Scale.MajorStep));
    }

    [Fact]
    public void TheComparisonOverlayOfAPrimaryGraphWithoutAnAverageAddsNothing()
    {
        MainForm form = MainWindow.New();
        using (GraphViewControl view = new GraphViewControl(form))
        {
            view.primaryCurveToggleItem.Checked = true;
            view.PrimaryGraph.GraphPane.CurveList.Add(new LineItem(ResultKind.Realization.ToString()));
            typeof(GraphViewControl).GetMethod("AddComparisonCurveToolStripMenuItem_Click", Flags).Invoke(view, new object[] { null, null });
            Assert.Empty(view.SecondaryGraph.GraphPane.CurveList);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void ClosingTheChartTabEnablesTheTabsAgain()
    {
        MainForm form = MainWindow.New();
        form.Show();
        form.Toolbar.ToggleChartTab(null, null);
        Assert.False(form.TabControl.Enabled);
        form.Toolbar.ToggleChartTab(null, null);
        Assert.True(form.TabControl.Enabled);
        Application.OpenForms.OfType<AnalysisForm>().ToList().ForEach(f => f.Dispose());
        MainWindow.Close(form);
    }

    [Fact]
    public void ACurveNodeShowsItsOwnCurveWhenAnEarlierCurveIsEmpty()
    {
        MainForm form = MainWindow.New();
        SeriesSettings layer = new SeriesSettings();
        layer.SetMultiplier(2);
        layer.SetIsEnabled(true);
        layer.SetIsVisible(true);
        form.Layers.Add(layer);
        CellValue second = new CellValue();
        second.Values.AddRange(new[] { 1f, 2f, 3f });
        form.CurveGroups.Add(new List<CellValue> { new CellValue(), second });
        using (MainForm2 results = new MainForm2(form))
        {
            // Loading selects the layer's first curve node, which is the second curve's.
            results.Show();
            Assert.Equal(3, results.profileGraph.GraphPane.CurveList[0].Points.Count);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void TheSelectionBandWaitsForPeaksAndSpansTheirAngles()
    {
        MainForm form = MainWindow.New();
        using (CurveSelectionForm selection = new CurveSelectionForm(form))
        {
            selection.Show();
            // No data loaded yet: moving the band does nothing.
            selection.rangeSpin.Value = 5;
            // Two detectors whose peaks lie at 10 and 20 degrees, with 100 and 300 counts.
            List<SeriesSettings> series = new List<SeriesSettings>();
            foreach (float[] peak in new[] { new[] { 0.1f, 100f }, new[] { 0.05f, 300f } })
            {
                SeriesSettings detector = new SeriesSettings();
                detector.SetLabel("0|" + series.Count);
                detector.SetBuffer2(new List<float> { peak[0] });
                detector.SetBuffer7(new List<float> { peak[1] });
                series.Add(detector);
            }
            typeof(CurveSelectionForm).GetField("seriesList", Flags).SetValue(selection, series);
            typeof(CurveSelectionForm).GetMethod("RefreshGraph", Flags).Invoke(selection, null);
            Assert.Equal(15m, selection.centerSpin.Value);
            Assert.Equal(5.25m, selection.rangeSpin.Value);
        }
        MainWindow.Close(form);
    }
}
