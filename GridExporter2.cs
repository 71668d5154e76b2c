using System.Drawing;
using System.Linq;
using netDxf;

/// <summary>
/// The grid layer of the DXF sheet: its legend title and the grid lines through the grid
/// markers, row by row and column by column.
/// </summary>
internal sealed class GridExporter2
{
    public static MainForm Owner;

    public GridExporter2()
    {
    }

    public static void WriteLegend(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, Owner, ToolKind.Grid);
    }

    public static void WriteGeometry(DxfDocument document, Catalog series)
    {
        netDxf.Tables.Layer layer = ModelExporter.LayerOf(ToolKind.Grid);
        AciColor color = new AciColor(series.Style.ColorStart);
        GridNode[][] markers = Owner.ModelData.Markers;
        foreach (GridNode[] row in markers)
        {
            ModelExporter.AddOutline(document, layer, color, row.Select(m => new PointF(m.X, m.Y)), false);
        }
        for (int column = 0; column < markers.Select(r => r.Length).DefaultIfEmpty().Min(); column++)
        {
            ModelExporter.AddOutline(document, layer, color, markers.Select(r => new PointF(r[column].X, r[column].Y)), false);
        }
    }
}
