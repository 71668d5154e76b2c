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
}
