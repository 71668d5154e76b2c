using System;
using System.Drawing;
using System.Linq;
using Xunit;
using ZedGraph;

public class CurveTests
{
    [Fact]
    public void IntegratorGivesPeaksAndTrapezoidAreasOfBothCurves()
    {
        var first = new PointPairList();
        var second = new PointPairList();
        for (int x = 0; x <= 4; x++) { first.Add(x, x); second.Add(x, 2); }
        CurveIntegrator.Calculate(first, second, 0f, 2f, 1f, 3f);
        Assert.Equal(4.0, CurveIntegrator.MaxYFirst);
        Assert.Equal(2.0, CurveIntegrator.MaxYSecond);
        Assert.Equal(4.0, CurveIntegrator.AreaFirstRange, 9);
        Assert.Equal(4.0, CurveIntegrator.AreaSecondRange, 9);
        // y*x/2π from 0 to 2 by trapezoids, scaled by 100.
        Assert.Equal(300 / (2 * Math.PI), CurveIntegrator.AreaFirstTransformedRange, 4);
    }

    [Fact]
    public void PolygonSplitsIntoTrianglesCoveringItsAreaInEitherWinding()
    {
        var l = new[] { new PointF(0, 0), new PointF(2, 0), new PointF(2, 1), new PointF(1, 1), new PointF(1, 2), new PointF(0, 2), new PointF(0, 0) };
        foreach (var points in new[] { l, l.Reverse().ToArray() })
        {
            var triangles = new PathSegmenter(points).Build();
            Assert.Equal(4, triangles.Count);
            double area = triangles.Sum(t => Math.Abs((t.Vertices[1].X - t.Vertices[0].X) * (t.Vertices[2].Y - t.Vertices[0].Y) - (t.Vertices[2].X - t.Vertices[0].X) * (t.Vertices[1].Y - t.Vertices[0].Y)) / 2);
            Assert.Equal(3.0, area, 5);
        }
    }
}
