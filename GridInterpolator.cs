/*
 * For each cell of a marker grid, takes the four corner markers, stores their centroid as the cell
 * centre, and places the mesh nodes along the cell's four sides evenly between those corners in
 * EdgesByLayer. The node ranges come from the corner markers' Index. Markers must reach
 * [RightMargin][TopMargin] inclusive, because the loops read j+1 and k+1. Nodes on the sides end
 * up with IsFixed true and the inner ones false.
 */
using System.Drawing;

internal sealed class GridInterpolator
{
	public GridInterpolator()
	{
	}

	public static void InterpolateGridVertices(ChartData data)
	{
        for (int j = 0; j < data.RightMargin; j++)
        {
            for (int k = 0; k < data.TopMargin; k++)
            {
                // The corners are ordered 0 = [j][k], 1 = [j][k+1], 2 = [j+1][k+1] and 3 =
                // [j+1][k]. The sides 0→1 and 3→2 follow the column index, and 0→3 and 1→2 follow
                // the row index.
                PointF[] corners = new PointF[]
                {
                        new PointF(data.Markers[j][k].X, data.Markers[j][k].Y),
                        new PointF(data.Markers[j][k + 1].X, data.Markers[j][k + 1].Y),
                        new PointF(data.Markers[j + 1][k + 1].X, data.Markers[j + 1][k + 1].Y),
                        new PointF(data.Markers[j + 1][k].X, data.Markers[j + 1][k].Y)
                };
                data.Cells[j][k].Center = Geometry.GetCentroid(corners);
                // The spans divide the side lengths below. A span of 0 gives infinite or NaN
                // coordinates, not an exception.
                int rowSpan = data.Cells[j][k].col;
                int columnSpan = data.Cells[j][k].rol;
                int rowStart = data.Markers[j][k].Index.GetIndex();
                int columnStart = data.Markers[j][k].Index.GetGroup();
                int rowEnd = data.Markers[j + 1][k].Index.GetIndex();
                int columnEnd = data.Markers[j][k + 1].Index.GetGroup();
                // Both ranges include their end values, so the corner nodes are visited too.
                for (int l = rowStart; l <= rowEnd; l++)
                {
                    for (int m = columnStart; m <= columnEnd; m++)
                    {
                        // This clears IsFixed even on nodes of a shared side that a neighbouring
                        // cell has already set to true; the assignments that follow set the sides
                        // of this cell back to true.
                        data.EdgesByLayer[l][m].IsFixed = false;
                        // With columnStart 4, columnSpan 2 and corner X values 0 and 10, m = 4, 5
                        // and 6 give 0, 5 and 10. The last node lands on corner 1 when columnEnd -
                        // columnStart equals columnSpan.
                        data.EdgesByLayer[rowStart][m].X = corners[0].X + (corners[1].X - corners[0].X) / columnSpan * (m - columnStart);
                        data.EdgesByLayer[rowStart][m].Y = corners[0].Y + (corners[1].Y - corners[0].Y) / columnSpan * (m - columnStart);
                        data.EdgesByLayer[rowStart][m].IsFixed = true;
                        data.EdgesByLayer[rowEnd][m].X = corners[3].X + (corners[2].X - corners[3].X) / columnSpan * (m - columnStart);
                        data.EdgesByLayer[rowEnd][m].Y = corners[3].Y + (corners[2].Y - corners[3].Y) / columnSpan * (m - columnStart);
                        data.EdgesByLayer[rowEnd][m].IsFixed = true;
                        // Each pass rewrites all four sides, but only the entries for the current
                        // l or m change; repeats write the same values.
                        data.EdgesByLayer[l][columnEnd].X = corners[1].X + (corners[2].X - corners[1].X) / rowSpan * (l - rowStart);
                        data.EdgesByLayer[l][columnEnd].Y = corners[1].Y + (corners[2].Y - corners[1].Y) / rowSpan * (l - rowStart);
                        data.EdgesByLayer[l][columnEnd].IsFixed = true;
                        data.EdgesByLayer[l][columnStart].X = corners[0].X + (corners[3].X - corners[0].X) / rowSpan * (l - rowStart);
                        data.EdgesByLayer[l][columnStart].Y = corners[0].Y + (corners[3].Y - corners[0].Y) / rowSpan * (l - rowStart);
                        data.EdgesByLayer[l][columnStart].IsFixed = true;
                    }
                }
            }
        }
	}
}
