using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Puts a drawn line in order from left to right and turns it into the per-layer loads
/// (Data.Coefficients) that StressMath adds on top of each layer.
/// </summary>
internal sealed class Ordering {
    public static MainForm Owner;

    /// <summary>
    /// Sorts the points by X, then Y, in place.
    /// </summary>
    public static void Sort(List<PointF> points) {
        points.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
    }

    /// <summary>
    /// For each layer, the height of the sorted line above the middle of its top edge (nodes 1 and
    /// 2 of its last element), read off the line by linear interpolation and held level beyond its
    /// ends; a line below the top gives 0, as do an empty layer and an empty line.
    /// </summary>
    public static void Reorder(List<PointF> points) {
        Owner.ModelData.Coefficients = new float[Owner.ModelData.Width];
        for (int i = 0; i < Owner.ModelData.Width; i++) {
            if (points.Count == 0 || Owner.ModelData.NodesByLayer[i].Count() == 0) {
                continue;
            }
            Cell[] nodes = Owner.ModelData.NodesByLayer[i][Owner.ModelData.NodesByLayer[i].Count() - 1].GetNodes();
            float x = (nodes[1].X + nodes[2].X) / 2f;
            float top = (nodes[1].Y + nodes[2].Y) / 2f;
            Owner.ModelData.Coefficients[i] = Math.Max(0f, LineY(points, x) - top);
        }
    }

    private static float LineY(List<PointF> points, float x) {
        if (x <= points[0].X) {
            return points[0].Y;
        }
        for (int k = 1; k < points.Count; k++) {
            if (x <= points[k].X) {
                return points[k - 1].Y + (points[k].Y - points[k - 1].Y) * (x - points[k - 1].X) / (points[k].X - points[k - 1].X);
            }
        }
        return points[points.Count - 1].Y;
    }
}
