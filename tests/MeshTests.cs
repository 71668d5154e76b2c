using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MeshTests
{
    [Fact]
    public void NewModelWithTheDialogsDefaultsHoldsItsGridOfNodesAndElements()
    {
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        int columns = 0, rows = 0;
        // Presses OK in the new-model dialog as soon as it is shown, noting the grid it asks for.
        Timer ok = new Timer { Interval = 200 };
        ok.Tick += (s, e) => Application.OpenForms.OfType<GridSettingsForm>().Where(f => f.Tag == null).ToList().ForEach(f =>
        {
            f.Tag = ok;
            columns = (int)f.ColumnCountInput.Value;
            rows = (int)f.RowCountInput.Value;
            ((Button)typeof(GridSettingsForm).GetField("OkButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
        });
        ok.Start();
        form.Toolbar.OnNewModelClick(null, null);
        ok.Stop();
        Assert.True(columns > 0 && rows > 0);
        Assert.Equal(columns * rows, form.ModelData.Nodes.Count);
        Assert.Equal((columns + 1) * (rows + 1), form.ModelData.Edges.Count);
        Assert.All(form.ModelData.Nodes, element => Assert.Equal(4, element.GetNodes().Distinct().Count()));
        // The canvas draws the model and its mesh from one index quad per element.
        Assert.Equal(4 * form.ModelData.Nodes.Count, form.StepIndices.Count);
        Assert.True(form.ChartSeries.Any(s => s.Style.Mode == ToolKind.Model) && form.ChartSeries.Any(s => s.Style.Mode == ToolKind.Grid));
        form.IsExitConfirmed = true;
        form.Close();
    }
}
