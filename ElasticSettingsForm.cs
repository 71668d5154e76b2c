/*
 * Shows a chart series on a ZedGraph pane, draws a region overlay on a 2D GL canvas, builds cell
 * corner quads, writes labels and lines into a netDxf document, and runs a dialog that edits
 * subdivision counts of mesh cells. Each helper class reads the model through its own static
 * MainForm field, which must be assigned before any of its methods run. OverlayRenderer3 keeps its
 * settings in static fields: LoadSettings fills them and subscribes RenderOverlay, and the canvas
 * then calls RenderOverlay on every render. ElasticSettingsForm writes the chosen kind, counts and
 * spacings into the model's Cells, then invalidates the canvas and closes.
 */
using GLView;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using ZedGraph;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System;
using System.Linq;
using static Catalog;
using DxfLine = netDxf.Entities.Line;
using SysColor = System.Drawing.Color;

internal sealed class Y2AxisController
{
    /// <summary>
    /// Must be set before ShowY2Axis is called; it is dereferenced without a check.
    /// </summary>
    public static MainForm Chart;

    /// <summary>
    /// Styling comes first and the saved pane state is restored on top of it. AxisChange recomputes
    /// the axis scales for the added series before Invalidate repaints.
    /// </summary>
    public static void ShowY2Axis(Catalog series)
    {
        Chart.ChartControl.Visible = true;
        Chart.ActivePane = series.PaneState;
        ChartStyler.ApplyChartStyle(Chart.ChartControl, 0, false);
        Chart.ChartControl.GraphPane.Y2Axis.IsVisible = series.PaneState.Y2AxisTitleVisible;
        GraphPaneState.Restore(series.PaneState, Chart.ChartControl);
        new PlotOptions2(series.PaneState.Template, 0, 0, SeriesStyle.FillKind.Solid, 1, null, false, 10);
        Chart.ChartSeries.Add((series));
        Chart.ChartControl.AxisChange();
        Chart.ChartControl.Invalidate();
    }
}

internal sealed class OverlayRenderer3
{
    /// <summary>
    /// Shared by every method of this class and must be assigned before LoadSettings runs.
    /// </summary>
    public static MainForm Chart;
    public static SysColor LineColor;
    public static SysColor FillColor;
    public static int FillAlpha;
    public static bool IsOverlayEnabled;
    public static bool UseDashedLines;
    public static bool ShowLabels;
    public static float LabelFontSize;
    public static List<bool> VisibleFlags;

    /// <summary>
    /// Copies the series style into the static fields that RenderOverlay reads on each frame.
    /// FillAlpha comes from Samples and LabelFontSize from Zoom.
    /// </summary>
    public static void LoadSettings(Catalog series)
    {
        LineColor = series.Style.ColorStart;
        FillColor = series.Style.FillColor;
        FillAlpha = series.Style.Samples;
        IsOverlayEnabled = series.IsDraw;
        UseDashedLines = series.Style.IsLogarithmic;
        ShowLabels = series.Style.ShowZero;
        LabelFontSize = series.Style.Zoom;
        VisibleFlags = series.Style.Enabled;
        // With three regions and a stored list of two flags, the list is replaced by [true, true,
        // true]. Only the static field changes; series.Style.Enabled keeps its old list.
        if (VisibleFlags.Count != Chart.ModelData.Regions.Count)
        {
            VisibleFlags = new List<bool>();
            foreach (AnalysisResult dl in Chart.ModelData.Regions)
            {
                VisibleFlags.Add(true);
            }
        }
        if (IsOverlayEnabled)
            Chart.ChartSeries.Add((series));
        // The handler is attached on every call whether or not the overlay is enabled;
        // RenderOverlay checks IsOverlayEnabled itself. Any earlier one is removed first.
        Chart.Canvas.Render -= new GLCanvas2D.RenderHandler(RenderOverlay);
        Chart.Canvas.Render += new GLCanvas2D.RenderHandler(RenderOverlay);
    }

    public static void EnableOverlay()
    {
        IsOverlayEnabled = true;
        // Any earlier subscription is removed first, so the overlay is drawn once per frame.
        Chart.Canvas.Render -= new GLCanvas2D.RenderHandler(RenderOverlay);
        Chart.Canvas.Render += new GLCanvas2D.RenderHandler(RenderOverlay);
    }


