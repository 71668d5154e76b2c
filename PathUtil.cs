using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Point-list helpers for the paths built from elements.
/// </summary>
internal sealed class PathUtil
{
    public PathUtil()
    {
    }

    /// <summary>
    /// The convex hull of the points, counter-clockwise from the lowest-left point, without
    /// repeated or collinear points (monotone chain).
    /// </summary>
    public static List<PointF> ConvexHull(List<PointF> points)
    {
        List<PointF> sorted = points.Distinct().OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
        if (sorted.Count < 3)
        {
            return sorted;
        }
        PointF[] hull = new PointF[2 * sorted.Count];
        int count = 0;
        for (int i = 0; i < sorted.Count; i++)
        {
            while (count >= 2 && Cross(hull[count - 2], hull[count - 1], sorted[i]) <= 0)
            {
                count--;
            }
            hull[count++] = sorted[i];
        }
        for (int i = sorted.Count - 2, lower = count + 1; i >= 0; i--)
        {
            while (count >= lower && Cross(hull[count - 2], hull[count - 1], sorted[i]) <= 0)
            {
                count--;
            }
            hull[count++] = sorted[i];
        }
        return hull.Take(count - 1).ToList();
    }

    private static double Cross(PointF o, PointF a, PointF b)
    {
        return (double)(a.X - o.X) * (b.Y - o.Y) - (double)(a.Y - o.Y) * (b.X - o.X);
    }
}
