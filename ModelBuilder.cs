/// <summary>
/// Lays the fine grid out inside the coarse cells before the cell sides are interpolated and the
/// interior relaxed.
/// </summary>
internal sealed class ModelBuilder {
    /// <summary>
    /// Creates the fine grid the dialog sized: Height rows of LeftMargin active nodes and Width rows
    /// of Padding placed elements, each on nodes (l, m), (l, m + 1), (l + 1, m + 1), (l + 1, m), with
    /// empty group lists. Then puts every node of each coarse cell at its bilinear position between
    /// the cell's four corner markers, by its row and column within the cell; a cell one node wide
    /// puts its nodes on the first corner's side.
    /// </summary>
    public static void BuildFineGrid(ChartData data) {
        for (int l = 0; l < data.Height; l++) {
            data.EdgesByLayer[l] = new System.Collections.Generic.List<Cell>();
            for (int m = 0; m < data.LeftMargin; m++) {
                data.EdgesByLayer[l].Add(new Cell { IsActive = true, Row = l, Column = m });
            }
        }
        for (int l = 0; l < data.Width; l++) {
            data.NodesByLayer[l] = new System.Collections.Generic.List<Element>();
            data.NodesByGroup[l] = new System.Collections.Generic.List<Element>();
            for (int m = 0; m < data.Padding; m++) {
                Element element = new Element { IsPlaced = true };
                element.InitializeLists();
                element.SetNodes(new Cell[] { data.EdgesByLayer[l][m], data.EdgesByLayer[l][m + 1], data.EdgesByLayer[l + 1][m + 1], data.EdgesByLayer[l + 1][m] });
                element.Attach(data.NodesByLayer[l]);
            }
        }
        for (int j = 0; j < data.RightMargin; j++) {
            for (int k = 0; k < data.TopMargin; k++) {
                GridNode a = data.Markers[j][k], b = data.Markers[j][k + 1], c = data.Markers[j + 1][k + 1], d = data.Markers[j + 1][k];
                int rowStart = a.Index.GetIndex(), rowEnd = d.Index.GetIndex();
                int columnStart = a.Index.GetGroup(), columnEnd = b.Index.GetGroup();
                for (int l = rowStart; l <= rowEnd; l++) {
                    float v = rowEnd > rowStart ? (float)(l - rowStart) / (rowEnd - rowStart) : 0f;
                    for (int m = columnStart; m <= columnEnd; m++) {
                        float u = columnEnd > columnStart ? (float)(m - columnStart) / (columnEnd - columnStart) : 0f;
                        data.EdgesByLayer[l][m].X = (1 - v) * ((1 - u) * a.X + u * b.X) + v * ((1 - u) * d.X + u * c.X);
                        data.EdgesByLayer[l][m].Y = (1 - v) * ((1 - u) * a.Y + u * b.Y) + v * ((1 - u) * d.Y + u * c.Y);
                    }
                }
            }
        }
    }
}
