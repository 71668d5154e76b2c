internal sealed partial class DxfLegendExporter {
	public static MainForm Host;
	public DxfLegendExporter() {
	}
	/// <summary>
	/// Writes the legend as a column of text entries and colour ticks or boxes. It starts at
	/// Host.ModelData.Minimum/YScale, shifted by the margins. offset is a vertical cursor in units of textHeight
	/// and grows downward.
	/// </summary>
	public static void ExportLegend(netDxf.DxfDocument document, Catalog catalog) {
		float offset;
		float textHeight;
		int i;
		float charWidth;
		float marginX;
		float marginY;
		float left;
		float top;
		float gap;
		// Holds the catalog for Matches, the predicate that picks this series' label entry.
		DxfLegendExporter.LegendContext context = new DxfLegendExporter.LegendContext();
		context.Source = catalog;
		netDxf.Tables.Layer layer;
		netDxf.Entities.Text text;
		netDxf.Entities.Line border;
		float[] values;
		netDxf.Entities.Solid solid;
		Catalog.LayerEntry entry;
		// Single throws unless exactly one entry in Catalog.Labels has a Kind equal to the series'
		// Style.Mode.
		entry = System.Linq.Enumerable.Single<Catalog.LayerEntry>((System.Collections.Generic.IEnumerable<Catalog.LayerEntry>)Catalog.Labels, new System.Func<Catalog.LayerEntry, bool>(context.Matches));
		string layerName, subtitle;
		layerName = entry.Name;
		subtitle = entry.Description;
		layer = new netDxf.Tables.Layer(layerName);
		layer.Color = new netDxf.AciColor((byte)255, (byte)255, (byte)255);
		netDxf.Tables.TextStyle style;
		style = new netDxf.Tables.TextStyle(ResourceStringCache.GetString(123381948), ResourceStringCache.GetString(123382087));
		// Layout values are read from DxfExporter2 statics. offset starts at
		// DxfExporter2.LabelHeight, which the end of this method advances, so consecutive legends
		// stack downward.
		left = Host.ModelData.Minimum;
		top = Host.ModelData.YScale;
		charWidth = DxfExporter2.CharWidth;
		textHeight = DxfExporter2.TextHeight;
		marginX = DxfExporter2.MarginX;
		marginY = DxfExporter2.MarginY;
		float labelWidth;
		labelWidth = DxfExporter2.LabelWidth;
		offset = DxfExporter2.LabelHeight;
		gap = DxfExporter2.LabelGap;
		netDxf.Entities.Text titleText;
		// Each header line sits charWidth·labelWidth left of the left margin, with text height
		// textHeight·0.3. Example: LabelHeight 2 and gap 1 put the title at offset 2, the subtitle
		// at 3 and the next heading at 4, and the rows then start from 4.5.
		titleText = new netDxf.Entities.Text(layerName, new netDxf.Vector2(Host.ModelData.Minimum - marginX - charWidth * labelWidth, Host.ModelData.YScale + marginY - textHeight * offset), textHeight * 0.3, style);
		((netDxf.Entities.EntityObject)titleText).Layer = layer;
		document.Entities.Add((netDxf.Entities.EntityObject)titleText);
		offset += gap;
		netDxf.Entities.Text subtitleText;
		subtitleText = new netDxf.Entities.Text(subtitle, new netDxf.Vector2(Host.ModelData.Minimum - marginX - charWidth * labelWidth, Host.ModelData.YScale + marginY - textHeight * offset), textHeight * 0.3, style);
		((netDxf.Entities.EntityObject)subtitleText).Layer = layer;
		document.Entities.Add((netDxf.Entities.EntityObject)subtitleText);
		offset += gap;
		// A third header line from a cached string. The same string heads the closing block after
		// the rows.
		text = new netDxf.Entities.Text(ResourceStringCache.GetString(123382103), new netDxf.Vector2(left - marginX - charWidth * labelWidth, top + marginY - textHeight * offset), textHeight * 0.3, style);
		((netDxf.Entities.EntityObject)text).Layer = layer;
		document.Entities.Add((netDxf.Entities.EntityObject)text);
		offset += gap / 2f;
		int count, k;
		// count samples are spread evenly from MinX to MinY, both ends included: MinX 0, MinY 10
		// and count 5 give 0, 2.5, 5, 7.5, 10. A count of 0 yields no rows.
		count = context.Source.Style.Precision;
		values = new float[count];
		for (k = 0; k < count; k++) {
				values[k] = context.Source.Style.MinX + k * (context.Source.Style.MinY - context.Source.Style.MinX) / (count - 1);
			}
		for (i = 0; i < count; i++) {
			// In Line style each row is a horizontal tick from 7.4 to 7.9 character widths left of
			// the margin. Rows sit 0.5 textHeight apart, starting half a gap below offset. Values
			// exactly equal to MinX or MinY are drawn as two segments with a break between 7.6 and
			// 7.7.
			if (context.Source.Style.FillStyle == SeriesStyle.FillKind.Line) {
				if (values[i] == context.Source.Style.MinY || values[i] == context.Source.Style.MinX ) {
						netDxf.Entities.Line endTickA;
						endTickA = new netDxf.Entities.Line(new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + gap / 2f + i * 0.5)), new netDxf.Vector2(left - marginX - charWidth * 7.6, top + marginY - textHeight * (offset + gap / 2f + i * 0.5)));
						((netDxf.Entities.EntityObject)endTickA).Layer = layer;
						((netDxf.Entities.EntityObject)endTickA).Color.FromColor(ColorMapper.GetColor(values[i], context.Source.Style.MinX, context.Source.Style.MinY));
						document.Entities.Add((netDxf.Entities.EntityObject)endTickA);
						netDxf.Entities.Line endTickB;
						endTickB = new netDxf.Entities.Line(new netDxf.Vector2(left - marginX - charWidth * 7.7, top + marginY - textHeight * (offset + gap / 2f + i * 0.5)), new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + gap / 2f + i * 0.5)));
						((netDxf.Entities.EntityObject)endTickB).Layer = layer;
						((netDxf.Entities.EntityObject)endTickB).Color.FromColor(ColorMapper.GetColor(values[i], context.Source.Style.MinX, context.Source.Style.MinY));
						document.Entities.Add((netDxf.Entities.EntityObject)endTickB);
					} else {
						netDxf.Entities.Line tick;
						tick = new netDxf.Entities.Line(new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + gap / 2f + i * 0.5)), new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + gap / 2f + i * 0.5)));
						((netDxf.Entities.EntityObject)tick).Layer = layer;
						((netDxf.Entities.EntityObject)tick).Color.FromColor(ColorMapper.GetColor(values[i], context.Source.Style.MinX, context.Source.Style.MinY));
						document.Entities.Add((netDxf.Entities.EntityObject)tick);
					}
			}
			// In Solid style each row is a filled quad between the same x positions, spanning gap
			// downward from offset + i·0.5. Four lines on the legend layer outline it, and only
			// the quad gets the mapped colour.
			if (context.Source.Style.FillStyle == SeriesStyle.FillKind.Solid) {
					solid = new netDxf.Entities.Solid();
					((netDxf.Entities.EntityObject)solid).Color.UseTrueColor = true;
					((netDxf.Entities.EntityObject)solid).Color = new netDxf.AciColor(ColorMapper.GetColor(values[i], context.Source.Style.MinX, context.Source.Style.MinY));
					solid.FirstVertex = new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + i * 0.5));
					solid.SecondVertex = new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + i * 0.5));
					solid.ThirdVertex = new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + gap + i * 0.5));
					solid.FourthVertex = new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + gap + i * 0.5));
					((netDxf.Entities.EntityObject)solid).Layer = layer;
					document.Entities.Add((netDxf.Entities.EntityObject)solid);
					border = new netDxf.Entities.Line(new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + i * 0.5)), 
					new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + i * 0.5)));
					((netDxf.Entities.EntityObject)border).Layer = layer;
					document.Entities.Add((netDxf.Entities.EntityObject)border);
					border = new netDxf.Entities.Line(new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + gap + i * 0.5)), 
					new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + gap + i * 0.5)));
					((netDxf.Entities.EntityObject)border).Layer = layer;
					document.Entities.Add((netDxf.Entities.EntityObject)border);
					border = new netDxf.Entities.Line(new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + i * 0.5)), 
					new netDxf.Vector2(left - marginX - charWidth * 7.9, top + marginY - textHeight * (offset + gap + i * 0.5)));
					((netDxf.Entities.EntityObject)border).Layer = layer;
					document.Entities.Add((netDxf.Entities.EntityObject)border);
					border = new netDxf.Entities.Line(new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + i * 0.5)), 
					new netDxf.Vector2(left - marginX - charWidth * 7.4, top + marginY - textHeight * (offset + gap + i * 0.5)));
					((netDxf.Entities.EntityObject)border).Layer = layer;
					document.Entities.Add((netDxf.Entities.EntityObject)border);
				}
				// Every row's value label is written whatever the fill style. It sits at 7.0
				// character widths, just right of the swatch, formatted with a cached format
				// string at 0.28 of textHeight.
				text = new netDxf.Entities.Text((values[i] / 1).ToString(ResourceStringCache.GetString(123382140)), new netDxf.Vector2(left - marginX - charWidth * 7.0, top + marginY - textHeight * (offset + gap - 0.1 + i * 0.5)), 
				textHeight * 0.28, style);
				((netDxf.Entities.EntityObject)text).Layer = layer;
				document.Entities.Add((netDxf.Entities.EntityObject)text);
			}
		// The cursor moves past the rows by gap·(count + 1): count 5 and gap 1 add 6.
		offset += gap * (count + 1);
		text = new netDxf.Entities.Text(ResourceStringCache.GetString(123382103), new netDxf.Vector2((double)(left - marginX - charWidth * labelWidth), 
		(double)(top + marginY - textHeight * offset)), 
		textHeight * 0.3, style);
		((netDxf.Entities.EntityObject)text).Layer = layer;
		document.Entities.Add((netDxf.Entities.EntityObject)text);
		offset += gap;
		// The closing description is aligned with the swatches' left edge at 7.9 character widths
		// rather than with labelWidth.
		text = new netDxf.Entities.Text(entry.Description, new netDxf.Vector2(left - marginX - charWidth * 7.9, (double)(Host.ModelData.YScale + marginY - textHeight * offset)), textHeight * 0.3, style);
		((netDxf.Entities.EntityObject)text).Layer = layer;
		document.Entities.Add((netDxf.Entities.EntityObject)text);
		offset += gap;
		// Stores the cursor plus half a gap back into DxfExporter2.LabelHeight, so the next legend
		// written starts below this one.
		DxfExporter2.LabelHeight = offset + DxfExporter2.LabelGap / 2f;
	}
	private sealed partial class LegendContext {
		/// <summary>
		/// Catalog whose Style.Mode Matches compares against; it must be set before Matches is
		/// used.
		/// </summary>
		public Catalog Source;
		public LegendContext() {
		}
		/// <summary>
		/// The entry of the layer kind the exported series is drawn as.
		/// </summary>
		public bool Matches(Catalog.LayerEntry entry) {
			return entry.Kind == Source.Style.Mode;
		}
	}
}
