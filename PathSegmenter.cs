using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Splits a simple polygon, given by its vertices in order, into triangles by ear clipping. A
/// Triangle is itself a segmenter holding its three vertices.
/// </summary>
public class PathSegmenter
{
    public PointF[] Vertices;

    public PathSegmenter()
    {
    }

    public PathSegmenter(PointF[] points)
    {
        Vertices = points;
    }

    /// <summary>
    /// A closing vertex equal to the first one is ignored. Fewer than three vertices give no
    /// triangles.
    /// </summary>
    public List<Triangle> Build()
    {
        List<Triangle> triangles = new List<Triangle>();
        List<PointF> polygon = new List<PointF>(Vertices);
        if (polygon.Count > 1 && polygon[0] == polygon[polygon.Count - 1])
        {
            polygon.RemoveAt(polygon.Count - 1);
        }
        if (polygon.Count < 3)
        {
            return triangles;
        }
        // Signed area: positive for counter-clockwise order. Ears are convex in that sense.
        float area = 0f;
        for (int i = 0; i < polygon.Count; i++)
        {
            PointF p = polygon[i];
            PointF q = polygon[(i + 1) % polygon.Count];
            area += p.X * q.Y - q.X * p.Y;
        }
        float sign = area < 0f ? -1f : 1f;
        int guard = polygon.Count * polygon.Count;
        while (polygon.Count > 3 && guard-- > 0)
        {
            for (int i = 0; i < polygon.Count; i++)
            {
                PointF a = polygon[(i + polygon.Count - 1) % polygon.Count];
                PointF b = polygon[i];
                PointF c = polygon[(i + 1) % polygon.Count];
                if (Cross(a, b, c) * sign <= 0f || ContainsAny(polygon, a, b, c))
                {
                    continue;
                }
                triangles.Add(new Triangle(a, b, c));
                polygon.RemoveAt(i);
                break;
            }
        }
        triangles.Add(new Triangle(polygon[0], polygon[1], polygon[2]));
        return triangles;
    }

    private static float Cross(PointF a, PointF b, PointF c)
    {
        return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
    }

    private static bool ContainsAny(List<PointF> polygon, PointF a, PointF b, PointF c)
    {
        foreach (PointF p in polygon)
        {
            if (p == a || p == b || p == c)
            {
                continue;
            }
            float d1 = Cross(a, b, p);
            float d2 = Cross(b, c, p);
            float d3 = Cross(c, a, p);
            bool hasNegative = d1 < 0f || d2 < 0f || d3 < 0f;
            bool hasPositive = d1 > 0f || d2 > 0f || d3 > 0f;
            if (!(hasNegative && hasPositive))
            {
                return true;
            }
        }
        return false;
    }
}
