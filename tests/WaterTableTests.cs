using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class WaterTableTests
{
    [Fact]
    public void InsertDragAfterTheLineWasClearedLeavesItEmpty()
    {
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        // Presses OK in the new-model dialog and answers Yes to the clear question.
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Tag == null).ToList().ForEach(f =>
        {
            f.Tag = answer;
            if (f is GridSettingsForm) ((Button)typeof(GridSettingsForm).GetField("OkButton", flags).GetValue(f)).PerformClick();
            if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
        });
        answer.Start();
        MainForm form = MainWindow.New();
        form.Show();
        Application.DoEvents();
        form.Toolbar.OnNewModelClick(null, null);
        form.Toolbar.WaterTableButton.PerformClick();
        Func<string, ToolStripButton> button = name => (ToolStripButton)typeof(DrawToolPanel).GetField(name, flags).GetValue(form.LineToolState);
        Action<string, Point, MouseButtons> mouse = (kind, p, b) => typeof(Control).GetMethod("OnMouse" + kind, flags)
            .Invoke(form.Canvas, new object[] { new MouseEventArgs(b, 1, p.X, p.Y, 0) });
        Action<Point, Point> drag = (a, b) =>
        {
            mouse("Move", a, MouseButtons.None);
            mouse("Down", a, MouseButtons.Left);
            mouse("Move", b, MouseButtons.Left);
            mouse("Up", b, MouseButtons.Left);
        };
        Point[] corners = { new Point(300, 150), new Point(500, 150), new Point(500, 350) };
        button("drawButton").PerformClick();
        foreach (Point p in corners) drag(p, p);
        button("drawButton").PerformClick();
        Assert.Equal(3, form.PointsBuffer.Count);
        // Moving the last corner leaves it the selected point; the line is then cleared.
        button("moveButton").PerformClick();
        drag(corners[2], new Point(450, 400));
        button("moveButton").PerformClick();
        button("clearButton").PerformClick();
        button("insertButton").PerformClick();
        drag(corners[0], corners[1]);
        answer.Stop();
        Assert.Empty(form.PointsBuffer);
        MainWindow.Close(form);
    }
}
