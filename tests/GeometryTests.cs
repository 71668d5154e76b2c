using System.Collections.Generic;
using System.Drawing;
using Xunit;

public class GeometryTests
{
    static readonly PointF[] LShape = { new PointF(0, 0), new PointF(2, 0), new PointF(2, 1), new PointF(1, 1), new PointF(1, 2), new PointF(0, 2) };

    [Fact]
    public void SelectionTestsPointsAndSegmentsAgainstAConcavePolygon()
    {
        Assert.True(Geometry.IsInPolygon(new PointF(0.5f, 1.5f), LShape));
        Assert.False(Geometry.IsInPolygon(new PointF(1.5f, 1.5f), LShape));
        Assert.True(Geometry.Contains(new PointF(1, 1), new RectangleF(0, 0, 1, 1)));
        // A segment across the notch touches the polygon; one wholly in the notch does not.
        Assert.True(Geometry.SegmentTouchesPolygon(new PointF(1.5f, 1.5f), new PointF(0.5f, 1.5f), LShape));
        Assert.False(Geometry.SegmentTouchesPolygon(new PointF(1.2f, 1.2f), new PointF(1.8f, 1.8f), LShape));
        Assert.True(Geometry.IsIntersection(new PointF(0, 0), new PointF(1, 1), new PointF(1, 1), new PointF(2, 0)));
        Assert.False(Geometry.IsIntersection(new PointF(0, 0), new PointF(1, 0), new PointF(0, 1), new PointF(1, 1)));
    }

    [Fact]
    public void AreaCentroidAndIntersectionOfTheModelShapes()
    {
        Assert.Equal(3f, Geometry.PolygonArea(LShape), 5);
        PointF centroid = Geometry.GetCentroid(LShape);
        Assert.Equal(5f / 6f, centroid.X, 5);
        Assert.Equal(5f / 6f, centroid.Y, 5);
        PointF meet = Geometry.Intersect(new PointF(0, 0), new PointF(2, 2), new PointF(0, 2), new PointF(2, 0));
        Assert.Equal(new PointF(1, 1), meet);
    }

    [Fact]
    public void ChainerLinksEndsWithinTheToleranceItStartsFrom()
    {
        var segments = new List<LineSegment> { new LineSegment(new PointF(0, 0), new PointF(10, 0)), new LineSegment(new PointF(10, 0.25f), new PointF(10, 10)), new LineSegment(new PointF(10, 10), new PointF(0, 10)) };
        Assert.Equal(new[] { new PointF(0, 0), new PointF(10, 0), new PointF(10, 10), new PointF(0, 10) }, SegmentChainer.ChainPoints(segments));
    }
}