    public static void DisableOverlay()
    {
        IsOverlayEnabled = false;
        // Removing a new delegate works because delegates to the same static method compare equal;
        // the one subscription left by LoadSettings or EnableOverlay is removed.
        Chart.Canvas.Render -= new GLCanvas2D.RenderHandler(RenderOverlay);
    }

    /// <summary>
    /// Draws nothing unless the overlay is enabled and a tab after the first is selected. Elements
    /// are filled first, so the region outlines and labels drawn afterwards appear on top of them.
    /// </summary>
    public static void RenderOverlay(object sender, Canvas2DRenderEventArgs e)
    {
        #region Skinbilde

        if (IsOverlayEnabled && Chart.TabControl.SelectedIndex > 0)
        {
            // VisibleFlags is indexed by region position, so it needs at least one entry per
            // region; LoadSettings guarantees this only for the region count at the time it ran.
            for (int iy = 0; iy < Chart.ModelData.Regions.Count; iy++)
            {
                if (VisibleFlags[iy])
                    foreach (Element pt in Chart.ModelData.Regions[iy].Members)
                    {
                        // Each element is drawn as a quad from its first four nodes, so every
                        // element needs at least four.
                        var temp_point = new PointF[]
                        {
                            pt.GetNodes()[0].GetPoint(),
                            pt.GetNodes()[1].GetPoint(),
                            pt.GetNodes()[2].GetPoint(),
                            pt.GetNodes()[3].GetPoint()
                        };
                        // FillAlpha becomes the alpha channel, and Color.FromArgb throws unless it
                        // lies in 0 to 255.
                        e.Graphics.FillPolygon(temp_point,
                            Color.FromArgb(FillAlpha, FillColor));
                    }
            }
            int f;
            {
                f = 0;
                foreach (var j in Chart.ModelData.Regions)
                {
                    // The post-increment keeps f equal to the current region's position while its
                    // flag is read.
                    if (VisibleFlags[f++])
                    {
                        foreach (Line jb in j.Nodes)
                            e.Graphics.DrawLine(jb.Start, jb.End, 2, LineColor, UseDashedLines);

                        if (ShowLabels)
                        {
                            // Labels are numbered from one, so the third region is shown as "Slab:
                            // 3".
                            var en = Chart.ModelData.Regions.IndexOf(j);
                            // The text height is 1.5 times the scaled height of LabelFontSize.
                            e.Graphics.DrawVectorText(j.Position, ScaleHelper.GetScaledSize(LabelFontSize).Height*1.5f,
                                "Slab: " + (en + 1), Color.Black);
                        }
                    }
                }
            }

            #endregion
        }
    }
}

internal sealed class GridCellGeometry
{
    public static MainForm Chart;

    /// <summary>
    /// Corners run around the cell: (row, column), (row, column + 1), (row + 1, column + 1), (row +
    /// 1, column). That order lets the array be drawn directly as a polygon.
    /// </summary>
    public static PointF[] GetDeformedCellCorners(int row, int column)
    {

        var a = new PointF();
        var b = new PointF();
        var c = new PointF();
        var d = new PointF();

        // Any exception is swallowed. Corners assigned before the failing index keep their values
        // and the rest stay at (0, 0); at the last column, for example, a is set while b, c and d
        // are zero.
        try
        {
            a = new PointF(Chart.ModelData.EdgesByLayer[row][column].DeformedX, Chart.ModelData.EdgesByLayer[row][column].DeformedY);
            b = new PointF(Chart.ModelData.EdgesByLayer[row][column + 1].DeformedX, Chart.ModelData.EdgesByLayer[row][column + 1].DeformedY);
            c = new PointF(Chart.ModelData.EdgesByLayer[row + 1][column + 1].DeformedX, Chart.ModelData.EdgesByLayer[row + 1][column + 1].DeformedY);
            d = new PointF(Chart.ModelData.EdgesByLayer[row + 1][column].DeformedX, Chart.ModelData.EdgesByLayer[row + 1][column].DeformedY);
        }
        catch (Exception)
        {
        }

        return new[] {a, b, c, d};
    }

    /// <summary>
    /// Unlike the deformed variant, an index at the last row or column throws here, since row + 1
    /// and column + 1 must both be valid.
    /// </summary>
    public static PointF[] GetUndeformedCellCorners(int row, int column)
    {

        // Markers supply the undeformed positions, in the same corner order as the deformed
        // variant.
        var a = new PointF(Chart.ModelData.Markers[row][column].X, Chart.ModelData.Markers[row][column].Y);
        var b = new PointF(Chart.ModelData.Markers[row][column + 1].X, Chart.ModelData.Markers[row][column + 1].Y);
        var c = new PointF(Chart.ModelData.Markers[row + 1][column + 1].X, Chart.ModelData.Markers[row + 1][column + 1].Y);
        var d = new PointF(Chart.ModelData.Markers[row + 1][column].X, Chart.ModelData.Markers[row + 1][column].Y);

        return new[] {a, b, c, d};
    }
}

