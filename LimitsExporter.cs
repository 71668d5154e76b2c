using System.Drawing;
using System.Linq;
using netDxf;

/// <summary>
/// The limits layer of the DXF sheet: its legend title and the outer boundary of the grid, along
/// its first row, last column, last row and first column.
/// </summary>
internal sealed class LimitsExporter
{
    public static MainForm Owner;

    public LimitsExporter()
    {
    }

    public static void WriteLegend(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, Owner, ToolKind.Limits);
    }

    public static void WriteGeometry(DxfDocument document, Catalog series)
    {
        GridNode[][] markers = Owner.ModelData.Markers;
        if (markers.Length == 0)
        {
            return;
        }
        var boundary = markers[0]
            .Concat(markers.Skip(1).Select(r => r[r.Length - 1]))
            .Concat(markers[markers.Length - 1].Reverse().Skip(1))
            .Concat(markers.Reverse().Skip(1).Select(r => r[0]));
        ModelExporter.AddOutline(document, ModelExporter.LayerOf(ToolKind.Limits), new AciColor(series.Style.ColorStart), boundary.Select(m => new PointF(m.X, m.Y)), true);
    }
}
