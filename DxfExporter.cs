/*
 * Writes region data into a netDxf document through the static Owner, which must be set before
 * either method runs. WriteTextLabels adds a block of text lines for each enabled region.
 * WriteGeometry adds that region's node segments as lines and its members as filled four-corner
 * solids, plus a numbered "X" tag for every region. Layout values such as margins, text height,
 * label spacing and frame colour come from statics on DxfExporter2. Index i of def.Style.Enabled
 * is used as the index into Owner.ModelData.Regions, so Regions needs at least as many entries.
 */
using System;
using System.Linq;

class DxfExporter
{
    public DxfExporter()
    {
    }

    /// <summary>
    /// Writes six text lines for each selected entry in Style.Enabled, each one LabelGap lower
    /// than the last, plus an extra gap between entries. LabelHeight is a static on DxfExporter2
    /// and keeps growing across calls.
    /// </summary>
    public static void WriteTextLabels(netDxf.DxfDocument doc, Catalog def)
    {
        // Single throws unless exactly one catalog label has Kind SliceLine. Its name serves both
        // as the layer name and as the label prefix.
        string colName = Catalog.Labels.Single(q => q.Kind == ToolKind.SliceLine).Name;
        // One text style is shared by every text entity made in this call.
        netDxf.Tables.TextStyle style = new netDxf.Tables.TextStyle("Consolas", "consolas.ttf");
        netDxf.Entities.Text txt = new netDxf.Entities.Text();

        for (int i = 0; i < def.Style.Enabled.Count; i++)
        {
            if (def.Style.Enabled[i])
            {
                // The x position is left of Minimum by the margin plus CharWidth*LabelWidth, and y
                // drops by TextHeight*LabelHeight from YScale+MarginY. The text height is 0.3 of
                // TextHeight.
                txt = new netDxf.Entities.Text(colName + (i + 1) + ": " + Owner.ModelData.Regions[i].Label, new netDxf.Vector2(Owner.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Owner.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.3, style);
                // Each text gets its own Layer object, but all carry the same name as the layer
                // used by WriteGeometry.
                txt.Layer = new netDxf.Tables.Layer(colName);
                txt.Color = DxfExporter2.FrameLayer.Color;
                doc.Entities.Add(txt);
                // Raising LabelHeight moves the next line down by TextHeight*LabelGap. For
                // example, with TextHeight 10 and LabelGap 1.5, LabelHeight going from 0 to 1.5
                // lowers the next y by 15.
                DxfExporter2.LabelHeight += DxfExporter2.LabelGap;

                // MinStress is divided by 1000 for display in millimetres. For example, 2500 is shown as
                // 2.50.
                txt = new netDxf.Entities.Text("Mid X-Length: " + (Owner.ModelData.Regions[i].MinStress / 1000f).ToString("F2") + " (mm)", new netDxf.Vector2(Owner.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Owner.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.3, style);
                txt.Layer = new netDxf.Tables.Layer(colName);
                txt.Color = DxfExporter2.FrameLayer.Color;
                doc.Entities.Add(txt);
                DxfExporter2.LabelHeight += DxfExporter2.LabelGap;

                // This line is a fixed caption with no region value after it.
                txt = new netDxf.Entities.Text("Chrom. Box: ", new netDxf.Vector2(Owner.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Owner.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.3, style);
                txt.Layer = new netDxf.Tables.Layer(colName);
                txt.Color = DxfExporter2.FrameLayer.Color;
                doc.Entities.Add(txt);
                DxfExporter2.LabelHeight += DxfExporter2.LabelGap;

                // The fourth line's text is looked up from ResourceStringCache by numeric id
                // rather than built from region data.
                txt = new netDxf.Entities.Text(ResourceStringCache.GetString(123382103), new netDxf.Vector2(Owner.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Owner.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.3, style);
                txt.Layer = new netDxf.Tables.Layer(colName);
                txt.Color = DxfExporter2.FrameLayer.Color;
                doc.Entities.Add(txt);
                DxfExporter2.LabelHeight += DxfExporter2.LabelGap;

                // FIRST pairs MaxStress with MinDisplacement, and FINAL below pairs
                // MaxDisplacement with Threshold, each shown with two decimals.
                txt = new netDxf.Entities.Text("FIRST (" + Owner.ModelData.Regions[i].MaxStress.ToString("F2") + ", " + Owner.ModelData.Regions[i].MinDisplacement.ToString("F2"), new netDxf.Vector2(Owner.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Owner.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.3, style);
                txt.Layer = new netDxf.Tables.Layer(colName);
                txt.Color = DxfExporter2.FrameLayer.Color;
                doc.Entities.Add(txt);
                DxfExporter2.LabelHeight += DxfExporter2.LabelGap;

                txt = new netDxf.Entities.Text("FINAL (" + Owner.ModelData.Regions[i].MaxDisplacement.ToString("F2") + ", " + Owner.ModelData.Regions[i].Threshold.ToString("F2"), new netDxf.Vector2(Owner.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth * DxfExporter2.LabelWidth, Owner.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight * DxfExporter2.LabelHeight), DxfExporter2.TextHeight * 0.3, style);
                txt.Layer = new netDxf.Tables.Layer(colName);
                txt.Color = DxfExporter2.FrameLayer.Color;
                doc.Entities.Add(txt);
                DxfExporter2.LabelHeight += DxfExporter2.LabelGap;

                // The second increment leaves a blank line, so each enabled entry advances
                // LabelHeight by seven LabelGap steps. For example, with LabelGap 1.5 that is
                // 10.5.
                DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
            }
        }
    }

    /// <summary>
    /// For each selected entry, this writes Nodes' segments as lines and Members' elements as filled
    /// solids. Every entry gets an "X" number label, whether or not it is selected.
    /// </summary>
    public static void WriteGeometry(netDxf.DxfDocument doc, Catalog def)
    {
        string colName = Catalog.Labels.Single(q => q.Kind == ToolKind.SliceLine).Name;
        netDxf.Tables.Layer column = new netDxf.Tables.Layer(colName);
        // Only the layer colour is swapped to white for black. The line entities below still get
        // ColorStart directly.
        if (def.Style.ColorStart == System.Drawing.Color.Black)
            column.Color = new netDxf.AciColor((byte)255, (byte)255, (byte)255);
        else
            column.Color = new netDxf.AciColor(def.Style.ColorStart);
        netDxf.Tables.TextStyle style = new netDxf.Tables.TextStyle("Consolas", "consolas.ttf");

        netDxf.Entities.Line line = new netDxf.Entities.Line();
        for (int i = 0; i < def.Style.Enabled.Count; i++)
        {
            if (def.Style.Enabled[i])
            {
                // Each node gives one line from its Start to its End point.
                for (int j = 0; j < Owner.ModelData.Regions[i].Nodes.Count; j++)
                {
                    System.Drawing.PointF pt = Owner.ModelData.Regions[i].Nodes[j].Start;
                    System.Drawing.PointF pt2 = Owner.ModelData.Regions[i].Nodes[j].End;

                    line = new netDxf.Entities.Line(new netDxf.Vector2(pt.X, pt.Y), new netDxf.Vector2(pt2.X, pt2.Y));
                    line.Layer = column;
                    line.Color = new netDxf.AciColor(def.Style.ColorStart);
                    doc.Entities.Add(line);
                }

                foreach (Element sp in Owner.ModelData.Regions[i].Members)
                {
                    // GetNodes must return at least four nodes for these four corners.
                    netDxf.Vector2 ptA = new netDxf.Vector2(sp.GetNodes()[0].GetPoint().X, sp.GetNodes()[0].GetPoint().Y);
                    netDxf.Vector2 ptB = new netDxf.Vector2(sp.GetNodes()[1].GetPoint().X, sp.GetNodes()[1].GetPoint().Y);
                    netDxf.Vector2 ptC = new netDxf.Vector2(sp.GetNodes()[2].GetPoint().X, sp.GetNodes()[2].GetPoint().Y);
                    netDxf.Vector2 ptD = new netDxf.Vector2(sp.GetNodes()[3].GetPoint().X, sp.GetNodes()[3].GetPoint().Y);

                    netDxf.Entities.Solid solid = new netDxf.Entities.Solid();
                    solid.Layer = column;
                    solid.Color.UseTrueColor = true;
                    solid.Color = new netDxf.AciColor(def.Style.FillColor);
                    // The transparency is 100 minus Samples. For example, Samples 30 gives 70.
                    solid.Transparency.Value = Convert.ToInt16(100 - def.Style.Samples);
                    // A DXF solid joins its corners in the order first, second, fourth, third.
                    // With these assignments the outline runs A, D, C, B.
                    solid.FirstVertex = ptA;
                    solid.SecondVertex = ptD;
                    solid.ThirdVertex = ptB;
                    solid.FourthVertex = ptC;
                    doc.Entities.Add(solid);
                }
            }
            // The tag is written outside the Enabled check, at the region's Position, with a
            // height of 4 times Zoom. For example, Zoom 2 gives 8.
            netDxf.Entities.Text txt = new netDxf.Entities.Text("X" + (i + 1), new netDxf.Vector2(Owner.ModelData.Regions[i].Position.X, Owner.ModelData.Regions[i].Position.Y), 4d * def.Style.Zoom, style);
            txt.Layer = new netDxf.Tables.Layer(colName);
            txt.Color = DxfExporter2.FrameLayer.Color;
            doc.Entities.Add(txt);
        }
    }

    /// <summary>
    /// Must be set before either method runs, since both read Owner.ModelData.
    /// </summary>
    public static MainForm Owner;
}
