/*
 * Holds one line segment as a start and an end point in float coordinates.
 */
using System.Drawing;

internal sealed class Segment
{
    public PointF Start;
    public PointF End;
    public Segment(PointF start, PointF end)
    {
        this.Start = start;
        this.End = end;
    }
}
