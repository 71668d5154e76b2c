using netDxf;

/// <summary>
/// The user-data layer of the DXF sheet: its legend title and the sections the user drew (the
/// document's extra sections), each as a polyline, closed when its path is.
/// </summary>
internal sealed class UserDataExporter
{
    public static MainForm Owner;

    public UserDataExporter()
    {
    }

    public static void WriteLegend(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, Owner, ToolKind.UserDefinedData);
    }

    public static void WriteGeometry(DxfDocument document, Catalog series)
    {
        foreach (Shape section in Owner.ExtraSections)
        {
            bool closed = section.Points.Count > 2 && section.Points[0] == section.Points[section.Points.Count - 1];
            ModelExporter.AddOutline(document, ModelExporter.LayerOf(ToolKind.UserDefinedData), new AciColor(series.Style.ColorStart), section.Points, closed);
        }
    }
}