internal sealed class DxfExporter3

{
    public static MainForm Chart;

    /// <summary>
    /// The text names the one label whose Kind is Boundary, and its layer is named after that same
    /// label.
    /// </summary>
    public static void AddTitleText(DxfDocument document)
    {
        // Single throws if no label, or more than one, has Kind Boundary.
        var a = Labels.Single(x => x.Kind == ToolKind.Boundary).Name;
        var b = new TextStyle("Arial", "Arial");
        // The text sits left of Minimum by the margin plus CharWidth times LabelWidth. Its height
        // below YScale plus MarginY grows with TextHeight times LabelHeight.
        var c = new Text(a, new Vector2(Chart.ModelData.Minimum - DxfExporter2.MarginX - DxfExporter2.CharWidth*DxfExporter2.LabelWidth, Chart.ModelData.YScale + DxfExporter2.MarginY - DxfExporter2.TextHeight*DxfExporter2.LabelHeight),
            DxfExporter2.TextHeight*0.3, b);
        c.Layer = new Layer(a);
        c.Color = DxfExporter2.FrameLayer.Color;
        document.Entities.Add(c);
        // Each call moves the next label down. If LabelHeight goes from 0 to 1.5, the next text
        // lands 1.5 times TextHeight lower.
        DxfExporter2.LabelHeight += DxfExporter2.LabelGap;
    }

    /// <summary>
    /// Writes every annotation line onto one layer named after the Boundary label.
    /// </summary>
    public static void AddGridLines(DxfDocument document, Catalog series)
    {
        DxfLine l;
        var o = new Layer(Labels.Single(x => x.Kind == ToolKind.Boundary).Name);
        // A black ColorStart gives the layer white (255, 255, 255), but each line's own colour
        // still comes from ColorStart.
        if (series.Style.ColorStart == SysColor.Black)
            o.Color = new AciColor(255, 255, 255);
        else
            o.Color = new AciColor(series.Style.ColorStart);
        l = new DxfLine();
        foreach (Line t in Chart.ModelData.Annotations)
        {
            l = new DxfLine(new Vector2(t.Start.X, t.Start.Y), new Vector2(t.End.X, t.End.Y));
            l.Layer = o;
            l.Color = new AciColor(series.Style.ColorStart);
            // Transparency is 100 minus Samples, so Samples 80 gives a transparency of 20.
            l.Transparency.Value = Convert.ToInt16(100 - series.Style.Samples);
            document.Entities.Add(l);
        }
    }
}

public sealed class ElasticSettingsForm : Form
{
    public MainForm Chart;

    private System.ComponentModel.IContainer components;
    internal GroupBox ElasticGroup;
    private NumericUpDown numY;
    private NumericUpDown numX;
    private CheckBox chkNull;
    private Button btnOk;
    private Button btnCancel;
    private CheckBox chkX;
    private CheckBox chkY;

    /// <summary>
    /// Holds the nodes the dialog edits. The constructor replaces it with the caller's list.
    /// </summary>
    List<MeshNode> selectedNodes = new List<MeshNode>();

    public ElasticSettingsForm(MainForm mainForm, List<MeshNode> nodes)
    {
        InitializeComponent();
        Chart = mainForm;
        selectedNodes = nodes;
    }

    /// <summary>
    /// Only the first selected node fills the controls. A cell that is neither Null nor Elastic
    /// leaves chkNull at its designer value.
    /// </summary>
    void ElasticSettingsForm_Load(object sender, EventArgs e)
    {
        if ((selectedNodes != null) && selectedNodes.Count > 0)
        {
            int y = selectedNodes[0].GetIndex();
            int r = selectedNodes[0].GetGroup();
            // A node whose index or group is the sentinel 1000000 has no cell, so nothing is read
            // for it.
            if ((y != 1000000) && (r != 1000000))
            {
                // The NumericUpDown Value setter throws if the stored count is outside 1 to
                // 1000000.
                numX.Value = Convert.ToDecimal(Chart.ModelData.Cells[y][r].col);
                numY.Value = Convert.ToDecimal(Chart.ModelData.Cells[y][r].rol);

                if (Chart.ModelData.Cells[y][r].Variable == VariableKind.Null)
                    chkNull.Checked = true;

                if (Chart.ModelData.Cells[y][r].Variable == VariableKind.Elastic)
                    chkNull.Checked = false;
            }
        }
    }


