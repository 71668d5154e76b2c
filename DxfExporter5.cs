/*
 * Writes model geometry into a DXF document on the layer named for the pore-pressure label entry.
 * With solid fill it adds one filled quad per placed element, coloured from that element's
 * preload. Otherwise it adds the style's lines only when the fill is Line or labels are shown.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using System;
using System.Drawing;
using System.Linq;

internal sealed class DxfExporter5
{
	public static MainForm Canvas;

	public DxfExporter5()
	{
	}

	public static void ExportToDxf(DxfDocument document, Catalog catalog)
	{
		Element element;
		ToolKind phase = ToolKind.PorePressure;
		// Single throws unless exactly one label entry has this kind.
		Layer layer = new Layer(Enumerable.Single<Catalog.LayerEntry>(Catalog.Labels, (Catalog.LayerEntry x) => x.Kind == phase).Name);
		if (catalog.Style.FillStyle != SeriesStyle.FillKind.Solid)
		{
			if (catalog.Style.FillStyle == SeriesStyle.FillKind.Line || catalog.Style.ShowLabels)
			{
				foreach (Line item in catalog.Style.Items)
				{
					Vector2 start = new Vector2(item.Start.X, item.Start.Y);
					Vector2 end = new Vector2(item.End.X, item.End.Y);
					netDxf.Entities.Line line = new netDxf.Entities.Line(start, end);
					line.Layer = layer;
					line.Color = new AciColor(item.Color);
					document.Entities.Add(line);
				}
			}
		}
		else
		{
			// Walks NodesByLayer at indices 0 to Width-1 and exports only the elements that are
			// placed.
			for (int i = 0; i < DxfExporter5.Canvas.ModelData.Width; i++)
			{
				for (int j = 0; j < Enumerable.Count<Element>(DxfExporter5.Canvas.ModelData.NodesByLayer[i]); j++)
				{
					element = DxfExporter5.Canvas.ModelData.NodesByLayer[i][j];
					if (element.IsPlaced)
					{
						Vector2 first = new Vector2(element.GetNodes()[0].X, element.GetNodes()[0].Y);
						Vector2 second = new Vector2(element.GetNodes()[1].X, element.GetNodes()[1].Y);
						Vector2 third = new Vector2(element.GetNodes()[2].X, element.GetNodes()[2].Y);
						Vector2 fourth = new Vector2(element.GetNodes()[3].X, element.GetNodes()[3].Y);
						Solid solid = new Solid();
						solid.Layer = layer;
						solid.Color.UseTrueColor = true;
						solid.Color = new AciColor(ColorMapper.GetColor(element.Preload));
						// DXF SOLID fills its corners in 1-2-4-3 order, so this assignment traces
						// the element's nodes as 0, 3, 2, 1.
						solid.FirstVertex = first;
						solid.SecondVertex = fourth;
						solid.ThirdVertex = second;
						solid.FourthVertex = third;
						document.Entities.Add(solid);
					}
				}
			}
		}
	}
}
