using netDxf;

/// <summary>
/// The water-table layer of the DXF sheet: its legend title and the water-table polyline (the
/// document's point buffer).
/// </summary>
internal sealed class WaterTableExporter
{
    public static MainForm gxc;

    public WaterTableExporter()
    {
    }

    public static void gxd(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, gxc, ToolKind.WaterTable);
    }

    public static void gxe(DxfDocument document)
    {
        ModelExporter.AddOutline(document, ModelExporter.LayerOf(ToolKind.WaterTable), new AciColor(System.Drawing.Color.Blue), gxc.PointsBuffer, false);
    }
}