    /// <summary>
    /// Selecting the text on entry lets a typed number replace the current value.
    /// </summary>
    void numX_Enter(object sender, EventArgs e)
    {
        numX.Select(0, 100);
    }

    void numY_Enter(object sender, EventArgs e)
    {
        numY.Select(0, 100);
    }


    /// <summary>
    /// While Null is checked the count controls are disabled. Their check states are kept.
    /// </summary>
    void chkNull_CheckedChanged(object sender, EventArgs e)
    {
        ElasticGroup.Enabled = !chkNull.Checked;
    }

    /// <summary>
    /// The kind and counts are applied to every selected node. The spacing updates below run
    /// whether or not chkNull is checked.
    /// </summary>
    void btnOk_Click(object sender, EventArgs e)
    {
        foreach (MeshNode jo in selectedNodes)
        {
            int y = jo.GetIndex();
            int r = jo.GetGroup();

            if (chkNull.Checked)
            {
                Chart.ModelData.Cells[y][r].Variable = VariableKind.Null;
            }
            else
            {
                Chart.ModelData.Cells[y][r].Variable = VariableKind.Elastic;
            }

            // The node needs valid entries at y + 1 and r + 1 in Markers, because the cell's width
            // and height are read from there.
            decimal x1 = Convert.ToDecimal(Chart.ModelData.Markers[y][r].X);
            decimal y1 = Convert.ToDecimal(Chart.ModelData.Markers[y][r].Y);
            decimal y3 = Convert.ToDecimal(Chart.ModelData.Markers[y][r + 1].Y);
            decimal x2 = Convert.ToDecimal(Chart.ModelData.Markers[y + 1][r].X);
            // Every cell with the same second index r, for rows 0 to RightMargin - 1, gets the Y
            // count and spacing. With y1 = 0, y3 = 2.5 and numY = 10, H_W.Y becomes 0.25. The
            // minimum of 1 keeps the divisor non-zero.
            if (chkY.Checked)
            {
                for (int ia = 0; ia < Chart.ModelData.RightMargin; ia++)
                {

                    Chart.ModelData.Cells[ia][r].rol = (int) numY.Value;
                    Chart.ModelData.Cells[ia][r].H_W.Y = Convert.ToSingle((y3 - y1)/numY.Value);
                }
            }

            // Every cell in row y, for columns 0 to TopMargin - 1, gets the X count, and the
            // spacing is (x2 - x1) divided by numX.
            if (chkX.Checked)
            {
                for (int ru = 0; ru < Chart.ModelData.TopMargin; ru++)
                {

                    Chart.ModelData.Cells[y][ru].col = (int) numX.Value;
                    Chart.ModelData.Cells[y][ru].H_W.X = Convert.ToSingle((x2 - x1)/numX.Value);
                }
            }
        }

        // Rectangle selection is restored here and again in FormClosed, so the canvas goes back to
        // it however the dialog closes.
        Chart.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangle;
        Chart.Canvas.Invalidate();
        Close();
    }

    void chkX_CheckedChanged(object sender, EventArgs e)
    {
        numX.Enabled = chkX.Checked;
    }

    void chkY_CheckedChanged(object sender, EventArgs e)
    {
        numY.Enabled = chkY.Checked;
    }

