using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ShapeAndBoundaryTests
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// A new model with the dialog's defaults, OK pressed as soon as the dialog is shown; every
    /// message box on the way (the point tool's question, its error box) is answered.
    /// </summary>
    private static MainForm NewModel(Timer answer)
    {
        answer.Tick += (s, e) =>
        {
            Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
            Application.OpenForms.OfType<GridSettingsForm>().ToList().ForEach(f => ((Button)typeof(GridSettingsForm).GetField("OkButton", Private).GetValue(f)).PerformClick());
        };
        answer.Start();
        MainForm form = MainWindow.New();
        form.Show();
        Application.DoEvents();
        form.Toolbar.OnNewModelClick(null, null);
        return form;
    }

    private static void Mouse(MainForm form, string kind, PointF world, MouseButtons button)
    {
        PointF p = form.Canvas.WorldToScreen(world.X, world.Y);
        typeof(Control).GetMethod("OnMouse" + kind, Private).Invoke(form.Canvas, new object[] { new MouseEventArgs(button, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0) });
    }

    /// <summary>
    /// Draws a closed polygon with the shape panel's point tool, named as given (null: the name
    /// the tool's window shows).
    /// </summary>
    private static void DrawPolygon(MainForm form, string name, params PointF[] corners)
    {
        ((ToolStripItem)typeof(ShapeToolbar).GetField("toolStripMenuItem7", Private).GetValue(form.SelectTool)).PerformClick();
        if (name != null)
            form.CoordinateReadout.pointNameCombo.Text = name;
        foreach (PointF p in new[] { corners[0] }.Concat(corners).Concat(new[] { corners[0] }))
        {
            Mouse(form, "Move", p, MouseButtons.None);
            Mouse(form, "Down", p, MouseButtons.Left);
            Mouse(form, "Up", p, MouseButtons.Left);
        }
    }

    private static PointF At(MainForm form, float u, float v)
    {
        ChartData d = form.ModelData;
        return new PointF(d.Minimum + u * (d.XScale - d.Minimum), d.Maximum + v * (d.YScale - d.Maximum));
    }

    [Fact]
    public void BoundaryGivesTheSidesTwoTheBaseThreeAndLeavesTheRestFree()
    {
        Timer answer = new Timer { Interval = 200 };
        MainForm form = NewModel(answer);
        answer.Stop();
        form.Toolbar.OnGridEditClick(null, null);
        typeof(EditorToolsPanel).GetMethod("OnBoundaryClicked", Private).Invoke(form.PointToolState, new object[] { null, null });
        ChartData d = form.ModelData;
        Assert.All(d.Edges, node => Assert.Equal(node.X == d.Minimum || node.X == d.XScale ? 2 : node.Y == d.Maximum ? 3 : 0, node.BoundaryFlag));
        MainWindow.Close(form);
    }

    [Fact]
    public void ApplyRebuildsTheDrawnMeshAndPolygonEditDragsThePickedVertex()
    {
        Timer answer = new Timer { Interval = 200 };
        MainForm form = NewModel(answer);
        form.Toolbar.RegionButton.PerformClick();
        DrawPolygon(form, "P1", At(form, 0.3f, 0.3f), At(form, 0.6f, 0.3f), At(form, 0.6f, 0.6f), At(form, 0.3f, 0.6f));
        Shape shape = Assert.Single(form.ExtraSections);
        int elements = form.ModelData.Nodes.Count;
        form.SelectTool.EditApplyButton.PerformClick();
        Assert.NotEqual(elements, form.ModelData.Nodes.Count);
        // The canvas draws one index quad per element of the changed mesh.
        Assert.Equal(4 * form.ModelData.Nodes.Count, form.StepIndices.Count);
        form.CoordinateReadout.Close();
        // Polygon edit, with the shape picked in the point-set editor; then a drag of its third vertex.
        ((ToolStripItem)typeof(ShapeToolbar).GetField("toolStripMenuItem16", Private).GetValue(form.SelectTool)).PerformClick();
        typeof(ShapeToolbar).GetMethod("Show_PuntosEditor", Private).Invoke(form.SelectTool, new object[] { null, null });
        Application.DoEvents();
        form.ColorSettings.TreeView.SelectedNode = form.ColorSettings.TreeView.Nodes.Find(shape.Id.ToString(), true).Single();
        for (int i = 0; i < 40 && form.ViewState.CurrentShape == null; i++)
        {
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
        }
        answer.Stop();
        Assert.Same(shape, form.ViewState.CurrentShape);
        PointF from = shape.Points[2], to = At(form, 0.8f, 0.9f);
        Mouse(form, "Move", from, MouseButtons.None);
        Mouse(form, "Down", from, MouseButtons.Left);
        Mouse(form, "Move", to, MouseButtons.Left);
        Mouse(form, "Up", to, MouseButtons.Left);
        Assert.Equal(form.CursorWorldPoint, shape.Points[2]);
        Assert.True(Geometry.Distance(to, shape.Points[2]) < Geometry.Distance(from, to) / 10);
        MainWindow.Close(form);
    }

    [Fact]
    public void APolygonTypedWithoutANameIsRefusedAndDoesNotTakeTheLastName()
    {
        Timer answer = new Timer { Interval = 200 };
        MainForm form = NewModel(answer);
        form.Toolbar.RegionButton.PerformClick();
        DrawPolygon(form, "P1", At(form, 0.1f, 0.1f), At(form, 0.3f, 0.1f), At(form, 0.3f, 0.3f));
        form.CoordinateReadout.Close();
        // The tool's window opens again showing the default name, which is an empty text here.
        DrawPolygon(form, null, At(form, 0.5f, 0.5f), At(form, 0.7f, 0.5f), At(form, 0.7f, 0.7f));
        answer.Stop();
        Assert.Equal("P1", Assert.Single(form.ExtraSections).GroupName);
        MainWindow.Close(form);
    }

    [Fact]
    public void ASevenSidedPolygonGetsSevenVerticesAndUndoneStatesStayAsStored()
    {
        MainForm form = MainWindow.New();
        try
        {
            form.Show();
            form.SelectionPoints = new List<PointF>();
            PolygonTool.AddPolygonPoints(7, 1f, 0f, PointF.Empty);
            // Seven vertices and the first one again, closing the outline.
            Assert.Equal(8, form.SelectionPoints.Count);
            Assert.Equal(form.SelectionPoints[0], form.SelectionPoints[7]);
            // A point added after an undo leaves the stored state it came from as it was.
            List<PointF> points = form.SelectionPoints;
            PolygonTool.ResetUndoHistory();
            for (int n = 1; n <= 3; n++)
                PolygonTool.PushUndoState(points.Take(n).ToList());
            PolygonTool.Undo();
            form.SelectionPoints.Add(PointF.Empty);
            PolygonTool.Redo();
            PolygonTool.Undo();
            Assert.Equal(points.Take(2), form.SelectionPoints);
        }
        finally
        {
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void ThePointDialogsOkWithAWordForACoordinateChangesNothing()
    {
        MainForm form = MainWindow.New();
        form.Show();
        PointTool.AnchorPoint = new PointF(1, 2);
        using (PointEditDialog dialog = new PointEditDialog(form, ResourceStringCache.GetString(123342179), PointTool.AnchorPoint, 3f))
        {
            dialog.Show();
            ((TextBox)typeof(PointEditDialog).GetField("xTextBox", Private).GetValue(dialog)).Text = "one";
            ((Button)typeof(PointEditDialog).GetField("okButton", Private).GetValue(dialog)).PerformClick();
            Assert.Equal(new PointF(1, 2), PointTool.AnchorPoint);
            Assert.True(dialog.Visible);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void BoundaryStopsTheMeasureToolAndAClearWithoutAWorkFolderResetsTheView()
    {
        Timer answer = new Timer { Interval = 200 };
        MainForm form = NewModel(answer);
        answer.Stop();
        form.Toolbar.OnGridEditClick(null, null);
        try
        {
            form.PointToolState.measureButton.PerformClick();
            Assert.True(form.PolylineModeItem.Checked);
            typeof(EditorToolsPanel).GetMethod("OnBoundaryClicked", Private).Invoke(form.PointToolState, new object[] { null, null });
            Assert.False(form.PolylineModeItem.Checked);
            MethodInfo clear = typeof(EditorToolsPanel).GetMethod("OnClearClicked", Private);
            clear.Invoke(form.PointToolState, new object[] { null, null });
            form.SelectionPoints.Add(PointF.Empty);
            clear.Invoke(form.PointToolState, new object[] { null, null });
            Assert.Empty(form.SelectionPoints);
        }
        finally
        {
            System.IO.Directory.CreateDirectory(Paths.GetWorkFolder());
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void TheProfilePointsOkWithALineThatDoesNotParseKeepsThePointsAndStaysOpen()
    {
        MainForm form = MainWindow.New();
        form.Show();
        form.ModelData.Vertices = new List<PointF> { new PointF(1, 1) };
        form.ModelData.Regions.Add(new AnalysisResult { Label = "profile", Nodes = { new Line(new PointF(0, 0), new PointF(1, 1), Color.Black) } });
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.OK);
        using (PageDetailForm page = new PageDetailForm(form, 0))
        {
            page.Show();
            ((DataPreview)typeof(PageDetailForm).GetField("dataPreview", Private).GetValue(page)).TextView.Text = "2 3\n4";
            answer.Start();
            ((Button)typeof(PageDetailForm).GetField("okButton", Private).GetValue(page)).PerformClick();
            answer.Stop();
            Assert.Equal(new[] { new PointF(1, 1) }, form.ModelData.Vertices);
            Assert.True(page.Visible);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void VertexEditsOfAnOpenPolylineTestClosureAgainstItsOwnLastPointAndLeaveIt()
    {
        MainForm form = MainWindow.New();
        form.Show();
        using (PolygonEditForm edit = new PolygonEditForm { Document = form })
        {
            edit.Show();
            edit.ModeTabs.SelectedIndex = 3;
            edit.CurrentShape = new Shape("line", "g", new List<PointF> { new PointF(0, 0), new PointF(1, 0), new PointF(2, 0) }, false, false, Color.Black, 0f, 1f, false);
            // A drag, while another tool has started a selection of its own.
            form.SelectionPoints = new List<PointF>();
            edit.SelectedPointIndex = 0;
            form.CursorWorldPoint = new PointF(0, 1);
            typeof(PolygonEditForm).GetMethod("OnMoveMouseUp", Private).Invoke(edit, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Assert.Equal(new PointF(0, 1), edit.CurrentShape.Points[0]);
            Assert.False(edit.CurrentShape.IsClosed);
            // Typed coordinates for the first vertex.
            ((CheckBox)typeof(PolygonEditForm).GetField("readOnlyCheck", Private).GetValue(edit)).Checked = false;
            edit.XValueBox.Value = 5;
            edit.YValueBox.Value = 5;
            typeof(PolygonEditForm).GetMethod("OnDoneClick", Private).Invoke(edit, new object[] { null, null });
            Assert.Equal(new PointF(2, 0), edit.CurrentShape.Points[2]);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void APointFileIsReadWithADecimalPointWhateverTheCulture()
    {
        string file = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllLines(file, new[] { "1.5,2.25" });
        System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        MainForm form = MainWindow.New();
        try
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            PolylineEditor.ActiveDocument = form;
            PolylineEditor.LoadPoints(file);
            Assert.Equal(new[] { new PointF(1.5f, 2.25f) }, form.PointsBuffer);
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            MainWindow.Close(form);
            System.IO.File.Delete(file);
        }
    }

    [Fact]
    public void CancellingTheResultListPutsBackTheLabelsEditedInIt()
    {
        MainForm form = MainWindow.New();
        form.Show();
        form.ModelData.Regions.Add(new AnalysisResult { Label = "profile" });
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
        using (PageEditorForm list = new PageEditorForm(form))
        {
            list.Show();
            list.entryGrid.Rows[0].Cells[1].Value = "edited";
            typeof(PageEditorForm).GetMethod("entryGrid_CellValidated", Private).Invoke(list, new object[] { null, new DataGridViewCellEventArgs(1, 0) });
            answer.Start();
            ((Button)typeof(PageEditorForm).GetField("btnCancel", Private).GetValue(list)).PerformClick();
            answer.Stop();
        }
        Assert.Equal("profile", form.ModelData.Regions.Single().Label);
        MainWindow.Close(form);
    }
}
