using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GLView;
using Xunit;

public class CanvasTests
{
    [Fact]
    public void RenderHandlerDrawsInWorldCoordinatesOfTheView()
    {
        using (Form form = new Form())
        {
            form.ClientSize = new Size(200, 200);
            GLCanvas2D canvas = new GLCanvas2D();
            canvas.Dock = DockStyle.Fill;
            canvas.GridSpacing = 10f;
            form.Controls.Add(canvas);
            form.Show();
            // 100 world units across 200 pixels: 2 pixels per unit, Y up.
            canvas.SetView(0f, 0f, 100f, 100f);
            PointF lineStart = canvas.ScreenToWorld(20, 50);
            PointF lineEnd = canvas.ScreenToWorld(180, 50);
            PointF centre = canvas.ScreenToWorld(100, 150);
            Assert.Equal(new PointF(10f, 75f), lineStart);
            Assert.Equal(new PointF(50f, 25f), centre);
            canvas.Render += (sender, e) =>
            {
                e.Graphics.DrawLine(lineStart, lineEnd, 2f, Color.Red);
                e.Graphics.FillPolygon(new PointF[] { new PointF(centre.X - 10f, centre.Y - 10f), new PointF(centre.X + 10f, centre.Y - 10f), new PointF(centre.X + 10f, centre.Y + 10f), new PointF(centre.X - 10f, centre.Y + 10f) }, Color.Blue);
            };
            using (Bitmap bitmap = new Bitmap(canvas.ClientSize.Width, canvas.ClientSize.Height))
            {
                canvas.DrawToBitmap(bitmap, new Rectangle(Point.Empty, canvas.ClientSize));
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(100, 50).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(30, 50).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(100, 150).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(85, 165).ToArgb());
                // World (95, 5): outside both shapes and between grid lines.
                Assert.Equal(new PointF(95f, 5f), canvas.ScreenToWorld(190, 190));
                Assert.Equal(canvas.BackColor.ToArgb(), bitmap.GetPixel(190, 190).ToArgb());
            }
        }
    }

    [Fact]
    public void OverlaysEnabledAgainDrawOnceAFrameAndOneDisableStopsThem()
    {
        MainForm form = MainWindow.New();
        form.Show();
        FieldInfo render = typeof(GLCanvas2D).GetField("Render", BindingFlags.NonPublic | BindingFlags.Instance);
        int Hooked(Type overlay) => (((Delegate)render.GetValue(form.Canvas))?.GetInvocationList() ?? new Delegate[0]).Count(d => d.Method.DeclaringType == overlay);
        Catalog series = new Catalog();
        series.Style.Enabled = new List<bool>();
        ArrowOverlay2.EnqueueArrow(series);
        ArrowOverlay2.EnqueueArrow(series);
        ArrowOverlay2.EnableRendering();
        OverlayRenderer3.LoadSettings(series);
        OverlayRenderer3.LoadSettings(series);
        OverlayRenderer3.EnableOverlay();
        Assert.Equal(1, Hooked(typeof(ArrowOverlay2)));
        Assert.Equal(1, Hooked(typeof(OverlayRenderer3)));
        ArrowOverlay2.DisableRendering();
        OverlayRenderer3.DisableOverlay();
        Assert.Equal(0, Hooked(typeof(ArrowOverlay2)) + Hooked(typeof(OverlayRenderer3)));
        MainWindow.Close(form);
    }
}