    void ElasticSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        Chart.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangle;
    }

    protected override void Dispose(bool ev)
    {
        if (ev && components != null)
            components.Dispose();
        base.Dispose(ev);
    }

    /// <summary>
    /// Builds the controls. Both counts range from 1 to 1000000, numX starts at 20 and numY at 10,
    /// and both axis boxes start checked. The Enter, CheckedChanged, Click, Load and FormClosed
    /// handlers are wired here.
    /// </summary>
    void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ElasticSettingsForm));
        ElasticGroup = new GroupBox();
        chkX = new CheckBox();
        numY = new NumericUpDown();
        numX = new NumericUpDown();
        chkY = new CheckBox();
        chkNull = new CheckBox();
        btnOk = new Button();
        btnCancel = new Button();
        ElasticGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) numY).BeginInit();
        ((System.ComponentModel.ISupportInitialize) numX).BeginInit();
        SuspendLayout();

        ElasticGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ElasticGroup.Controls.Add(chkX);
        ElasticGroup.Controls.Add(numY);
        ElasticGroup.Controls.Add(numX);
        ElasticGroup.Controls.Add(chkY);
        ElasticGroup.FlatStyle = FlatStyle.System;
        ElasticGroup.Location = new Point(10, 11);
        ElasticGroup.Name = ResourceStringCache.GetString(123375981);
        ElasticGroup.Size = new Size(294, 58);
        ElasticGroup.TabIndex = 6;
        ElasticGroup.TabStop = false;
        ElasticGroup.Text = ResourceStringCache.GetString(123378809);

        chkX.AutoSize = true;
        chkX.Checked = true;
        chkX.CheckState = CheckState.Checked;
        chkX.Location = new Point(9, 26);
        chkX.Name = ResourceStringCache.GetString(123378696);
        chkX.Size = new Size(62, 17);
        chkX.TabIndex = 4;
        chkX.Text = ResourceStringCache.GetString(123375929);
        chkX.UseVisualStyleBackColor = true;
        chkX.CheckedChanged += new EventHandler(chkX_CheckedChanged);

        numY.BackColor = SystemColors.Window;
        numY.Location = new Point(222, 24);
        numY.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
        numY.Minimum = new decimal(new int[] {1, 0, 0, 0});
        numY.Name = ResourceStringCache.GetString(123375879);
        numY.Size = new Size(60, 20);
        numY.TabIndex = 1;
        numY.Value = new decimal(new int[] {10, 0, 0, 0});
        numY.Enter += new EventHandler(numY_Enter);

        numX.BackColor = SystemColors.Window;
        numX.Location = new Point(72, 24);
        numX.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
        numX.Minimum = new decimal(new int[] {1, 0, 0, 0});
        numX.Name = ResourceStringCache.GetString(123375917);
        numX.Size = new Size(60, 20);
        numX.TabIndex = 0;
        numX.Value = new decimal(new int[] {20, 0, 0, 0});
        numX.Enter += new EventHandler(numX_Enter);

        chkY.AutoSize = true;
        chkY.Checked = true;
        chkY.CheckState = CheckState.Checked;
        chkY.Location = new Point(159, 26);
        chkY.Name = ResourceStringCache.GetString(123378719);
        chkY.Size = new Size(62, 17);
        chkY.TabIndex = 5;
        chkY.Text = ResourceStringCache.GetString(123375891);
        chkY.UseVisualStyleBackColor = true;
        chkY.CheckedChanged += new EventHandler(chkY_CheckedChanged);

        chkNull.AutoSize = true;
        chkNull.Location = new Point(19, 84);
        chkNull.Name = ResourceStringCache.GetString(123379391);
        chkNull.Size = new Size(87, 17);
        chkNull.TabIndex = 134;
        chkNull.Text = ResourceStringCache.GetString(123378734);
        chkNull.UseVisualStyleBackColor = true;
        chkNull.CheckedChanged += new EventHandler(chkNull_CheckedChanged);

        btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnOk.DialogResult = DialogResult.Cancel;
        btnOk.Location = new Point(218, 80);
        btnOk.Name = ResourceStringCache.GetString(123383933);
        btnOk.Size = new Size(75, 23);
        btnOk.TabIndex = 0;
        btnOk.Text = ResourceStringCache.GetString(123383811);
        btnOk.UseVisualStyleBackColor = true;
        btnOk.Click += new EventHandler(btnOk_Click);

        btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(137, 80);
        btnCancel.Name = ResourceStringCache.GetString(123383839);
        btnCancel.Size = new Size(75, 23);
        btnCancel.TabIndex = 1;
        btnCancel.Text = ResourceStringCache.GetString(123383852);
        btnCancel.UseVisualStyleBackColor = true;

        AcceptButton = btnOk;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        BackColor = SystemColors.Control;
        CancelButton = btnCancel;
        ClientSize = new Size(314, 121);
        Controls.Add(btnOk);
        Controls.Add(btnCancel);
        Controls.Add(chkNull);
        Controls.Add(ElasticGroup);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon) resources.GetObject(ResourceStringCache.GetString(123375692));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123378739);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123378906);
        FormClosed += new FormClosedEventHandler(ElasticSettingsForm_FormClosed);
        Load += new EventHandler(ElasticSettingsForm_Load);
        ElasticGroup.ResumeLayout(false);
        ElasticGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) numY).EndInit();
        ((System.ComponentModel.ISupportInitialize) numX).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
