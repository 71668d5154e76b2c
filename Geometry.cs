using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Plane geometry on world points: distances, areas, centroids, point-in-shape tests and line
/// intersections. Sums are taken in double so that rays reaching float.MaxValue stay finite.
/// </summary>
internal sealed class Geometry {
    public static MainForm Owner;

    public static float Distance(PointF a, PointF b) {
        return (float)Math.Sqrt((double)(a.X - b.X) * (a.X - b.X) + (double)(a.Y - b.Y) * (a.Y - b.Y));
    }

    /// <summary>
    /// Edges and corners count as inside.
    /// </summary>
    public static bool Contains(PointF point, RectangleF rect) {
        return point.X >= rect.Left && point.X <= rect.Right && point.Y >= rect.Top && point.Y <= rect.Bottom;
    }

    /// <summary>
    /// Even-odd ray test to the right of the point; the polygon closes from its last vertex back to
    /// its first, and repeated vertices do no harm.
    /// </summary>
    public static bool IsInPolygon(PointF point, IList<PointF> polygon) {
        bool inside = false;
        for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++) {
            PointF a = polygon[i], b = polygon[j];
            if ((a.Y > point.Y) != (b.Y > point.Y)
                && point.X < (double)(b.X - a.X) * (point.Y - a.Y) / ((double)b.Y - a.Y) + a.X) {
                inside = !inside;
            }
        }
        return inside;
    }

    /// <summary>
    /// Absolute shoelace area of the closed polygon.
    /// </summary>
    public static float PolygonArea(IList<PointF> points) {
        double sum = 0;
        for (int i = 0, j = points.Count - 1; i < points.Count; j = i++) {
            sum += (double)points[j].X * points[i].Y - (double)points[i].X * points[j].Y;
        }
        return (float)Math.Abs(sum / 2d);
    }

    /// <summary>
    /// Area centroid of the closed polygon (not the vertex average); for a unit square at the
    /// origin it is (0.5, 0.5).
    /// </summary>
    public static PointF GetCentroid(IList<PointF> points) {
        double area = 0, cx = 0, cy = 0;
        for (int i = 0, j = points.Count - 1; i < points.Count; j = i++) {
            double cross = (double)points[j].X * points[i].Y - (double)points[i].X * points[j].Y;
            area += cross;
            cx += (points[j].X + (double)points[i].X) * cross;
            cy += (points[j].Y + (double)points[i].Y) * cross;
        }
        return new PointF((float)(cx / (3d * area)), (float)(cy / (3d * area)));
    }

    /// <summary>
    /// Length of the open path through the points in order.
    /// </summary>
    public static float PathLength(IList<PointF> points) {
        float total = 0f;
        for (int i = 1; i < points.Count; i++) {
            total += Distance(points[i - 1], points[i]);
        }
        return total;
    }

    /// <summary>
    /// The point at angle degrees (counter-clockwise from +X) and radius from center.
    /// </summary>
    public static PointF PolarPoint(float angle, float radius, PointF center) {
        double rad = angle * Math.PI / 180d;
        return new PointF(center.X + (float)(radius * Math.Cos(rad)), center.Y + (float)(radius * Math.Sin(rad)));
    }

    public static PointF Midpoint(PointF a, PointF b) {
        return new PointF((a.X + b.X) / 2f, (a.Y + b.Y) / 2f);
    }

    /// <summary>
    /// Moves a reflex corner onto the midpoint of its two neighbours, which straightens it.
    /// </summary>
    public static PointF CorrectReflexVertex(PointF vertex, PointF previous, PointF next) {
        return Midpoint(previous, next);
    }

    /// <summary>
    /// Where the line through a1 and a2 meets the line through b1 and b2. Parallel lines divide by
    /// zero and give infinity or NaN.
    /// </summary>
    public static PointF Intersect(PointF a1, PointF a2, PointF b1, PointF b2) {
        double dax = (double)a2.X - a1.X, day = (double)a2.Y - a1.Y;
        double dbx = (double)b2.X - b1.X, dby = (double)b2.Y - b1.Y;
        double t = (((double)b1.X - a1.X) * dby - ((double)b1.Y - a1.Y) * dbx) / (dax * dby - day * dbx);
        return new PointF((float)(a1.X + t * dax), (float)(a1.Y + t * day));
    }

    /// <summary>
    /// True when segment a1-a2 and segment b1-b2 share a point, touching ends included.
    /// </summary>
    public static bool IsIntersection(PointF a1, PointF a2, PointF b1, PointF b2) {
        double d1 = Side(b1, b2, a1), d2 = Side(b1, b2, a2), d3 = Side(a1, a2, b1), d4 = Side(a1, a2, b2);
        if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0))) {
            return true;
        }
        return (d1 == 0 && OnBox(b1, b2, a1)) || (d2 == 0 && OnBox(b1, b2, a2)) || (d3 == 0 && OnBox(a1, a2, b1)) || (d4 == 0 && OnBox(a1, a2, b2));
    }

    private static double Side(PointF a, PointF b, PointF p) {
        return ((double)b.X - a.X) * ((double)p.Y - a.Y) - ((double)b.Y - a.Y) * ((double)p.X - a.X);
    }

    private static bool OnBox(PointF a, PointF b, PointF p) {
        return p.X >= Math.Min(a.X, b.X) && p.X <= Math.Max(a.X, b.X) && p.Y >= Math.Min(a.Y, b.Y) && p.Y <= Math.Max(a.Y, b.Y);
    }

    /// <summary>
    /// True when segment a-b crosses an edge of the closed polygon or lies inside it.
    /// </summary>
    public static bool SegmentTouchesPolygon(PointF a, PointF b, IList<PointF> polygon) {
        for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++) {
            if (IsIntersection(a, b, polygon[j], polygon[i])) {
                return true;
            }
        }
        return IsInPolygon(a, polygon);
    }

    /// <summary>
    /// Multiplies the samples by the window, element by element.
    /// </summary>
    public static double[] ApplyWindow(double[] data, double[] window) {
        double[] result = new double[data.Length];
        for (int i = 0; i < data.Length; i++) {
            result[i] = data[i] * window[i];
        }
        return result;
    }

    /// <summary>
    /// Enum value by its name, as written by ToString.
    /// </summary>
    public static T ParseEnum<T>(string name) {
        return (T)Enum.Parse(typeof(T), name.Trim());
    }

    public static float Evaluate(int group, int index) {
        return Evaluate(Owner.ModelData.NodesByLayer[group][index]);
    }

    /// <summary>
    /// An element's area, from its four nodes in order.
    /// </summary>
    public static float Evaluate(Element element) {
        return PolygonArea(element.GetNodes().Take(4).Select(node => node.GetPoint()).ToList());
    }

    /// <summary>
    /// Area of the quadrilateral (x1, x2), (y1, y2), (radius, p1), (p2, p3): the arguments are four
    /// corners as coordinate pairs in order.
    /// </summary>
    public static float Evaluate(float x1, float x2, float y1, float y2, float radius, float p1, float p2, float p3) {
        return PolygonArea(new PointF[] { new PointF(x1, x2), new PointF(y1, y2), new PointF(radius, p1), new PointF(p2, p3) });
    }

    /// <summary>
    /// True when the point lies on or inside the element's outline.
    /// </summary>
    public static bool IsInElement(PointF point, Element element) {
        List<PointF> outline = element.GetNodes().Take(4).Select(node => node.GetPoint()).ToList();
        return IsInPolygon(point, outline) || SegmentTouchesPolygon(point, point, outline);
    }

    /// <summary>
    /// The element's nodes, nearest to the point first.
    /// </summary>
    public static List<Cell> NodesByDistance(PointF point, Element element) {
        return element.GetNodes().OrderBy(node => Distance(point, node.GetPoint())).ToList();
    }
}
