using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DrawingTests
{
    [Fact]
    public void PolygonDrawnOnTheCanvasWithThePointToolIsAddedToTheModel()
    {
        // Answers the tool's question whether to create the shape with Yes (Mono's message box is a form).
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
        answer.Start();
        MainForm form = MainWindow.New();
        form.Show();
        Application.DoEvents();
        form.Toolbar.RegionButton.PerformClick();
        ((ToolStripItem)typeof(ShapeToolbar).GetField("toolStripMenuItem7", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.SelectTool)).PerformClick();
        form.CoordinateReadout.pointNameCombo.Text = "P1";
        Action<string, Point> mouse = (kind, p) => typeof(Control).GetMethod("OnMouse" + kind, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form.Canvas, new object[] { new MouseEventArgs(kind == "Move" ? MouseButtons.None : MouseButtons.Left, 1, p.X, p.Y, 0) });
        // The first click starts drawing; the corners follow; clicking the first corner again closes the polygon.
        Point[] clicks = { new Point(300, 150), new Point(300, 150), new Point(500, 150), new Point(500, 350), new Point(300, 350), new Point(300, 150) };
        foreach (Point p in clicks)
        {
            mouse("Move", p);
            mouse("Down", p);
            mouse("Up", p);
        }
        answer.Stop();
        Shape shape = Assert.Single(form.ExtraSections);
        PointF[] corners = clicks.Skip(1).Select(p => form.Canvas.ScreenToWorld(p.X, p.Y)).Select(w => new PointF((float)Math.Round(w.X, 4), (float)Math.Round(w.Y, 4))).ToArray();
        Assert.Equal(corners, shape.Points.ToArray());
        Assert.True(Geometry.IsInPolygon(form.Canvas.ScreenToWorld(400, 250), shape.Points));
        Assert.False(Geometry.IsInPolygon(form.Canvas.ScreenToWorld(600, 250), shape.Points));
        MainWindow.Close(form);
    }

    [Fact]
    public void ClickingAColourPanelOfThePickerSelectsItsColour()
    {
        using (ColorPicker picker = new ColorPicker())
        {
            // The last panel made is the last one of the standard row.
            Control panel = picker.Controls.OfType<Panel>().Last();
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.Equal(Color.FromArgb(112, 48, 160), picker.GetSelectedColor());
        }
    }
}
