using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DxfExportTests
{
    [Fact]
    public void ExportedSheetHoldsAClosedOutlineForEveryElementOfTheMesh()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
        MainForm form = MainWindow.New();
        try
        {
            form.Show();
            Timer ok = new Timer { Interval = 200 };
            ok.Tick += (s, e) => Application.OpenForms.OfType<GridSettingsForm>().Where(f => f.Tag == null).ToList().ForEach(f =>
            {
                f.Tag = ok;
                ((Button)typeof(GridSettingsForm).GetField("OkButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
            });
            ok.Start();
            form.Toolbar.OnNewModelClick(null, null);
            ok.Stop();
            // What the export menu runs once its file dialog gives a name (first filter).
            DxfExporter2.ExportDrawing(form, file, 1);
            var outlines = netDxf.DxfDocument.Load(file).Entities.Polylines2D.Where(p => p.IsClosed && p.Vertexes.Count == 4)
                .Select(p => string.Join(";", p.Vertexes.Select(v => (float)v.Position.X + "," + (float)v.Position.Y))).ToList();
            Assert.NotEmpty(form.ModelData.Nodes);
            Assert.All(form.ModelData.Nodes, element => Assert.Contains(string.Join(";", element.GetNodes().Take(4).Select(n => n.X + "," + n.Y)), outlines));
        }
        finally
        {
            MainWindow.Close(form);
            File.Delete(file);
        }
    }
}
