using System.Linq;
using netDxf;
using netDxf.Entities;

/// <summary>
/// The lithology layer of the DXF sheet: the legend (the layer title, then one line per material
/// in the material's colour) and a filled block for every placed element in its material's
/// colour.
/// </summary>
internal sealed class LithologyLegendWriter
{
    public static MainForm Project;

    public LithologyLegendWriter()
    {
    }

    public static void WriteLithologyLegend(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, Project, ToolKind.Lithology);
        netDxf.Tables.TextStyle style = new netDxf.Tables.TextStyle(ResourceStringCache.GetString(123381948), ResourceStringCache.GetString(123382087));
        foreach (StochasticVariable material in Project.ReportItems)
        {
            Text text = new Text(material.Name(), new Vector2(Project.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Project.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.28, style);
            text.Layer = ModelExporter.LayerOf(ToolKind.Lithology);
            text.Color = new AciColor(material.Color());
            document.Entities.Add(text);
            DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
        }
    }

    public static void WriteLithologyBlocks(DxfDocument document)
    {
        netDxf.Tables.Layer layer = ModelExporter.LayerOf(ToolKind.Lithology);
        foreach (Element element in Project.ModelData.Nodes.Where(e => e.IsPlaced))
        {
            ResultsExporter.AddBlock(document, layer, new AciColor(Project.ReportItems[element.MaterialIndex].Color()), element);
        }
    }
}
