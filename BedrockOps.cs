using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Reads a drawn line as target levels for the vertical node lines of the grid.
/// </summary>
internal sealed class BedrockOps {
    public static MainForm Editor;

    /// <summary>
    /// One constraint per node line (EdgesByLayer row) whose first node's X the line spans, with
    /// the line's Y there by linear interpolation between the points taken in X order. With extend
    /// set, node lines beyond the ends of the line take the nearest end's Y as well. Each
    /// constraint carries the given active flag.
    /// </summary>
    public static List<Constraint> BuildConstraints(List<PointF> points, bool extend, bool active) {
        List<PointF> line = points.OrderBy(p => p.X).ToList();
        List<Constraint> constraints = new List<Constraint>();
        for (int row = 0; row < Editor.ModelData.Height; row++) {
            if (Editor.ModelData.EdgesByLayer[row].Count() == 0) {
                continue;
            }
            float x = Editor.ModelData.EdgesByLayer[row][0].X;
            int k = line.FindIndex(p => p.X >= x);
            float y;
            if (k == 0 || k == -1) {
                if (!extend && (x < line[0].X || x > line[line.Count - 1].X)) {
                    continue;
                }
                y = k == 0 ? line[0].Y : line[line.Count - 1].Y;
            } else {
                y = line[k - 1].Y + (line[k].Y - line[k - 1].Y) * (x - line[k - 1].X) / (line[k].X - line[k - 1].X);
            }
            constraints.Add(new Constraint { Row = row, Point = new PointF(x, y), IsActive = active });
        }
        return constraints;
    }
}
