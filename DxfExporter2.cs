/*
 * Builds a DXF drawing of the model's chart series and saves it to a file, showing a message box
 * if the save fails. ExportDrawing first points the static model fields of the writer classes at
 * the given form, then finds the drawing bounds in parallel through DrawingContext. From those
 * bounds it sizes a square plot frame with ticks and coordinate labels, a label strip to the right
 * and below, and a title block to the left, all on FrameLayer. It then writes legends in series
 * order and geometry in reverse series order, picks the DXF version and saves. The public static
 * fields are overwritten on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using netDxf;
using netDxf.Header;
using netDxf.Entities;
using netDxf.Tables;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Reflection;

internal sealed partial class DxfExporter2
{
    /// <summary>
    /// These three get fixed values just before the legend pass; ExportDrawing itself never reads
    /// them.
    /// </summary>
    public static float LabelWidth;
    public static float LabelHeight;
    public static float LabelGap;
    /// <summary>
    /// Padding on each side of the data bounds, recomputed on each export so that the padded frame
    /// comes out square.
    /// </summary>
    public static float MarginX;
    public static float MarginY;
    /// <summary>
    /// Layout units derived from the sheet size; the frame and title block place their lines and
    /// text at multiples of these two values.
    /// </summary>
    public static float CharWidth;
    public static float TextHeight;
    /// <summary>
    /// Recreated on each export; every frame, tick, label and title block entity drawn here is put
    /// on it.
    /// </summary>
    public static Layer FrameLayer;

    /// <summary>
    /// Builds and saves the whole drawing. Only the version and save steps are inside the try
    /// block, so an exception raised while building the entities goes to the caller.
    /// </summary>
    public static void ExportDrawing(MainForm myModel, string filename, int version)
    {
        // Carries the model and the running bounds, and is shared between this method and the
        // parallel bounds pass.
        var context = new DrawingContext();
        context.Model = myModel;

        //update references
        DxfLegendExporter.Host = context.Model;
        // These assignments come before both passes, so each writer's static field already holds
        // this model when the writer is called with only the document and sometimes a series.
        ResultsExporter.Owner = context.Model;
        GridExporter2.Owner = context.Model;
        DistortionExporter.Owner = context.Model;
        LimitsExporter.Owner = context.Model;
        DxfExporter3.Chart = context.Model;
        ModelExporter.Owner = context.Model;
        DxfSolidExporter.Host = context.Model;
        LithologyLegendWriter.Project = context.Model;
        DxfExporter.Owner = context.Model;
        UserDataExporter.Owner = context.Model;
        LegendWriter.Context = context.Model;
        DxfSheetWriter.Sheet = context.Model;
        DxfExporter4.CurrentProject = context.Model;
        TensionExporter.Owner = context.Model;
        WaterTableExporter.Owner = context.Model;
        DxfExporter5.Canvas = context.Model;

        //update references on cad-generate
        DxfExporter4.CurrentProject = context.Model;
        DxfSheetWriter.Sheet = context.Model;
        LegendWriter.Context = context.Model;

        //create document, initial entities
        var document = new DxfDocument();
        var line = new netDxf.Entities.Line();
        var text = new Text();
        float tickSpacing;
        // One style used by every label and title block text drawn in this method.
        var textStyle = new TextStyle("Calibri", "Calibri.ttf");

        var readValueA = myModel.ModelData.NodesByLayer;
        var readValueB = myModel.ModelData.EdgesByLayer;
        // Start values that any counted cell replaces. If no cell is counted they stay as they
        // are, and the spans computed below come out negative.
        context.MinX = float.MaxValue;         
        context.MaxX = float.MinValue;         
        context.MinY = float.MaxValue;         
        context.MaxY = float.MinValue;
        context.HasBoundary = false;

        // A single Boundary series anywhere in the list is enough to make the bounds pass count
        // inactive cells too.
        foreach (Catalog series in context.Model.ChartSeries)
        {
            if (series.Style.Mode == ToolKind.Boundary)
            {
                context.HasBoundary = true;
            }
        }

        // Fills MinX, MaxX, MinY and MaxY over Height items in parallel. The frame below depends on
        // those bounds, so this call has to finish first.
        Parallel.For(0, context.Model.ModelData.Height, context.WidenBounds);

        // Writes the four computed bounds onto the model data before any writer is called.
        context.Model.ModelData.Minimum = context.MinX;
        context.Model.ModelData.Maximum = context.MinY;
        context.Model.ModelData.XScale = context.MaxX;
        context.Model.ModelData.YScale = context.MaxY;

        //create layer for DXF exports
        FrameLayer = new Layer("View95X22");
        FrameLayer.Color = new AciColor(255, 255, 255);
        float spanX = context.MaxX - context.MinX;
        float spanY = context.MaxY - context.MinY;
        // Each axis starts with a tenth of its span as padding. The branch below then widens the
        // shorter axis so the framed area becomes a square whose side is 1.2 times the longer
        // span.
        MarginX = spanX / 10f;
        MarginY = spanY / 10f;
        tickSpacing = 0;
        // Equal spans take this branch. Both branches set tickSpacing to a fifth of the longer
        // span, so six tick intervals cover the whole frame side exactly (6 × span/5 = 1.2 ×
        // span).
        if (spanX <= spanY)
        {
            MarginX = (spanY + 2 * MarginY - spanX) / 2f;
            tickSpacing = (context.MaxY - context.MinY) / 5f;
        }
        if (spanX > spanY)
        {
            // Example: spans of 100 by 50 give MarginX 10 and MarginY 5, then MarginY = (100 + 20
            // − 50) / 2 = 35. The frame is 120 by 120 and tickSpacing is 20.
            MarginY = (spanX + 2 * MarginX - spanY) / 2f;
            tickSpacing = (context.MaxX - context.MinX) / 5f;
        }
        // Because the frame is square, this is also the frame's width.
        var sheetHeight = context.MaxY - context.MinY + 2 * MarginY;
        // The ratio 0.7070707 is 21 / 29.7, so CharWidth and TextHeight below come out nearly
        // equal, both about sheetHeight / 21. A 120 frame gives a sheetWidth of about 169.7 and
        // both units about 5.71.
        var sheetWidth = sheetHeight / 0.7070707f;
        CharWidth = sheetWidth / 29.7f;
        TextHeight = sheetHeight / 21f;
        // The sheet width left after the square frame. In CharWidth units this is 29.7 − 21 = 8.7,
        // or about 49.7 for a 120 frame. The title block uses this width, placed to the left of
        // the frame.
        float titleBlockWidth = sheetWidth - (context.MaxX - context.MinX + 2 * MarginX);
        // Bottom edge of the plot frame.
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX, context.MinY - MarginY), new Vector2(context.MaxX + MarginX, context.MinY - MarginY));
        line.Layer = FrameLayer; document.Entities.Add(line);
        // Top edge, carried 1.5 CharWidth past the frame so that it also closes the right-hand
        // label strip.
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX, context.MaxY + MarginY), new Vector2(context.MaxX + MarginX + 1.5 * CharWidth, context.MaxY + MarginY));
        line.Layer = FrameLayer; document.Entities.Add(line);
        // Left edge, extended one TextHeight below the frame to enclose the bottom label strip.
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX, context.MaxY + MarginY), new Vector2(context.MinX - MarginX, context.MinY - MarginY - TextHeight));
        line.Layer = FrameLayer; document.Entities.Add(line);
        // Right edge of the plot area, at the frame's own width.
        line = new netDxf.Entities.Line(new Vector2(context.MaxX + MarginX, context.MaxY + MarginY), new Vector2(context.MaxX + MarginX, context.MinY - MarginY));
        line.Layer = FrameLayer; document.Entities.Add(line);
        // Bottom of the label strips, running under both the bottom strip and the right strip.
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX, context.MinY - MarginY - TextHeight), new Vector2(context.MaxX + MarginX + 1.5 * CharWidth, context.MinY - MarginY - TextHeight));
        line.Layer = FrameLayer; document.Entities.Add(line);

        // Five ticks, 0.4 TextHeight long, at whole multiples of tickSpacing split the bottom edge
        // into six equal intervals. The loop starts at 1 because i = 0 and i = 6 would fall on the
        // frame corners.
        for (int i = 1; i < 6; i++)
        {
            line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX + tickSpacing * i, context.MinY - MarginY), new Vector2(context.MinX - MarginX + tickSpacing * i, context.MinY - MarginY - TextHeight * 0.4));
            line.Layer = FrameLayer; document.Entities.Add(line);
        }

        // Six shorter ticks at the interval midpoints, each labelled with its x coordinate to one
        // decimal in text a quarter TextHeight high, set 0.3 CharWidth to the left and 0.75
        // TextHeight below. Example: MinX 0 with span 100 gives a frame left of −10 and
        // tickSpacing 20, so the labels read 0.0, 20.0, … 100.0, and the outer labels land on the
        // data limits.
        for (int i = 0; i < 6; i++)
        {
            line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX + tickSpacing / 2f + tickSpacing * i, context.MinY - MarginY), new Vector2(context.MinX - MarginX + tickSpacing / 2f + tickSpacing * i, context.MinY - MarginY - TextHeight * 0.2));
            line.Layer = FrameLayer; document.Entities.Add(line);
            text = new Text((context.MinX - MarginX + tickSpacing / 2f + tickSpacing * i).ToString("0.0"), new Vector2(context.MinX - MarginX + tickSpacing / 2f + tickSpacing * i - 0.3 * CharWidth, context.MinY - MarginY - TextHeight * 0.75), TextHeight * 0.25, textStyle);
            text.Layer = FrameLayer; document.Entities.Add(text);
        }

        // Outer right edge of the label strip, 1.5 CharWidth beyond the plot frame.
        line = new netDxf.Entities.Line(new Vector2(context.MaxX + MarginX + 1.5 * CharWidth, context.MaxY + MarginY), new Vector2(context.MaxX + MarginX + 1.5 * CharWidth, context.MinY - MarginY - TextHeight));
        line.Layer = FrameLayer; document.Entities.Add(line);

        for (int i = 1; i < 6; i++)
        {
            line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX + tickSpacing / 2f + tickSpacing * i, context.MinY - MarginY), new Vector2(context.MinX - MarginX + tickSpacing / 2f + tickSpacing * i, context.MinY - MarginY - TextHeight * 0.2));
            line.Layer = FrameLayer; document.Entities.Add(line);
        }

        // Ticks on the right edge, 0.2 CharWidth long, at the same midpoint offsets measured up
        // from the frame bottom, each labelled with its y value. Reusing the x spacing works
        // because the frame is square.
        for (int i = 0; i < 6; i++)
        {
            line = new netDxf.Entities.Line(new Vector2(context.MaxX + MarginX, context.MinY - MarginY + tickSpacing / 2f + tickSpacing * i), new Vector2(context.MaxX + MarginX + 0.2 * CharWidth, context.MinY - MarginY + tickSpacing / 2f + tickSpacing * i));
            line.Layer = FrameLayer; document.Entities.Add(line);
            float labelY = context.MinY - MarginY + tickSpacing / 2f + tickSpacing * i; 
            // Non-negative values get a leading space so their digits line up with those of
            // negative values after the minus sign. Example: MinY 0 with MarginY 35 and
            // tickSpacing 20 gives −25.0 and −5.0, then " 15.0" up to " 75.0".
            if (labelY < 0)
            {
                text = new Text(labelY.ToString("0.0"), new Vector2(context.MaxX + MarginX + 0.25 * CharWidth, context.MinY - MarginY + tickSpacing / 2f + tickSpacing * i), TextHeight * 0.25, textStyle);
            }
            else
            {
                text = new Text(" " + labelY.ToString("0.0"), new Vector2(context.MaxX + MarginX + 0.25 * CharWidth, context.MinY - MarginY + tickSpacing / 2f + tickSpacing * i), TextHeight * 0.25, textStyle);
            }
            text.Layer = FrameLayer; document.Entities.Add(text);
        }
        
        // Title block outline: the left edge spans the frame plus the bottom strip, and the bottom
        // and top edges run back to the frame's left edge, which closes the block.
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX - titleBlockWidth, context.MaxY + MarginY), new Vector2(context.MinX - MarginX - titleBlockWidth, context.MinY - MarginY - TextHeight));
        line.Layer = FrameLayer; document.Entities.Add(line);
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX - titleBlockWidth, context.MinY - MarginY - TextHeight), new Vector2(context.MinX - MarginX, context.MinY - MarginY - TextHeight));
        line.Layer = FrameLayer; document.Entities.Add(line);
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX - titleBlockWidth, context.MaxY + MarginY), new Vector2(context.MinX - MarginX, context.MaxY + MarginY));
        line.Layer = FrameLayer; document.Entities.Add(line);
        // Divider one twelfth of the sheet height below the top, which is 1.75 TextHeight since
        // TextHeight is sheetHeight / 21.
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX - titleBlockWidth, context.MaxY + MarginY - sheetHeight / 12), new Vector2(context.MinX - MarginX, context.MaxY + MarginY - sheetHeight / 12));
        line.Layer = FrameLayer; document.Entities.Add(line);
        // Title block texts are placed by x offsets in CharWidth measured leftward from the
        // frame's left edge, and y offsets in TextHeight measured down from the top. An offset of
        // 8.3 stays just inside the 8.7-wide block.
        text = new Text(@"Research Group", new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 1.25), TextHeight * 0.75, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        text = new Text(@"Grant 000000-00", new Vector2(context.MinX - MarginX - CharWidth * 3.4, context.MaxY + MarginY - TextHeight * 0.75), TextHeight * 0.5, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        text = new Text(@"Mar-17", new Vector2(context.MinX - MarginX - CharWidth * 1.75, context.MaxY + MarginY - TextHeight * 0.8), TextHeight * 0.25, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        text = new Text(Assembly.GetExecutingAssembly().GetName().Version.ToString(), new Vector2(context.MinX - MarginX - CharWidth * 2.8, context.MaxY + MarginY - TextHeight * 1.25), TextHeight * 0.25, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        text = new Text(@"Model: " + context.Model.LastActionStamp, new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 2.4), TextHeight * 0.35, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        // Enumerable.Count walks the whole Nodes sequence unless it is a collection that reports
        // its own count.
        text = new Text(@"No. of Nodes: " + Enumerable.Count(context.Model.ModelData.Nodes), new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 3.2), TextHeight * 0.35, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        // G6 keeps up to six significant digits, so a maximum of 123.4567 prints as 123.457.
        text = new Text(context.MinX.ToString("G6") + @" to " + context.MaxX.ToString("G6"), new Vector2(context.MinX - MarginX - CharWidth * 7.3, context.MaxY + MarginY - TextHeight * 3.8), TextHeight * 0.35, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        text = new Text(context.MinY.ToString("G6") + @" to " + context.MaxY.ToString("G6"), new Vector2(context.MinX - MarginX - CharWidth * 7.3, context.MaxY + MarginY - TextHeight * 4.4), TextHeight * 0.35, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        text = new Text(@"No. of Days: " + context.Model.ModelData.Scale.ToString("0.000"), new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 5.2), TextHeight * 0.35, textStyle);
        text.Layer = FrameLayer; document.Entities.Add(text);
        // Rule under the info lines, running from 8.3 to 1 CharWidth left of the frame.
        line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 5.5), new Vector2(context.MinX - MarginX - CharWidth, context.MaxY + MarginY - TextHeight * 5.5));
        line.Layer = FrameLayer; document.Entities.Add(line);

        // This summary section is added only when the preview box is exactly 480 high. Its rows,
        // 19.7 to 21.55 TextHeight below the top, sit at the foot of the block, which reaches 22
        // TextHeight down: 21 for the sheet height plus one for the strip.
        if (context.Model.PreviewBox.Size.Height == 480)
        {
            line = new netDxf.Entities.Line(new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 19.7), new Vector2(context.MinX - MarginX - CharWidth, context.MaxY + MarginY - TextHeight * 19.7));
            line.Layer = FrameLayer; document.Entities.Add(line);
            text = new Text(@"Periodic Events Summary", new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 20.35), TextHeight * 0.35, textStyle);
            text.Layer = FrameLayer; document.Entities.Add(text);
            text = new Text(context.Model.ModelData.Title, new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 20.95), TextHeight * 0.3, textStyle);
            text.Layer = FrameLayer; document.Entities.Add(text);
            text = new Text(context.Model.ModelData.Subtitle, new Vector2(context.MinX - MarginX - CharWidth * 8.3, context.MaxY + MarginY - TextHeight * 21.55), TextHeight * 0.3, textStyle);
            text.Layer = FrameLayer; document.Entities.Add(text);
        }

        LabelWidth = 8.3f;
        LabelHeight = 6.5f;
        LabelGap = 0.5f;

        // Legend pass in list order: each series is tested against every kind and goes to the
        // writer for its Mode. Region and any kind not listed add no legend. Two series of the
        // same kind call the same writer twice.
        foreach (Catalog series in context.Model.ChartSeries)
        {
            if (series.Style.Mode == ToolKind.Grid)
            {
                // The Grid, Model, Distortion, Limits, Boundary, Lithology, TensionCompression and
                // WaterTable writers get only the document, not the series.
                GridExporter2.WriteLegend(document);
            }
            if (series.Style.Mode == ToolKind.Model)
            {
                ModelExporter.WriteLegend(document);
            }
            if (series.Style.Mode == ToolKind.Distortion)
            {
                DistortionExporter.WriteLegend(document);
            }
            if (series.Style.Mode == ToolKind.Limits)
            {
                LimitsExporter.WriteLegend(document);
            }
            if (series.Style.Mode == ToolKind.Boundary)
            {
                // A Boundary series adds title text here and grid lines in the geometry pass.
                DxfExporter3.AddTitleText(document);
            }
            if (series.Style.Mode == ToolKind.Lithology)
            {
                LithologyLegendWriter.WriteLithologyLegend(document);
            }
            if (series.Style.Mode == ToolKind.SliceLine)
            {
                DxfExporter.WriteTextLabels(document, series);
            }
            if (series.Style.Mode == ToolKind.UserDefinedData)
            {
                UserDataExporter.WriteLegend(document);
            }
            if (series.Style.Mode == ToolKind.ResXDisp)
            {
                // The Res, Peak, AF, Str, EpsMax, ThetaP, PorePressure and material kinds all
                // share this legend writer, which is handed the series.
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.ResYDisp)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.ResXVel)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.ResYVel)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.ResXAcc)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.ResYAcc)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.VectorDis)
            {
                // Each of the three vector kinds has its own writer class, used for both its
                // legend here and its geometry below.
                DxfExporter4.WriteLabels(document, series);
            }
            if (series.Style.Mode == ToolKind.VectorVel)
            {
                DxfSheetWriter.WriteLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.VectorAcc)
            {
                LegendWriter.WriteLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.PeakXAcc)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.PeakXAccTime)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.PeakYAcc)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.PeakYAccTime)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.AFx)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.AFy)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.StrXX)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.StrYY)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.StrXY)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.EpsMax)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.StrVM)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.StrMax)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.StrMin)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.ThetaP)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.TensionCompression)
            {
                TensionExporter.WriteLegend(document);
            }
            if (series.Style.Mode == ToolKind.WaterTable)
            {
                WaterTableExporter.WriteLegend(document);
            }
            if (series.Style.Mode == ToolKind.PorePressure)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.Density)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.Poisson)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.Shear)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.Vs)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
            if (series.Style.Mode == ToolKind.Damping)
            {
                DxfLegendExporter.ExportLegend(document, series);
            }
        }
        
        //create a copy of the series list that can be iterated backward
        var reversedSeries = new List<Catalog>();
        // The copy is needed because List.Reverse works in place; reversing the copy leaves the
        // model's own ChartSeries order untouched.
        foreach (Catalog series in context.Model.ChartSeries)
        {
            reversedSeries.Add(series);
        }

        reversedSeries.Reverse();
        // Geometry pass, last series first, so the entities of later series are added to the
        // document before those of earlier ones.
        foreach (Catalog series in reversedSeries)
        {
            if (series.Style.Mode == ToolKind.Grid)
            {
                GridExporter2.WriteGeometry(document, series);
            }
            if (series.Style.Mode == ToolKind.Distortion)
            {
                DistortionExporter.WriteGeometry(document, series);
            }
            if (series.Style.Mode == ToolKind.Limits)
            {
                LimitsExporter.WriteGeometry(document, series);
            }
            if (series.Style.Mode == ToolKind.Boundary)
            {
                DxfExporter3.AddGridLines(document, series);
            }
            if (series.Style.Mode == ToolKind.Lithology)
            {
                LithologyLegendWriter.WriteLithologyBlocks(document);
            }
            if (series.Style.Mode == ToolKind.SliceLine)
            {
                DxfExporter.WriteGeometry(document, series);
            }
            if (series.Style.Mode == ToolKind.UserDefinedData)
            {
                UserDataExporter.WriteGeometry(document, series);
            }
            if (series.Style.Mode == ToolKind.Model)
            {
                ModelExporter.WriteGeometry(document);
            }
            // Region series add geometry only; they have no branch in the legend pass.
            if (series.Style.Mode == ToolKind.Region)
            {
                DxfSolidExporter.AddSolids(document);
            }
            if (series.Style.Mode == ToolKind.VectorDis)
            {
                DxfExporter4.WriteGeometry(document, series);
            }
            if (series.Style.Mode == ToolKind.VectorVel)
            {
                DxfSheetWriter.WriteGeometry(document, series);
            }
            if (series.Style.Mode == ToolKind.VectorAcc)
            {
                LegendWriter.WriteGridLines(document, series);
            }
            if (series.Style.Mode == ToolKind.TensionCompression)
            {
                TensionExporter.WriteGeometry(document);
            }
            if (series.Style.Mode == ToolKind.WaterTable)
            {
                WaterTableExporter.WriteGeometry(document);
            }
            // PorePressure geometry goes to DxfExporter5, even though its legend came from the
            // shared legend writer. It has no ResultsExporter call below.
            if (series.Style.Mode == ToolKind.PorePressure)
            {
                DxfExporter5.ExportToDxf(document, series);
            }
            // Every Res, Peak, Str and material kind adds its geometry through WriteGeometry, which
            // is told the kind explicitly.
            if (series.Style.Mode == ToolKind.ResXDisp)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.ResXDisp, series);
            }
            if (series.Style.Mode == ToolKind.ResYDisp)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.ResYDisp, series);
            }
            if (series.Style.Mode == ToolKind.ResXVel)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.ResXVel, series);
            }
            if (series.Style.Mode == ToolKind.ResYVel)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.ResYVel, series);
            }
            if (series.Style.Mode == ToolKind.ResXAcc)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.ResXAcc, series);
            }
            if (series.Style.Mode == ToolKind.ResYAcc)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.ResYAcc, series);
            }
            if (series.Style.Mode == ToolKind.PeakXAcc)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.PeakXAcc, series);
            }
            if (series.Style.Mode == ToolKind.PeakXAccTime)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.PeakXAccTime, series);
            }
            if (series.Style.Mode == ToolKind.PeakYAcc)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.PeakYAcc, series);
            }
            if (series.Style.Mode == ToolKind.PeakYAccTime)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.PeakYAccTime, series);
            }
            if (series.Style.Mode == ToolKind.AFx)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.AFx, series);
            }
            if (series.Style.Mode == ToolKind.AFy)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.AFy, series);
            }
            if (series.Style.Mode == ToolKind.StrXX)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.StrXX, series);
            }
            if (series.Style.Mode == ToolKind.StrYY)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.StrYY, series);
            }
            if (series.Style.Mode == ToolKind.StrXY)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.StrXY, series);
            }
            if (series.Style.Mode == ToolKind.EpsMax)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.EpsMax, series);
            }
            if (series.Style.Mode == ToolKind.StrVM)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.StrVM, series);
            }
            if (series.Style.Mode == ToolKind.StrMax)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.StrMax, series);
            }
            if (series.Style.Mode == ToolKind.StrMin)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.StrMin, series);
            }
            if (series.Style.Mode == ToolKind.ThetaP)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.ThetaP, series);
            }
            if (series.Style.Mode == ToolKind.Density)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.Density, series);
            }
            if (series.Style.Mode == ToolKind.Poisson)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.Poisson, series);
            }
            if (series.Style.Mode == ToolKind.Shear)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.Shear, series);
            }
            if (series.Style.Mode == ToolKind.Vs)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.Vs, series);
            }
            if (series.Style.Mode == ToolKind.Damping)
            {
                ResultsExporter.WriteGeometry(document, ToolKind.Damping, series);
            }
        }

        //export here
        try
        {
            document.Viewport.ShowGrid = false;

            // Versions 1 to 6 map to AutoCAD 2018, 2013, 2010, 2007, 2004 and 2000. Any other
            // number keeps the document's default version.
            if (version == 1)
            {
                document.DrawingVariables.AcadVer = DxfVersion.AutoCad2018;
            }
            else if (version == 2)
            {
                document.DrawingVariables.AcadVer = DxfVersion.AutoCad2013;
            }
            else if (version == 3)
            {
                document.DrawingVariables.AcadVer = DxfVersion.AutoCad2010;
            }
            else if (version == 4)
            {
                document.DrawingVariables.AcadVer = DxfVersion.AutoCad2007;
            }
            else if (version == 5)
            {
                document.DrawingVariables.AcadVer = DxfVersion.AutoCad2004;
            }
            else if (version == 6)
            {
                document.DrawingVariables.AcadVer = DxfVersion.AutoCad2000;
            }
            document.Save(filename);
        }
        catch (Exception)
        {
            // Any exception from the version or save steps ends here. The user sees the message
            // and the method returns normally, so the caller cannot tell that the save failed.
            MessageBox.Show("Unable to save CAD file. It may be in use.", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    //a holder class for anonymous delegate compilation
    private sealed partial class DrawingContext
    {
        /// <summary>
        /// Set before the parallel pass and only read during it, so it is used without the lock.
        /// </summary>
        public bool HasBoundary;
        /// <summary>
        /// The four bounds are written by many threads at once, but only inside the lock in
        /// WidenBounds.
        /// </summary>
        public float MinX;
        public MainForm Model;
        public float MaxX;
        public float MinY;
        public float MaxY;

        /// <summary>
        /// Widens the bounds by the row's nodes: every node when the boundary layer is drawn, else
        /// the active ones only.
        /// </summary>
        public void WidenBounds(int row)
        {
            // Parallel.For calls this with each row from 0 to Height − 1, in no fixed order; each
            // call scans that row's EdgesByLayer entries.
            foreach (Cell cell in Model.ModelData.EdgesByLayer[row])
            {
                if (HasBoundary || cell.IsActive)
                {
                    // Each Min or Max is a read followed by a write, so without the lock two
                    // threads could overwrite each other's update and lose an extreme. The lock is
                    // taken once per counted cell.
                    lock (this)
                    {
                        MinX = Math.Min(MinX, cell.X);
                        MaxX = Math.Max(MaxX, cell.X);
                        MinY = Math.Min(MinY, cell.Y);
                        MaxY = Math.Max(MaxY, cell.Y);
                    }
                }
            }
        }
    }
}
