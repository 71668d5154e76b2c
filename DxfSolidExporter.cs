using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using System;
using System.Drawing;
using System.Linq;

internal sealed partial class DxfSolidExporter
{
    public static MainForm Host;

    public static void AddSolids(DxfDocument document)
    {
        LayerFilter filter = new LayerFilter();
        filter.Region = ToolKind.Region;
        netDxf.Tables.Layer layer = new netDxf.Tables.Layer(Catalog.Labels.Single(filter.Matches).Name);
        for (int l = 0; l < Host.ModelData.Width; l++)
        {
            for (int i = 0; i < Host.ModelData.NodesByLayer[l].Count(); i++)
            {
                Element element = Host.ModelData.NodesByLayer[l][i];
                if (element.IsPlaced)
                {
                    netDxf.Vector2 SOldStart = new netDxf.Vector2(element.GetNodes()[0].X, element.GetNodes()[0].Y);
                    netDxf.Vector2 secondVertex = new netDxf.Vector2(element.GetNodes()[1].X, element.GetNodes()[1].Y);
                    netDxf.Vector2 thirdVertex = new netDxf.Vector2(element.GetNodes()[2].X, element.GetNodes()[2].Y);
                    netDxf.Vector2 fourthVertex = new netDxf.Vector2(element.GetNodes()[3].X, element.GetNodes()[3].Y);

                    netDxf.Entities.Solid dxfEntity = new netDxf.Entities.Solid();
                    dxfEntity.Layer = layer;
                    dxfEntity.Color.UseTrueColor = true;
                    dxfEntity.Color = new netDxf.AciColor(ColorMapper.GetColor(element.GetLayer()));
                    dxfEntity.FirstVertex = SOldStart;
                    dxfEntity.SecondVertex = fourthVertex;
                    dxfEntity.ThirdVertex = secondVertex;
                    dxfEntity.FourthVertex = thirdVertex;
                    document.Entities.Add(dxfEntity);
                }

            }
        }
    }

    private sealed partial class LayerFilter
    {
        public ToolKind Region;

        public bool Matches(Catalog.LayerEntry entry)
        {
            return entry.Kind == Region;
        }
    }
}
