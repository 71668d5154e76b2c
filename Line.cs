using System.Drawing;

/// <summary>
/// A straight edge drawn on the model, from Start to End. An edge built from two mesh nodes keeps
/// them, so that Mark can flag them as boundary nodes.
/// </summary>
public sealed class Line
{
    public PointF Start;
    public PointF End;
    public Color Color = Color.Black;
    private readonly Cell first;
    private readonly Cell second;

    public Line(PointF start, PointF end, Color color)
    {
        Start = start;
        End = end;
        Color = color;
    }

    public Line(Cell first, Cell second)
    {
        this.first = first;
        this.second = second;
        Start = first.GetPoint();
        End = second.GetPoint();
    }

    /// <summary>
    /// Sets the boundary flag of both end nodes to 1 (edge), or clears it.
    /// </summary>
    public void Mark(bool onBoundary)
    {
        if (first == null)
        {
            return;
        }
        first.BoundaryFlag = onBoundary ? 1 : 0;
        second.BoundaryFlag = onBoundary ? 1 : 0;
    }
}
