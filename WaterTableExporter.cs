using netDxf;

/// <summary>
/// The water-table layer of the DXF sheet: its legend title and the water-table polyline (the
/// document's point buffer).
/// </summary>
internal sealed class WaterTableExporter
{
    public static MainForm Owner;

    public WaterTableExporter()
    {
    }

    public static void WriteLegend(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, Owner, ToolKind.WaterTable);
    }

    public static void WriteGeometry(DxfDocument document)
    {
        ModelExporter.AddOutline(document, ModelExporter.LayerOf(ToolKind.WaterTable), new AciColor(System.Drawing.Color.Blue), Owner.PointsBuffer, false);
    }
}
