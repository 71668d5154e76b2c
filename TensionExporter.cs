using System;
using System.Drawing;
using System.Linq;
using netDxf;
using netDxf.Entities;

/// <summary>
/// The tension and compression layer of the DXF sheet: its legend title and, at the centre of
/// every placed element, a cross of the two principal stresses along the principal angle (in
/// degrees), each arm as long as its share of the largest stress of the model times half the
/// element's diagonal; tension red, compression blue.
/// </summary>
internal sealed class TensionExporter
{
    public static MainForm Owner;

    public TensionExporter()
    {
    }

    public static void WriteLegend(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, Owner, ToolKind.TensionCompression);
    }

    public static void WriteGeometry(DxfDocument document)
    {
        var elements = Owner.ModelData.Nodes.Where(e => e.IsPlaced).ToList();
        float largest = elements.Select(e => Math.Max(Math.Abs(e.PrincipalStressMax), Math.Abs(e.PrincipalStressMin))).DefaultIfEmpty(0f).Max();
        if (largest == 0f)
        {
            return;
        }
        netDxf.Tables.Layer layer = ModelExporter.LayerOf(ToolKind.TensionCompression);
        foreach (Element element in elements)
        {
            Cell[] nodes = element.GetNodes();
            double size = Math.Sqrt(Math.Pow(nodes[2].X - nodes[0].X, 2) + Math.Pow(nodes[2].Y - nodes[0].Y, 2)) / 2.0;
            double angle = element.PrincipalAngle * Math.PI / 180.0;
            AddArm(document, layer, element.Center, angle, size * element.PrincipalStressMax / largest);
            AddArm(document, layer, element.Center, angle + Math.PI / 2.0, size * element.PrincipalStressMin / largest);
        }
    }

    private static void AddArm(DxfDocument document, netDxf.Tables.Layer layer, PointF center, double angle, double stress)
    {
        double dx = Math.Cos(angle) * Math.Abs(stress) / 2.0, dy = Math.Sin(angle) * Math.Abs(stress) / 2.0;
        netDxf.Entities.Line line = new netDxf.Entities.Line(new Vector2(center.X - dx, center.Y - dy), new Vector2(center.X + dx, center.Y + dy));
        line.Layer = layer;
        line.Color = new AciColor(stress >= 0 ? Color.Red : Color.Blue);
        document.Entities.Add(line);
    }
}
