using System.Drawing;
using System.Linq;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;

/// <summary>
/// The model layer of the DXF sheet: its legend title and the outline of every placed element.
/// Also holds the title, layer and outline writing the other layer exporters of the sheet share.
/// </summary>
internal sealed class ModelExporter
{
    public static MainForm Owner;

    public ModelExporter()
    {
    }

    public static void WriteLegend(DxfDocument document)
    {
        WriteTitle(document, Owner, ToolKind.Model);
    }

    public static void WriteGeometry(DxfDocument document)
    {
        Layer layer = LayerOf(ToolKind.Model);
        foreach (Element element in Owner.ModelData.Nodes.Where(e => e.IsPlaced))
        {
            AddOutline(document, layer, DxfExporter2.FrameLayer.Color, element.GetNodes().Take(4).Select(n => new PointF(n.X, n.Y)), true);
        }
    }

    /// <summary>
    /// The sheet layer of a tool kind, named as the catalog names that kind.
    /// </summary>
    internal static Layer LayerOf(ToolKind kind)
    {
        return new Layer(Catalog.Labels.Single(x => x.Kind == kind).Name);
    }

    /// <summary>
    /// Writes the layer's name as the next line of the legend column left of the frame and moves
    /// the column down by one gap.
    /// </summary>
    internal static void WriteTitle(DxfDocument document, MainForm model, ToolKind kind)
    {
        Layer layer = LayerOf(kind);
        TextStyle style = new TextStyle(ResourceStringCache.GetString(123381948), ResourceStringCache.GetString(123382087));
        Text text = new Text(layer.Name, new Vector2(model.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, model.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.28, style);
        text.Layer = layer;
        text.Color = DxfExporter2.FrameLayer.Color;
        document.Entities.Add(text);
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
    }

    internal static void AddOutline(DxfDocument document, Layer layer, AciColor color, System.Collections.Generic.IEnumerable<PointF> points, bool closed)
    {
        Polyline2D polyline = new Polyline2D();
        polyline.IsClosed = closed;
        foreach (PointF point in points)
        {
            polyline.Vertexes.Add(new Polyline2DVertex { Position = new Vector2(point.X, point.Y) });
        }
        polyline.Layer = layer;
        polyline.Color = color;
        document.Entities.Add(polyline);
    }
}
