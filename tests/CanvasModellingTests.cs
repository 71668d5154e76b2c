using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class CanvasModellingTests
{
    private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    private Timer answer;

    /// <summary>
    /// A new model of 8 x 4 elements over x -10..30, y -5..15; a timer fills in the new-model
    /// dialog, adds a material named Clay in orange through the settings and material dialogs, and
    /// answers Yes to any question, until the window is closed.
    /// </summary>
    private MainForm NewModel()
    {
        answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Tag == null).Take(1).ToList().ForEach(f =>
        {
            f.Tag = answer;
            if (f is GridSettingsForm g)
            {
                g.MinXInput.Value = -10; g.MaxXInput.Value = 30; g.MinYInput.Value = -5; g.MaxYInput.Value = 15;
                g.ColumnCountInput.Value = 8; g.RowCountInput.Value = 4;
                ((Button)typeof(GridSettingsForm).GetField("OkButton", Flags).GetValue(g)).PerformClick();
            }
            if (f is SettingsDialog)
            {
                // Posted, so the timer goes on ticking while the material dialog is open.
                f.BeginInvoke(new Action(() =>
                {
                    typeof(SettingsDialog).GetMethod("NewButton_Click", Flags).Invoke(f, new object[] { null, EventArgs.Empty });
                    f.Close();
                }));
            }
            if (f is ItemEditorForm2)
            {
                ((TextBox)typeof(ItemEditorForm2).GetField("NameBox", Flags).GetValue(f)).Text = "Clay";
                ((Panel)typeof(ItemEditorForm2).GetField("ColorPanel", Flags).GetValue(f)).BackColor = Color.Orange;
                typeof(ItemEditorForm2).GetMethod("ValidateCloseButton_Click", Flags).Invoke(f, new object[] { null, EventArgs.Empty });
            }
            if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
        });
        answer.Start();
        MainForm form = MainWindow.New();
        form.Show();
        Application.DoEvents();
        form.Toolbar.OnNewModelClick(null, null);
        return form;
    }

    /// <summary>
    /// A left-button rubber band on the canvas between two world points.
    /// </summary>
    private static void Band(MainForm form, float x1, float y1, float x2, float y2)
    {
        PointF a = form.Canvas.WorldToScreen(x1, y1), b = form.Canvas.WorldToScreen(x2, y2);
        foreach (var step in new[] { Tuple.Create("OnMouseDown", a), Tuple.Create("OnMouseMove", b), Tuple.Create("OnMouseUp", b) })
            typeof(Control).GetMethod(step.Item1, Flags).Invoke(form.Canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)step.Item2.X, (int)step.Item2.Y, 0) });
    }

    private void Close(MainForm form)
    {
        answer.Stop();
        MainWindow.Close(form);
    }

    [Fact]
    public void TheRegionFilterKeepsTheElementsInsideTheBandAndTheCanvasDrawsThem()
    {
        MainForm form = NewModel();
        form.SelectionToggleLabel.PerformClick();
        Band(form, -6, -6, 21, 11);
        Stopwatch wait = Stopwatch.StartNew();
        while (form.StepIndices.Count == 4 * 32 && wait.ElapsedMilliseconds < 5000) Application.DoEvents();
        Assert.Equal(15, form.ModelData.Nodes.Count(e => e.IsPlaced));
        Assert.All(form.ModelData.Nodes.Where(e => e.IsPlaced), e => Assert.True(e.Center.X > -6 && e.Center.X < 21 && e.Center.Y > -6 && e.Center.Y < 11));
        // The drawing lists hold the 15 elements and their 24 nodes, so the mesh drawn is theirs.
        Assert.Equal(4 * 15, form.StepIndices.Count);
        Assert.Equal(2 * 24, form.YValues.Count);
        Close(form);
    }

    [Fact]
    public void ABandOnTheMarkPanelMarksTheNodesInsideAndTheMarkOverlayDrawsThem()
    {
        MainForm form = NewModel();
        form.Toolbar.MarkButton.PerformClick();
        ((ToolStripButton)typeof(SelectionToolbar2).GetField("selectButton", Flags).GetValue(form.ZoomToolState)).Checked = true;
        Band(form, -6, -6, 21, 11);
        Cell[] inside = form.ModelData.Edges.Where(c => c.X > -6 && c.X < 21 && c.Y > -6 && c.Y < 11).ToArray();
        Assert.Equal(24, inside.Length);
        Assert.Equal(inside.SelectMany(c => new[] { c.X, c.Y }), NodeMarkOverlay.samples);
        Close(form);
    }

    [Fact]
    public void AMaterialGivenOnTheGridPanelIsColouredInTheMaterialLayer()
    {
        MainForm form = NewModel();
        form.Toolbar.OnSettingsClick(null, null);
        Assert.Equal("Clay", form.ReportItems[1].Name());
        form.Toolbar.GridButton.PerformClick();
        Point centre = Point.Round(form.Canvas.WorldToScreen(-7.5f, 12.5f));
        Func<Color> pixel = () =>
        {
            using (Bitmap bitmap = new Bitmap(form.Canvas.ClientSize.Width, form.Canvas.ClientSize.Height))
            {
                form.Canvas.DrawToBitmap(bitmap, new Rectangle(Point.Empty, form.Canvas.ClientSize));
                return bitmap.GetPixel(centre.X, centre.Y);
            }
        };
        Color before = pixel();
        typeof(SelectionToolbar).GetMethod("OnColorMenuItemClick", Flags).Invoke(form.PanToolState, new object[] { form.PanToolState.ColorMenu.Items[1], EventArgs.Empty });
        typeof(SelectionToolbar).GetMethod("OnSelectAllClick", Flags).Invoke(form.PanToolState, new object[] { null, EventArgs.Empty });
        Assert.All(form.ModelData.Nodes, e => Assert.Equal(1, e.MaterialIndex));
        Color after = pixel();
        Assert.True(before.R - before.B < 10, before.ToString());
        Assert.True(after.R - after.B > 40, after.ToString());
        Close(form);
    }
}
