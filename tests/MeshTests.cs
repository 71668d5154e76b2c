using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MeshTests
{
    /// <summary>
    /// Shows the main window and makes a new model, pressing OK in the new-model dialog as soon as
    /// it is shown; gives the grid the dialog asked for.
    /// </summary>
    internal static MainForm NewModel(out int columns, out int rows)
    {
        MainForm form = MainWindow.New();
        form.Show();
        Application.DoEvents();
        int c = 0, r = 0;
        Timer ok = new Timer { Interval = 200 };
        ok.Tick += (s, e) => Application.OpenForms.OfType<GridSettingsForm>().Where(f => f.Tag == null).ToList().ForEach(f =>
        {
            f.Tag = ok;
            c = (int)f.ColumnCountInput.Value;
            r = (int)f.RowCountInput.Value;
            ((Button)typeof(GridSettingsForm).GetField("OkButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
        });
        ok.Start();
        form.Toolbar.OnNewModelClick(null, null);
        ok.Stop();
        columns = c;
        rows = r;
        return form;
    }

    [Fact]
    public void NewModelWithTheDialogsDefaultsHoldsItsGridOfNodesAndElements()
    {
        MainForm form = NewModel(out int columns, out int rows);
        Assert.True(columns > 0 && rows > 0);
        Assert.Equal(columns * rows, form.ModelData.Nodes.Count);
        Assert.Equal((columns + 1) * (rows + 1), form.ModelData.Edges.Count);
        Assert.All(form.ModelData.Nodes, element => Assert.Equal(4, element.GetNodes().Distinct().Count()));
        // The canvas draws the model and its mesh from one index quad per element.
        Assert.Equal(4 * form.ModelData.Nodes.Count, form.StepIndices.Count);
        Assert.True(form.ChartSeries.Any(s => s.Style.Mode == ToolKind.Model) && form.ChartSeries.Any(s => s.Style.Mode == ToolKind.Grid));
        MainWindow.Close(form);
    }

    [Fact]
    public void ARubberBandOnANewModelFiltersTheRegion()
    {
        MainForm form = NewModel(out _, out _);
        // The whole-mesh view preset the region selection reads is there from the first model on.
        Assert.Single(form.ViewPresets);
        form.SelectionToggleLabel.PerformClick();
        Control canvas = form.Canvas;
        foreach (string step in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
        {
            int at = step == "OnMouseDown" ? 10 : 60;
            canvas.GetType().GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at, at, 0) });
        }
        Assert.True(form.IsRegionFiltered);
        MainWindow.Close(form);
    }

    [Fact]
    public void DeletingTheLastRegionLeavesTheFirstSelectedSoASecondDeleteKeepsIt()
    {
        MainForm form = NewModel(out _, out _);
        Timer yes = new Timer { Interval = 200 };
        yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
        using (RegionForm regions = new RegionForm(form, form.ModelData.Nodes.Count))
        {
            regions.Show();
            regions.AddRegion("a");
            regions.AddRegion("b");
            regions.RegionMenu.DropDownItems[2].PerformClick();
            ToolStripItem delete = (ToolStripItem)typeof(RegionForm).GetField("DeleteRegionItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(regions);
            yes.Start();
            delete.PerformClick();
            delete.PerformClick();
            yes.Stop();
            Assert.Equal(new[] { form.ViewPresets[0].Label, "a" }, regions.Regions.Select(region => region.Label));
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void TheItemUnderTheCursorIsTheNearestNodeAndTheElementHoldingIt()
    {
        MainForm form = NewModel(out _, out _);
        Cell node = form.ModelData.Edges[form.ModelData.Edges.Count / 2];
        form.CursorWorldPoint = new System.Drawing.PointF(node.X + 0.05f, node.Y + 0.05f);
        ActiveSelection.Reset();
        Assert.Same(node, ActiveSelection.Current);
        Assert.Contains(node, ActiveSelection.CurrentElement.GetNodes());
        // Far from every node nothing is picked, while the element under the cursor still is.
        Element element = ActiveSelection.CurrentElement;
        form.CursorWorldPoint = element.GetNodes().Take(4).Aggregate(new System.Drawing.PointF(), (c, n) => new System.Drawing.PointF(c.X + n.X / 4, c.Y + n.Y / 4));
        Assert.Null(ActiveSelection.Current);
        Assert.Same(element, ActiveSelection.CurrentElement);
        MainWindow.Close(form);
    }

    [Fact]
    public void GridDialogOpensOverAnUnfilledShapeAndGivesAThinShapeOneRow()
    {
        MainForm form = MainWindow.New();
        form.ExtraSections.Add(new Shape("line", "", new List<PointF> { new PointF(0, 0), new PointF(5, 5) }, false, false, Color.Black, 0f, 1f, false));
        // An error in the dialog's Load goes to the application's handler, not to Show's caller.
        System.Exception error = null;
        System.Threading.ThreadExceptionEventHandler handler = (s, e) => error = e.Exception;
        Application.ThreadException += handler;
        using (GridSettingsForm dialog = new GridSettingsForm(form))
            dialog.Show();
        Application.ThreadException -= handler;
        Assert.Null(error);
        form.ExtraSections.Add(new Shape("strip", "", new List<PointF> { new PointF(0, 0), new PointF(10, 0), new PointF(10, 0.2f), new PointF(0, 0.2f) }, true, true, Color.Black, 2f, 1f, false));
        using (GridSettingsForm dialog = new GridSettingsForm(form))
        {
            dialog.Show();
            Assert.Equal(10, dialog.ColumnCountInput.Value);
            Assert.Equal(1, dialog.RowCountInput.Value);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void NodalSummarySkipsANodeOfUnplacedElementsOnly()
    {
        MainForm form = NewModel(out _, out _);
        form.ModelData.Nodes.ForEach(element => element.SigmaX = 5f);
        form.ModelData.Edges.First(node => node.Elements.Count == 1).Elements[0].IsPlaced = false;
        StatisticsResult summary = StatisticsResult.ComputeSummary(ToolKind.StrXX);
        Assert.Equal(form.ModelData.Edges.Count, summary.Values.Count);
        Assert.Equal(5f, summary.Minimum);
        Assert.Equal(5f, summary.Maximum);
        // A time step's summary takes each stress kind from its own series.
        form.ModelData.Nodes.ForEach(element =>
        {
            element.SigmaXSeries = new List<List<float>> { new List<float> { 1f } };
            element.SigmaYSeries = new List<List<float>> { new List<float> { 2f } };
        });
        Assert.Equal(1f, StatisticsResult.ComputeSummaryAt(ToolKind.StrXX, 0).Maximum);
        Assert.Equal(2f, StatisticsResult.ComputeSummaryAt(ToolKind.StrYY, 0).Maximum);
        MainWindow.Close(form);
    }

    [Fact]
    public void PaintingTheLegendKeepsTheOrderOfTheSeries()
    {
        MainForm form = NewModel(out _, out _);
        var before = form.ChartSeries.ToList();
        int paints = 0;
        form.PreviewBox.Paint += (s, e) => paints++;
        form.PreviewBox.Refresh();
        Assert.Equal(1, paints);
        Assert.Equal(before, form.ChartSeries);
        MainWindow.Close(form);
    }

    [Fact]
    public void TheLegendShowsTheTitleBlockOfTheCurrentChartOnly()
    {
        MainForm form = NewModel(out _, out _);
        form.ChartSeries.Add(new Catalog { Style = { Mode = ToolKind.UserDefinedData } });
        form.ActivePane = new GraphPaneState { Template = ToolKind.VertShear };
        form.PreviewBox.Refresh();
        float withoutBlock = form.PendingUpdates;
        form.ActivePane.Template = ToolKind.zgInputXACC;
        form.PreviewBox.Refresh();
        Assert.True(form.PendingUpdates > withoutBlock);
        MainWindow.Close(form);
    }

    [Fact]
    public void HighlightingACellInTheClearedRowKeepsItsMaterial()
    {
        MainForm form = NewModel(out _, out _);
        CellPainter.HighlightCell(0, 0, 0);
        Assert.All(form.ModelData.NodesByLayer, layer => Assert.Equal(-1, layer[0].MaterialIndex));
        MainWindow.Close(form);
    }

    [Fact]
    public void AGridEditAfterAnUndoIsWhatRedoBringsBack()
    {
        MainForm form = NewModel(out _, out _);
        new GridHistory();
        System.ComponentModel.BackgroundWorker saver = (System.ComponentModel.BackgroundWorker)typeof(GridHistory).GetField("backgroundSaveWorker", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        void Edit(float x)
        {
            form.ModelData.Markers[1][1] = new GridNode { X = x };
            GridHistory.StartCaptureWorker();
            while (saver.IsBusy)
                Application.DoEvents();
        }
        Edit(1f);
        Edit(2f);
        Edit(3f);
        GridHistory.Undo();
        Assert.Equal(2f, form.ModelData.Markers[1][1].X);
        Edit(4f);
        GridHistory.Undo();
        Assert.Equal(2f, form.ModelData.Markers[1][1].X);
        GridHistory.Redo();
        Assert.Equal(4f, form.ModelData.Markers[1][1].X);
        // An edit made in place after a restore leaves the restored state as it was stored.
        form.ModelData.Markers[1][1].X = 5f;
        GridHistory.Undo();
        GridHistory.Redo();
        Assert.Equal(4f, form.ModelData.Markers[1][1].X);
        MainWindow.Close(form);
    }

    [Fact]
    public void APickInRelativeModeKeepsTheOffsetsSoOkLeavesTheCellWhereItIs()
    {
        MainForm form = NewModel(out _, out _);
        Cell node = form.ModelData.Edges[form.ModelData.Edges.Count / 2];
        PointF at = new PointF(node.X, node.Y);
        form.CursorWorldPoint = at;
        ActiveSelection.Reset();
        using (EditWindow edit = new EditWindow(0) { Document = form })
        {
            // Typed input instead of drag, then relative offsets.
            ((CheckBox)typeof(EditWindow).GetField("dragMoveCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edit)).Checked = false;
            ((ComboBox)typeof(EditWindow).GetField("coordinateModeCombo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edit)).SelectedIndex = 2;
            foreach (string step in new[] { "Canvas_MouseDownPick", "OkButton_Click" })
                typeof(EditWindow).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Assert.Equal(at, new PointF(node.X, node.Y));
        }
        MainWindow.Close(form);
    }
}
