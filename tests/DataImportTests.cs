using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DataImportTests
{
    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    [Fact]
    public void MotionFilesFromTheMomentsFolderLandInTheLayersAndAWrongFileIsRefused()
    {
        // Accelerations in m/s2, one a line under one header line; the dialog lists the moments
        // folder of the working directory.
        string folder = Path.Combine(Directory.GetCurrentDirectory(), "moments");
        Directory.CreateDirectory(folder);
        File.WriteAllLines(Path.Combine(folder, "a.txt"), new[] { "m/s2", "0", "0.1", "-0.2", "0.3", "-0.5", "0.606", "0.2", "0" });
        File.WriteAllLines(Path.Combine(folder, "b.txt"), new[] { "m/s2", "0", "-0.4", "0.9", "0" });
        File.WriteAllLines(Path.Combine(folder, "c.txt"), new[] { "time acceleration", "zero" });
        MainForm form = MainWindow.New();
        List<string> refused = new List<string>();
        List<Form> imports = new List<Form>();
        Timer press = new Timer { Interval = 200 };
        press.Tick += (s, e) => Application.OpenForms.OfType<DataImportForm>().Where(f => f.Tag == null).ToList().ForEach(import =>
        {
            import.Tag = press;
            imports.Add(import);
            import.timeStepBox.Value = 0.005m;
            import.columnIndexBox.Value = 1;
            import.radioMetric.Checked = true;
            Field<Button>(import, "importButton").PerformClick();
            Field<Button>(import, "okButton").PerformClick();
            if (import.Visible)
                Field<Button>(import, "cancelButton").PerformClick();
        });
        // A timer's tick does not come again while it runs, so the message box of a refused file
        // is closed by a timer of its own.
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f =>
        {
            refused.Add(Application.OpenForms.OfType<DataImportForm>().Single().seriesNameBox.Text);
            f.DialogResult = DialogResult.OK;
        });
        try
        {
            form.Show();
            PreferencesDialog dialog = new PreferencesDialog(form);
            dialog.Show();
            press.Start();
            answer.Start();
            ToolStripItemCollection items = Field<ToolStripMenuItem>(dialog, "loadFromFileMenuItem").DropDownItems;
            foreach (string name in new[] { "a.txt", "b.txt", "c.txt" })
                items.Cast<ToolStripItem>().Single(i => i.Text == name).PerformClick();
            press.Stop();
            answer.Stop();
            // Under Mono a closed dialog left to the finalizer lays out its owner's disposed controls and ends the run.
            imports.ForEach(import => import.Dispose());
            Assert.Equal(new[] { "c" }, refused);
            // The dialog's save button (its field is cancelButton) hands its list to the main window.
            Field<Button>(dialog, "cancelButton").PerformClick();
            Assert.Equal(2, form.Layers.Count);
            SeriesSettings first = form.Layers[0];
            Assert.Equal(0.025f, first.GetBuffer1()[5]);
            Assert.Equal(0.0618, first.GetBuffer4()[5], 4);
            Assert.Equal(4, form.Layers[1].GetBuffer4().Count);
            Assert.Equal(0.9 / 9.80665, form.Layers[1].CornerA.X, 4);
        }
        finally
        {
            MainWindow.Close(form);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void NewProjectKeepsOnlyTheModelTab()
    {
        MainForm form = MainWindow.New();
        try
        {
            form.Show();
            form.TabControl.TabPages.Add(new TabPage("chart"));
            form.TabControl.TabPages.Add(new TabPage("results"));
            Field<ToolStripMenuItem>(form, "NewProjectItem").PerformClick();
            Assert.Equal(new[] { "analysisPage" }, form.TabControl.TabPages.Cast<TabPage>().Select(p => p.Name));
        }
        finally
        {
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void TheSoilCurveDialogShowsOnlyTheChosenModelAndOkStoresIt()
    {
        MainForm form = MainWindow.New();
        CurveEditorForm editor = null;
        try
        {
            form.Show();
            CurveEditorForm.Owner = form;
            editor = new CurveEditorForm(1);
            editor.Show();
            List<string> shown = new List<string>();
            Timer ok = new Timer { Interval = 200 };
            ok.Tick += (s, e) => Application.OpenForms.OfType<ModulusReductionDialog>().ToList().ForEach(d =>
            {
                TabControl tabs = Field<TabControl>(d, "modelTabControl");
                shown.AddRange(tabs.TabPages.Cast<TabPage>().Select(p => p == Field<TabPage>(d, "rollinsTabPage") ? "Rollins" : "other"));
                Field<RadioButton>(d, "rollinsModelRadioButton").Checked = true;
                Field<Button>(d, "okButton").PerformClick();
            });
            ok.Start();
            typeof(CurveEditorForm).GetMethod("ModeTwoMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });
            ok.Stop();
            Assert.Equal(new[] { "Rollins" }, shown);
            Assert.Equal(SoilCurve.SoilModelKind.Rollins2020Model, editor.CurrentCurve.modelKind);
        }
        finally
        {
            editor?.Close();
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void APasteFromTheHiddenCurveMenuKeepsTheCurvesPointsAndClosingOtherThanByOkDropsTheEdits()
    {
        MainForm form = MainWindow.New();
        form.Show();
        CurveEditorForm.Owner = form;
        ZedGraph.PointPairList stored = form.Markers[1].primaryPoints;
        // The second curve's editor has no curve menu.
        using (CurveEditorForm editor = new CurveEditorForm(1))
        {
            editor.Show();
            editor.SetCurvePoints(new ZedGraph.PointPairList(new double[] { 1, 2 }, new double[] { 3, 4 }), new ZedGraph.PointPairList(new double[] { 1, 2 }, new double[] { 5, 6 }));
            foreach (string paste in new[] { "PrimaryPasteMenuItem_Click", "SecondaryPasteMenuItem_Click" })
                typeof(CurveEditorForm).GetMethod(paste, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });
            Assert.Equal(2, editor.CurrentCurve.primaryPoints.Count);
            Assert.Equal(2, editor.CurrentCurve.secondaryPoints.Count);
            // What the title bar's close button runs.
            editor.Close();
        }
        Assert.Same(stored, form.Markers[1].primaryPoints);
        MainWindow.Close(form);
    }

    [Fact]
    public void SavingTheMomentsScalesEachAxisByItsOwnPeak()
    {
        MainForm form = MainWindow.New();
        try
        {
            form.Show();
            SeriesSettings layer = new SeriesSettings { CornerA = new System.Drawing.PointF(200, 50) };
            layer.SetLabel("a");
            layer.SetBuffer1(new List<float> { 0, 0.01f });
            form.Layers = new List<SeriesSettings> { layer };
            PreferencesDialog dialog = new PreferencesDialog(form);
            dialog.Show();
            Field<Button>(dialog, "cancelButton").PerformClick();
            Assert.Equal(1000f, form.Layers[0].CornerB.X);
            Assert.Equal(10000f, form.Layers[0].CornerB.Y);
        }
        finally
        {
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void TheModelSheetOfAnImportedDrawingWithoutAMeshIsWritten()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
        MainForm form = MainWindow.New();
        try
        {
            form.Show();
            Timer ok = new Timer { Interval = 200 };
            ok.Tick += (s, e) => Application.OpenForms.OfType<FileImportForm>().ToList().ForEach(f => Field<Button>(f, "okButton").PerformClick());
            ok.Start();
            new FileImportForm(form) { FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "model.dxf") }.ShowDialog(form);
            ok.Stop();
            Assert.NotEmpty(form.ExtraSections);
            // What the export menu runs once its file dialog gives a name; the grid layer has no grid yet.
            DxfExporter2.ExportDrawing(form, file, 1);
            Assert.NotNull(netDxf.DxfDocument.Load(file));
        }
        finally
        {
            MainWindow.Close(form);
            File.Delete(file);
        }
    }

    [Fact]
    public void ExportOfAModelWithoutStripsOffersNoSave()
    {
        MainForm form = MeshTests.NewModel(out _, out _);
        try
        {
            Assert.Empty(form.ModelData.PendingEdges);
            using (ExportDialog dialog = new ExportDialog(form))
            {
                dialog.Show();
                Assert.False(Field<ToolStripMenuItem>(dialog, "saveMenuItem").Enabled);
            }
        }
        finally
        {
            MainWindow.Close(form);
        }
    }
}
