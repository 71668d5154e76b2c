using System;
using System.Collections.Generic;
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

    [Fact]
    public void IntegratorCountsEachSliceOnceBetweenBoundsOffTheSamples()
    {
        var first = new PointPairList();
        var second = new PointPairList();
        for (int x = 0; x <= 4; x++) { first.Add(x, x); second.Add(x, 2); }
        // 1.25 to 2.75 is two part slices meeting at the sample 2; the slices from 1 and to 3 stay out.
        CurveIntegrator.Calculate(first, second, 0f, 2f, 1.25f, 2.75f);
        Assert.Equal(3.0, CurveIntegrator.AreaFirstRange, 9);
        Assert.Equal(3.0, CurveIntegrator.AreaSecondRange, 9);
    }

    [Fact]
    public void PeakVelocityAndDisplacementAreTheLargestMagnitudesOfAFallingSignal()
    {
        var data = new SeriesSettings();
        data.SetThreshold(1f);
        data.SetBuffer4(new List<float> { 0, -1, -1, 0 });
        data.SetBuffer13(new List<float> { 0, -1, -1, 0 });
        SignalMath.UpdateXPeaks(data);
        SignalMath.UpdateYPeaks(data);
        // Velocities -0.5, -1.5, -2 g·s and displacements -0.25, -1.25, -3 g·s², all below zero.
        Assert.Equal(2 * 9.80665f, data.CornerC.X, 4);
        Assert.Equal(3 * 9.80665f, data.CornerD.X, 4);
        Assert.Equal(2 * 9.80665f, data.CornerC.Y, 4);
        Assert.Equal(3 * 9.80665f, data.CornerD.Y, 4);
    }
}
