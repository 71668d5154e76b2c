using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

// libgdiplus measures text through pango, which crashes when forms are made on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DxfImportTests
{
    [Fact]
    public void LoaderTurnsTheDrawingIntoShapesWithBounds()
    {
        // model.dxf: a closed LWPOLYLINE 40 x 20 on OUTLINE and three LINEs (a triangle) on EDGES.
        List<Shape> shapes = DxfLoader.LoadDxfEntities(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "model.dxf"), new List<string> { "OUTLINE", "EDGES" });
        Assert.Equal(new[] { "EDGES", "EDGES", "EDGES", "OUTLINE" }, shapes.Select(s => s.GroupName).OrderBy(n => n));
        Shape outline = shapes.Single(s => s.GroupName == "OUTLINE");
        Assert.True(outline.IsClosed);
        Assert.Equal(new[] { new PointF(0, 0), new PointF(40, 0), new PointF(40, 20), new PointF(0, 20), new PointF(0, 0) }, outline.Points);
        Assert.Equal(800f, Math.Abs(outline.Area));
        Assert.Contains(shapes, s => s.Points.SequenceEqual(new[] { new PointF(70, 0), new PointF(70, 15) }));
        Assert.Equal(new PointF(0, 0), DxfLoader.MinPoint);
        Assert.Equal(new PointF(70, 20), DxfLoader.MaxPoint);
        Assert.Empty(DxfLoader.LoadDxfEntities(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "model.dxf"), new List<string> { "OTHER" }));
    }

    [Fact]
    public void SavedProjectIsTheWorkFolderZippedAndEncrypted()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".corecad"), plain = file + ".zip";
        MainForm form = MainWindow.New();
        try
        {
            form.Show();
            Paths.SetProjectFile(file);
            form.SaveProject(null, null);
            FileCrypto.DecryptAesFile(file, plain);
            string archive = Encoding.ASCII.GetString(File.ReadAllBytes(plain));
            Assert.StartsWith("PK", archive);
            string[] names = Directory.GetFiles(Paths.GetWorkFolder()).Select(Path.GetFileName).ToArray();
            Assert.NotEmpty(names);
            Assert.All(names, name => Assert.Contains(name, archive));
            Assert.Equal(file, Paths.GetProjectFile());
        }
        finally
        {
            MainWindow.Close(form);
            File.Delete(file);
            File.Delete(plain);
        }
    }

    [Fact]
    public void SelectingALayerInTheEntityTreeChangesNoShapeInItAndUncheckingAShapeHidesIt()
    {
        Catalog drawing = new Catalog();
        drawing.Style.Mode = ToolKind.DXF;
        drawing.Style.Entries = new List<Shape2>
        {
            new Shape2("a", ShapeKind.Line, "EDGES", new List<PointF> { new PointF(0, 0), new PointF(1, 0) }, Color.Red, true, 2f, 50) { Id = 1 },
            new Shape2("b", ShapeKind.Line, "EDGES", new List<PointF> { new PointF(0, 1), new PointF(1, 1) }, Color.Blue, true, 2f, 60) { Id = 2 },
        };
        MainForm form = MainWindow.New();
        using (EntityTreeForm tree = new EntityTreeForm(form, drawing, 0))
        {
            tree.Show();
            tree.entityTree.SelectedNode = tree.entityTree.Nodes[0].Nodes[0];
            Assert.Equal(new[] { Color.Red, Color.Blue }, drawing.Style.Entries.Select(shape => shape.Color));
            Assert.Equal(new[] { 2f, 2f }, drawing.Style.Entries.Select(shape => shape.Width));
            Assert.Equal(new[] { 50, 60 }, drawing.Style.Entries.Select(shape => shape.Opacity));
            // Unchecking one shape's node hides that shape alone.
            tree.entityTree.Nodes[0].Nodes[0].Nodes[1].Checked = false;
            Assert.Equal(new[] { true, false }, drawing.Style.Entries.Select(shape => shape.Visible));
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void AnArcAcrossZeroDegreesIsImportedAlongItsCurve()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
        netDxf.DxfDocument drawing = new netDxf.DxfDocument();
        drawing.Entities.Add(new netDxf.Entities.Arc { Center = new netDxf.Vector2(0, 0), Radius = 10, StartAngle = 350, EndAngle = 10 });
        drawing.Save(file);
        MainForm form = MainWindow.New();
        try
        {
            using (EntityTreeForm tree = new EntityTreeForm(form, new Catalog(), 0))
            {
                List<PointF> points = tree.LoadEntitiesFromFile(file).Single().Points;
                Assert.True(points.Count > 2);
                Assert.All(points, point => Assert.InRange(point.X, 9.8f, 10.01f));
                Assert.Contains(points, point => Math.Abs(point.Y) < 1);
            }
        }
        finally
        {
            MainWindow.Close(form);
            File.Delete(file);
        }
    }
}
