using System.Linq;
using netDxf;
using netDxf.Entities;

/// <summary>
/// A result layer of the DXF sheet, for the kind it is told: with solid fill a block for every
/// placed element coloured by its value on the colour scale between the smallest and largest
/// value, otherwise the contour lines the layer's style holds, as DxfExporter5 writes the
/// pore-pressure layer.
/// </summary>
internal sealed class ResultsExporter
{
    public static MainForm Owner;

    public ResultsExporter()
    {
    }

    public static void WriteGeometry(DxfDocument document, ToolKind kind, Catalog series)
    {
        netDxf.Tables.Layer layer = ModelExporter.LayerOf(kind);
        if (series.Style.FillStyle != SeriesStyle.FillKind.Solid)
        {
            foreach (Line item in series.Style.Items)
            {
                netDxf.Entities.Line line = new netDxf.Entities.Line(new Vector2(item.Start.X, item.Start.Y), new Vector2(item.End.X, item.End.Y));
                line.Layer = layer;
                line.Color = new AciColor(item.Color);
                document.Entities.Add(line);
            }
            return;
        }
        var elements = Owner.ModelData.Nodes.Where(e => e.IsPlaced).ToList();
        var values = elements.Select(e => ValueOf(e, kind)).ToList();
        if (values.Count == 0)
        {
            return;
        }
        for (int i = 0; i < elements.Count; i++)
        {
            AddBlock(document, layer, new AciColor(ColorMapper.GetColor(values[i], values.Min(), values.Max())), elements[i]);
        }
    }

    /// <summary>
    /// Element kinds read the element's own value; node kinds the mean of its four nodes.
    /// </summary>
    private static float ValueOf(Element element, ToolKind kind)
    {
        switch (kind)
        {
            case ToolKind.StrXX: return element.SigmaX;
            case ToolKind.StrYY: return element.SigmaY;
            case ToolKind.StrXY: return element.Tau;
            case ToolKind.EpsMax: return element.SeriesXMean;
            case ToolKind.StrVM: return element.VonMisesStress;
            case ToolKind.StrMax: return element.PrincipalStressMax;
            case ToolKind.StrMin: return element.PrincipalStressMin;
            case ToolKind.ThetaP: return element.PrincipalAngle;
            case ToolKind.Density: return element.SeriesWMean;
            case ToolKind.Poisson: return element.SamplesAlphaMean;
            case ToolKind.Shear: return element.SortKey * 1000f;
            case ToolKind.Vs: return (float)System.Math.Sqrt(element.SortKey * 1000f / element.SeriesWMean * 9.80665);
            case ToolKind.Damping: return element.SamplesEpsilonMean * 100f;
        }
        return element.GetNodes().Take(4).Average(n => NodeValue(n, kind));
    }

    private static float NodeValue(Cell node, ToolKind kind)
    {
        switch (kind)
        {
            case ToolKind.ResXDisp: return node.ResXDisp;
            case ToolKind.ResYDisp: return node.ResYDisp;
            case ToolKind.ResXVel: return node.ResXVel;
            case ToolKind.ResYVel: return node.ResYVel;
            case ToolKind.ResXAcc: return node.ResXAcc;
            case ToolKind.ResYAcc: return node.ResYAcc;
            case ToolKind.PeakXAcc: return node.PeakXAcc;
            case ToolKind.PeakXAccTime: return node.PeakXAccTime;
            case ToolKind.PeakYAcc: return node.PeakYAcc;
            case ToolKind.PeakYAccTime: return node.PeakYAccTime;
            case ToolKind.AFx: return node.AFx;
            case ToolKind.AFy: return node.AFy;
        }
        return 0f;
    }

    /// <summary>
    /// A filled quad over the element's four nodes; DXF fills a solid's vertices in Z order, so
    /// nodes 0, 1, 2, 3 go in as 0, 3, 1, 2.
    /// </summary>
    internal static void AddBlock(DxfDocument document, netDxf.Tables.Layer layer, AciColor color, Element element)
    {
        Cell[] nodes = element.GetNodes();
        Solid solid = new Solid();
        solid.Layer = layer;
        solid.Color = color;
        solid.FirstVertex = new Vector2(nodes[0].X, nodes[0].Y);
        solid.SecondVertex = new Vector2(nodes[3].X, nodes[3].Y);
        solid.ThirdVertex = new Vector2(nodes[1].X, nodes[1].Y);
        solid.FourthVertex = new Vector2(nodes[2].X, nodes[2].Y);
        document.Entities.Add(solid);
    }
}
