internal sealed partial class DxfSheetWriter
{
	/// <summary>
	/// Both writers read the model bounds, edge cells and element strings from this shared form, so
	/// it must be assigned before either method is called.
	/// </summary>
	public static MainForm Sheet;

	public DxfSheetWriter()
	{
	}

	/// <summary>
	/// Stacks up to five text rows on one legend layer, placing each row by the shared
	/// DxfExporter2.LabelHeight and advancing it after the row. The height is never reset here, so
	/// each call continues below whatever earlier calls wrote.
	/// </summary>
	public static void WriteLegend(netDxf.DxfDocument document, Catalog catalog)
	{
		DxfSheetWriter.LegendFilter legendFilter = new DxfSheetWriter.LegendFilter();
		netDxf.Tables.TextStyle textStyle = new netDxf.Tables.TextStyle(ResourceStringCache.GetString(123381948), ResourceStringCache.GetString(123382087));
		legendFilter.Velocity = ToolKind.VectorVel;
		// Single throws unless exactly one entry in Catalog.Labels has Kind equal to
		// ToolKind.VectorVel; that entry supplies both the layer name and the description row.
		Catalog.LayerEntry layerEntry = System.Linq.Enumerable.Single<Catalog.LayerEntry>(Catalog.Labels, new System.Func<Catalog.LayerEntry, bool>(legendFilter.Matches));
		string layerName = layerEntry.Name;
		netDxf.Tables.Layer layer = new netDxf.Tables.Layer(layerName);
		// X sits left of the model minimum by MarginX plus CharWidth*LabelWidth. Y drops by
		// TextHeight for each unit of LabelHeight, so the rows run downward. Glyphs are 0.28 of
		// TextHeight.
		netDxf.Entities.Text text = new netDxf.Entities.Text(layerName, new netDxf.Vector2(Sheet.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Sheet.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.28, textStyle);
		text.Layer = layer;
		text.Color = new netDxf.AciColor(catalog.Style.ColorStart);
		document.Entities.Add(text);
		DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
		text = new netDxf.Entities.Text(layerEntry.Description, new netDxf.Vector2(Sheet.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Sheet.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.28, textStyle);
		text.Layer = layer;
		// The description row takes the frame layer's colour instead of ColorStart. The min and
		// max rows below set no colour.
		text.Color = DxfExporter2.FrameLayer.Color;
		document.Entities.Add(text);
		DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
		text = new netDxf.Entities.Text(ResourceStringCache.GetString(123382163) + catalog.Style.MinY.ToString(ResourceStringCache.GetString(123382140)), new netDxf.Vector2(Sheet.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Sheet.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.28, textStyle);
		text.Layer = layer;
		document.Entities.Add(text);
		DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
		text = new netDxf.Entities.Text(ResourceStringCache.GetString(123382182) + catalog.Style.MaxY.ToString(ResourceStringCache.GetString(123382140)), new netDxf.Vector2(Sheet.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Sheet.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.28, textStyle);
		text.Layer = layer;
		document.Entities.Add(text);
		// A half gap is added after the min/max pair. For example, LabelGap 2 raises LabelHeight
		// by 3, leaving extra space before the zoom row or the next legend.
		DxfExporter2.LabelHeight = DxfExporter2.LabelHeight + DxfExporter2.LabelGap + DxfExporter2.LabelGap / 2f;
		// The zoom row is written only when Zoom is not exactly 1.0.
		if (catalog.Style.Zoom != 1.0)
		{
			text = new netDxf.Entities.Text(ResourceStringCache.GetString(123385417) + catalog.Style.Zoom.ToString(ResourceStringCache.GetString(123382140)), new netDxf.Vector2(Sheet.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Sheet.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.28, textStyle);
			text.Layer = layer;
			document.Entities.Add(text);
			DxfExporter2.LabelHeight = DxfExporter2.LabelHeight + DxfExporter2.LabelGap + DxfExporter2.LabelGap / 2f;
		}
	}

	/// <summary>
	/// For each active edge cell, splits the matching ElementTable string on '|' into at least ten
	/// numeric fields. It draws a line and a filled solid from them, all on the layer whose Kind is
	/// VectorVel.
	/// </summary>
	public static void WriteGeometry(netDxf.DxfDocument document, Catalog catalog)
	{
		DxfSheetWriter.GeometryFilter geometryFilter = new DxfSheetWriter.GeometryFilter();
		geometryFilter.Velocity = ToolKind.VectorVel;
		netDxf.Tables.Layer layer = new netDxf.Tables.Layer(System.Linq.Enumerable.Single<Catalog.LayerEntry>(Catalog.Labels, new System.Func<Catalog.LayerEntry, bool>(geometryFilter.Matches)).Name);
		netDxf.Entities.Line line = new netDxf.Entities.Line();
		System.Collections.Generic.List<Cell>[] cells = Sheet.ModelData.EdgesByLayer;
		// Rows come from ModelData.Height and columns from each row's list length, so ElementTable
		// must have the same shape as EdgesByLayer.
		for (int i = 0; i < Sheet.ModelData.Height; i++)
		{
			for (int j = 0; j < System.Linq.Enumerable.Count<Cell>(Sheet.ModelData.EdgesByLayer[i]); j++)
			{
				if (cells[i][j].IsActive)
				{
					string[] takes = Sheet.ElementTable[i][j].Split(new char[]
					{
						'|'
					});
					// The cell is skipped when fields 0–1 equal fields 2–3. This compares text,
					// not numbers, so "1" and "1.0" count as different.
					if (takes[0] != takes[2] || takes[1] != takes[3])
					{
						line = new netDxf.Entities.Line(new netDxf.Vector2(System.Convert.ToDouble(takes[0]), System.Convert.ToDouble(takes[1])), new netDxf.Vector2(System.Convert.ToDouble(takes[4]), System.Convert.ToDouble(takes[5])));
						line.Layer = layer;
						line.Color = new netDxf.AciColor(catalog.Style.ColorStart);
						// DXF transparency is the inverse of the layer's opacity value: Samples 80
						// gives a transparency of 20. Convert.ToInt16 throws if the difference
						// falls outside the Int16 range.
						line.Transparency.Value = System.Convert.ToInt16(100 - catalog.Style.Samples);
						document.Entities.Add(line);
						netDxf.Entities.Solid solid = new netDxf.Entities.Solid();
						// The solid uses points (2,3), (6,7) and (8,9). The fourth vertex repeats
						// the third, so it is drawn as a triangle.
						solid.FirstVertex = new netDxf.Vector2(System.Convert.ToDouble(takes[2]), System.Convert.ToDouble(takes[3]));
						solid.SecondVertex = new netDxf.Vector2(System.Convert.ToDouble(takes[6]), System.Convert.ToDouble(takes[7]));
						solid.ThirdVertex = new netDxf.Vector2(System.Convert.ToDouble(takes[8]), System.Convert.ToDouble(takes[9]));
						solid.FourthVertex = new netDxf.Vector2(System.Convert.ToDouble(takes[8]), System.Convert.ToDouble(takes[9]));
						solid.Layer = layer;
						solid.Transparency.Value = System.Convert.ToInt16(100 - catalog.Style.Samples);
						solid.Color = new netDxf.AciColor(catalog.Style.ColorStart);
						document.Entities.Add(solid);
					}
				}
			}
		}
	}

	private sealed partial class LegendFilter
	{
		public ToolKind Velocity;

		public LegendFilter()
		{
		}

		/// <summary>
		/// Used as the predicate for Enumerable.Single: true only when the entry's Kind equals
		/// Velocity.
		/// </summary>
		public bool Matches(Catalog.LayerEntry entry)
		{
			return entry.Kind == Velocity;
		}
	}

	private sealed partial class GeometryFilter
	{
		public ToolKind Velocity;

		public GeometryFilter()
		{
		}

		/// <summary>
		/// Same test as LegendFilter.Matches, used to pick the geometry layer by Kind.
		/// </summary>
		public bool Matches(Catalog.LayerEntry entry)
		{
			return entry.Kind == Velocity;
		}
	}
}
