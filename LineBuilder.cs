using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Outlines for a fill layer.
/// </summary>
internal sealed class LineBuilder {
    /// <summary>
    /// The four edges of every placed element, in node order 0-1, 1-2, 2-3, 3-0, in black.
    /// </summary>
    public static List<Line> BuildLines(Catalog catalog) {
        List<Line> lines = new List<Line>();
        foreach (Element element in Element.Workspace.ModelData.Nodes) {
            Cell[] nodes = element.GetNodes();
            for (int i = 0; i < 4; i++) {
                lines.Add(new Line(nodes[i].GetPoint(), nodes[(i + 1) % 4].GetPoint(), Color.Black));
            }
        }
        return lines;
    }
}
