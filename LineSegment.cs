/*
 * Holds a 2D segment with display flags and a length computed once, in the constructors that take
 * endpoints. A shared static counter is incremented by four of the constructors, but only the
 * start/end/selected constructor copies it into Index.
 */
using System;
using System.Drawing;

public sealed class LineSegment
{
    public int        Index;
    public bool       IsSelected;
    public bool       IsVisible;
    public bool       IsLocked;
    public Color      Color;
    public PointF     Start;
    public PointF     End;
    /// <summary>
    /// The counter starts at -1, so the first instance built with the start/end/selected
    /// constructor gets index 0.
    /// </summary>
    private static int instanceCounter = -1;
    private float     length;
    /// <summary>
    /// The fields are public and the length is stored only at construction. Changing Start or End
    /// afterwards leaves this value stale.
    /// </summary>
    public float GetLength()
    {
        return length;
    }
    private void SetLength(float value)
    {
        length = value;
    }
    /// <summary>
    /// This constructor and the plain start/end one leave the length at 0 and do not touch the
    /// counter.
    /// </summary>
    public LineSegment()
    {
    }
    public LineSegment(PointF start, PointF end)
    {
        Start = start;
        End = end;
    }
    public LineSegment(int index, PointF start, PointF end, Color color, bool selected)
    {
        Index = index;
        Start = start;
        End = end;
        Color = color;
        IsSelected = selected;
        // This is the Euclidean distance. For example, from (0,0) to (3,4) it is sqrt(9+16) = 5.
        SetLength((float)Math.Sqrt((start.X - end.X) * (start.X - end.X) + (start.Y - end.Y) * (start.Y - end.Y)));
        System.Threading.Interlocked.Increment(ref instanceCounter);
    }
    public LineSegment(PointF start, PointF end, bool selected = false)
    {
        Start = start;
        End = end;
        SetLength((float)Math.Sqrt((start.X - end.X) * (start.X - end.X) + (start.Y - end.Y) * (start.Y - end.Y)));
        IsSelected = selected;
        System.Threading.Interlocked.Increment(ref instanceCounter);
        Index = instanceCounter;
    }
    public LineSegment(PointF start, PointF end, int index)
    {
        Index = index;
        Start = start;
        End = end;
        SetLength((float)Math.Sqrt((start.X - end.X) * (start.X - end.X) + (start.Y - end.Y) * (start.Y - end.Y)));
        System.Threading.Interlocked.Increment(ref instanceCounter);
    }
    /// <summary>
    /// Only the endpoints are copied from the source. Colour and flags keep their defaults, and the
    /// length is recomputed.
    /// </summary>
    public LineSegment(LineSegment source, int index)
    {
        Index = index;
        Start = source.Start;
        End = source.End;
        SetLength((float)Math.Sqrt((Start.X - End.X) * (Start.X - End.X) + (Start.Y - End.Y) * (Start.Y - End.Y)));
        System.Threading.Interlocked.Increment(ref instanceCounter);
    }
}
