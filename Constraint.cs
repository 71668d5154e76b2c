using System.Drawing;

/// <summary>
/// A target point for one row of nodes; only active constraints are applied.
/// </summary>
public sealed class Constraint
{
    public int Row;
    public bool IsActive;
    public PointF Point;
}
