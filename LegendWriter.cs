/*
 * Adds a text legend and arrow-shaped vectors to a netDxf document, on a layer named by the single
 * catalog entry whose kind is VectorAcc. Both methods read shared static state. Context, a
 * MainForm, supplies model extents, edge lists and zone strings, and must be set before either
 * call. DxfExporter2 supplies margins and text metrics, plus a running LabelHeight. WriteLegend
 * stacks text lines downward and increases LabelHeight after each one, which moves any legend text
 * written after it. WriteGridLines draws a line and a triangular Solid for each active cell, with
 * coordinates parsed from a '|'-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;

internal sealed partial class LegendWriter
{
    public static MainForm Context;
    public LegendWriter()
    {
    }
    public static void WriteLegend(netDxf.DxfDocument document, Catalog catalog)
    {
        LegendWriter.LegendState state = new LegendWriter.LegendState();
        netDxf.Tables.TextStyle textStyle = new netDxf.Tables.TextStyle(ResourceStringCache.GetString(123381948), ResourceStringCache.GetString(123382087));
        state.VectorKind = ToolKind.VectorAcc;
        // Enumerable.Single throws unless exactly one Labels entry has kind VectorAcc. The
        // LegendState instance carries that kind into Matches.
        Catalog.LayerEntry entry = System.Linq.Enumerable.Single<Catalog.LayerEntry>(Catalog.Labels, new System.Func<Catalog.LayerEntry, bool>(state.Matches));
        string layerName = entry.Name;
        netDxf.Tables.Layer layer = new netDxf.Tables.Layer(layerName);
        // X sits left of Minimum by MarginX plus CharWidth*LabelWidth. Y is YScale + MarginY -
        // TextHeight*LabelHeight, so each rise in LabelHeight moves the next line down. With
        // YScale 100, MarginY 10, TextHeight 5 and LabelHeight 2, Y is 100; after a gap of 1 it is
        // 95. Glyph height is 0.28 of TextHeight.
        netDxf.Entities.Text text = new netDxf.Entities.Text(layerName, new netDxf.Vector2((double)(Context.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(Context.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer;
        // The layer name line uses ColorStart and the description uses the frame layer's color.
        // The min, max and zoom lines keep the default color.
        text.Color = new netDxf.AciColor(catalog.Style.ColorStart);
        document.Entities.Add(text);
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
        text = new netDxf.Entities.Text(entry.Description, new netDxf.Vector2((double)(Context.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(Context.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer;
        text.Color = DxfExporter2.FrameLayer.Color;
        document.Entities.Add(text);
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
        // Min and max are formatted with the same resource format string as the zoom value.
        text = new netDxf.Entities.Text(ResourceStringCache.GetString(123382163) + catalog.Style.MinY.ToString(ResourceStringCache.GetString(123382140)), new netDxf.Vector2((double)(Context.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(Context.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer;
        document.Entities.Add(text);
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
        text = new netDxf.Entities.Text(ResourceStringCache.GetString(123382182) + catalog.Style.MaxY.ToString(ResourceStringCache.GetString(123382140)), new netDxf.Vector2((double)(Context.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(Context.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), DxfExporter2.TextHeight * 0.28, textStyle);
        text.Layer = layer;
        document.Entities.Add(text);
        // The extra half gap separates the range block from what follows. For example, LabelHeight
        // 4 with gap 1 becomes 5.5.
        DxfExporter2.LabelHeight = DxfExporter2.LabelHeight + DxfExporter2.LabelGap + DxfExporter2.LabelGap / 2f;
        // The zoom line is written only when Zoom is not exactly 1.
        if (catalog.Style.Zoom != 1d)
        {
            text = new netDxf.Entities.Text(ResourceStringCache.GetString(123385417) + catalog.Style.Zoom.ToString(ResourceStringCache.GetString(123382140)), new netDxf.Vector2((double)(Context.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth), (double)(Context.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight)), DxfExporter2.TextHeight * 0.28, textStyle);
            text.Layer = layer;
            document.Entities.Add(text);
            DxfExporter2.LabelHeight = DxfExporter2.LabelHeight + DxfExporter2.LabelGap + DxfExporter2.LabelGap / 2f;
        }
    }
    public static void WriteGridLines(netDxf.DxfDocument document, Catalog catalog)
    {
        string[] parts;
        netDxf.Entities.Solid arrowHead;
        int row;
        netDxf.Entities.Line line;
        int column;
        LegendWriter.GridState state = new LegendWriter.GridState();
        state.VectorKind = ToolKind.VectorAcc;
        netDxf.Tables.Layer layer = new netDxf.Tables.Layer(System.Linq.Enumerable.Single<Catalog.LayerEntry>(Catalog.Labels, new System.Func<Catalog.LayerEntry, bool>(state.Matches)).Name);
        line = new netDxf.Entities.Line();
        // EdgesByLayer and ZoneTable are indexed by the same row and column. Rows run up to
        // Height, and columns up to the size of that row's list.
        List<Cell>[] cells = Context.ModelData.EdgesByLayer;
        for (row = 0; row < Context.ModelData.Height; row++)
        {
            for (column = 0; column < System.Linq.Enumerable.Count<Cell>(Context.ModelData.EdgesByLayer[row]); column++)
            {
                if (cells[row][column].IsActive)
                {
                    // The zone string must hold at least ten '|'-separated numbers. The shaft runs
                    // from fields 0-1 to 4-5, and the head uses 2-3, 6-7 and 8-9.
                    parts = Context.ZoneTable[row][column].Split(new char[] { '|' });
                    // Nothing is drawn when the point in fields 0-1 equals the one in 2-3. Fields
                    // are compared as text, so "1" and "1.0" count as different.
                    if (parts[0] != parts[2] || parts[1] != parts[3])
                    {
                        line = new netDxf.Entities.Line(new netDxf.Vector2(System.Convert.ToDouble(parts[0]), System.Convert.ToDouble(parts[1])), new netDxf.Vector2(System.Convert.ToDouble(parts[4]), System.Convert.ToDouble(parts[5])));
                        line.Layer = layer;
                        line.Color = new netDxf.AciColor(catalog.Style.ColorStart);
                        // Transparency is 100 minus Samples, so Samples 30 gives 70.
                        line.Transparency.Value = System.Convert.ToInt16(100 - catalog.Style.Samples);
                        document.Entities.Add(line);
                        arrowHead = new netDxf.Entities.Solid();
                        arrowHead.FirstVertex = new netDxf.Vector2(System.Convert.ToDouble(parts[2]), System.Convert.ToDouble(parts[3]));
                        arrowHead.SecondVertex = new netDxf.Vector2(System.Convert.ToDouble(parts[6]), System.Convert.ToDouble(parts[7]));
                        arrowHead.ThirdVertex = new netDxf.Vector2(System.Convert.ToDouble(parts[8]), System.Convert.ToDouble(parts[9]));
                        // The fourth vertex repeats the third, so the Solid draws as a triangle.
                        arrowHead.FourthVertex = new netDxf.Vector2(System.Convert.ToDouble(parts[8]), System.Convert.ToDouble(parts[9]));
                        arrowHead.Layer = layer;
                        arrowHead.Transparency.Value = System.Convert.ToInt16(100 - catalog.Style.Samples);
                        arrowHead.Color = new netDxf.AciColor(catalog.Style.ColorStart);
                        document.Entities.Add(arrowHead);
                    }
                }
            }
        }
    }
    private sealed partial class LegendState
    {
        public ToolKind VectorKind;
        public LegendState()
        {
        }
        /// <summary>
        /// True when the entry's kind equals VectorKind, which WriteLegend sets before using this
        /// as the Single predicate.
        /// </summary>
        public bool Matches(Catalog.LayerEntry entry)
        {
            return entry.Kind == VectorKind;
        }
    }
    private sealed partial class GridState
    {
        public ToolKind VectorKind;
        public GridState()
        {
        }
        /// <summary>
        /// Same test as LegendState.Matches, used by WriteGridLines to pick its layer.
        /// </summary>
        public bool Matches(Catalog.LayerEntry entry)
        {
            return entry.Kind == VectorKind;
        }
    }
}
