/*
 * Writes a text legend and the element geometry for one catalog item into a netDxf document. Both
 * methods look up the single Catalog.Labels entry of kind VectorDis, put their entities on a new
 * layer named after it and read model data through the static CurrentProject, which must be set
 * first. WriteLabels stacks text lines at one x and advances the shared DxfExporter2.LabelHeight
 * after each line, so a later legend continues below this one. WriteGeometry walks the active
 * cells and turns node-table records into a line and a filled solid.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Objects;
using netDxf.Tables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

internal sealed class DxfExporter4
{
    /// <summary>
    /// Static project read by both methods; it must be assigned before either runs, or the first
    /// access throws a NullReferenceException.
    /// </summary>
    public static MainForm CurrentProject;

    /// <summary>
    /// Método indicado para quadro CAD, inserindo os dados da seção principal e blocos.
    /// </summary>
    public static void WriteLabels(DxfDocument documento, Catalog item)
    {
        ToolKind kind = ToolKind.VectorDis;
        // Enumerable.Single throws unless exactly one label entry has kind VectorDis.
        Catalog.LayerEntry layerEntry = System.Linq.Enumerable.Single<Catalog.LayerEntry>(Catalog.Labels, (Catalog.LayerEntry layer) => layer.Kind == kind);
        string nameLayer = layerEntry.Name;
        Layer layer2 = new Layer(nameLayer);
        TextStyle textStyle = new TextStyle(ResourceStringCache.GetString(123381948), ResourceStringCache.GetString(123382087));
        Text text = new Text(nameLayer, new Vector2((double)(DxfExporter4.CurrentProject.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(DxfExporter4.CurrentProject.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), (double)DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer2;
        // Only the name line takes the item's start colour; the description line takes the frame
        // layer's colour and the min and max lines get no colour set here.
        text.Color = new AciColor(item.Style.ColorStart);
        documento.Entities.Add(text);
        // Raising LabelHeight before the next Text is what moves that line down.
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
        text = new Text(layerEntry.Description, new Vector2((double)(DxfExporter4.CurrentProject.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(DxfExporter4.CurrentProject.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), (double)DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer2;
        text.Color = DxfExporter2.FrameLayer.Color;
        documento.Entities.Add(text);
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
        text = new Text(ResourceStringCache.GetString(123382163) + item.Style.MinY.ToString(ResourceStringCache.GetString(123382140)), new Vector2((double)(DxfExporter4.CurrentProject.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(DxfExporter4.CurrentProject.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), (double)DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer2;
        documento.Entities.Add(text);
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
        text = new Text(ResourceStringCache.GetString(123382182) + item.Style.MaxY.ToString(ResourceStringCache.GetString(123382140)), new Vector2((double)(DxfExporter4.CurrentProject.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(DxfExporter4.CurrentProject.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), (double)DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer2;
        documento.Entities.Add(text);
        // After the max line the step is one and a half gaps; e.g. LabelGap 2 raises LabelHeight
        // by 3, leaving extra room before the zoom line or the next legend.
        DxfExporter2.LabelHeight = DxfExporter2.LabelHeight + DxfExporter2.LabelGap + DxfExporter2.LabelGap / 2f;
        // The zoom line is written only when Zoom is not exactly 1.0, and it adds the same one and
        // a half gaps.
        if (item.Style.Zoom != 1.0)
        {
            text = new Text(ResourceStringCache.GetString(123385417) + item.Style.Zoom.ToString(ResourceStringCache.GetString(123382140)), new Vector2((double)(DxfExporter4.CurrentProject.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(DxfExporter4.CurrentProject.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), (double)DxfExporter2.TextHeight * 0.28, textStyle);
            text.Layer = layer2;
            documento.Entities.Add(text);
            DxfExporter2.LabelHeight = DxfExporter2.LabelHeight + DxfExporter2.LabelGap + DxfExporter2.LabelGap / 2f;
        }
    }

    /// <summary>
    /// Método indicado para quadro CAD, inserindo os blocos.
    /// </summary>
    public static void WriteGeometry(DxfDocument documento, Catalog item)
    {
        ToolKind kind = ToolKind.VectorDis;
        Catalog.LayerEntry layerEntry = System.Linq.Enumerable.Single<Catalog.LayerEntry>(Catalog.Labels, (Catalog.LayerEntry entry) => entry.Kind == kind);
        string nameLayer = layerEntry.Name;
        Layer layer = new Layer(nameLayer);
        netDxf.Entities.Line line = new netDxf.Entities.Line();
        _ = DxfExporter4.CurrentProject.ModelData.Nodes;
        List<Cell>[] cells = DxfExporter4.CurrentProject.ModelData.EdgesByLayer;
        // i runs over ModelData.Height layers and j over the cells of layer i, so NodeTable[i][j]
        // must exist for each cell of EdgesByLayer[i].
        for (int i = 0; i < DxfExporter4.CurrentProject.ModelData.Height; i++)
        {
            for (int j = 0; j < System.Linq.Enumerable.Count<Cell>(DxfExporter4.CurrentProject.ModelData.EdgesByLayer[i]); j++)
            {
                if (cells[i][j].IsActive)
                {
                    string[] array = DxfExporter4.CurrentProject.NodeTable[i][j].Split(new char[]
                    {
                        '|'
                    });
                    // Records whose fields 0,1 equal fields 2,3 as text are skipped; the
                    // comparison is by string, so "1.5" and "1.50" count as different.
                    if (array[0] != array[2] || array[1] != array[3])
                    {
                        // The line runs from the point in fields 0,1 to the point in fields 4,5.
                        line = new netDxf.Entities.Line(new Vector2(System.Convert.ToDouble(array[0]), System.Convert.ToDouble(array[1])), new Vector2(System.Convert.ToDouble(array[4]), System.Convert.ToDouble(array[5])));
                        line.Layer = layer;
                        line.Color = new AciColor(item.Style.ColorStart);
                        // Transparency is 100 minus Samples; e.g. Samples 30 gives 70.
                        // Convert.ToInt16 throws OverflowException when the result falls outside
                        // the short range.
                        line.Transparency.Value = System.Convert.ToInt16(100 - item.Style.Samples);
                        documento.Entities.Add(line);
                        Solid solid = new Solid();
                        // The solid uses the points in fields 2,3, 6,7 and 8,9, with 8,9 repeated
                        // as the fourth vertex, so the four-corner DXF solid draws as a triangle.
                        solid.FirstVertex = new Vector2(System.Convert.ToDouble(array[2]), System.Convert.ToDouble(array[3]));
                        solid.SecondVertex = new Vector2(System.Convert.ToDouble(array[6]), System.Convert.ToDouble(array[7]));
                        solid.ThirdVertex = new Vector2(System.Convert.ToDouble(array[8]), System.Convert.ToDouble(array[9]));
                        solid.FourthVertex = new Vector2(System.Convert.ToDouble(array[8]), System.Convert.ToDouble(array[9]));
                        solid.Layer = layer;
                        solid.Transparency.Value = System.Convert.ToInt16(100 - item.Style.Samples);
                        solid.Color = new AciColor(item.Style.ColorStart);
                        documento.Entities.Add(solid);
                    }
                }
            }
        }
    }
}
