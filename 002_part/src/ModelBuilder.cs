/// <summary>
/// Lays the fine grid out inside the coarse cells before the cell sides are interpolated and the
/// interior relaxed.
/// </summary>
internal sealed class ModelBuilder {
    /// <summary>
    /// Puts every node of each coarse cell at its bilinear position between the cell's four corner
    /// markers, by its row and column within the cell; a cell one node wide puts its nodes on the
    /// first corner's side.
    /// </summary>
    public static void cua(ChartData data) {
        // The callers size the layer and row arrays but leave them empty: each layer gets an empty
        // element list and each row one fresh node per column first.
        for (int i = 0; i < data.Width; i++) { data.NodesByLayer[i] = data.NodesByLayer[i] ?? new System.Collections.Generic.List<Element>(); data.NodesByGroup[i] = data.NodesByGroup[i] ?? new System.Collections.Generic.List<Element>(); }
        for (int l = 0; l < data.Height; l++) {
            data.EdgesByLayer[l] = data.EdgesByLayer[l] ?? new System.Collections.Generic.List<Cell>();
            while (data.EdgesByLayer[l].Count < data.LeftMargin) { Cell cell = new Cell(); cell.ler(); data.EdgesByLayer[l].Add(cell); }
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
