/*
 * Draws a column of text rows in the main form's preview box describing what the chart shows.
 * BindPaintHandlers hands the shared form to the painter classes and hooks PreviewBox_Paint to the
 * box's Paint event. Each paint clears the box, resets the form's PendingUpdates cursor to zero
 * and adds rows downward at x = 0, moving the cursor by DefaultPointSize per row. A paint runs a
 * warning block, a per-series painter dispatch, template-keyed title blocks and per-kind summary
 * rows, most ending in DrawXAxisLegend or DrawYAxisLegend. Those helpers share the cursor, so they
 * place rows correctly only after that reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using System.Windows.Forms;
using ZedGraph;

/// <summary>
/// Holds no instance state. Every member that does work is static and reaches the program through
/// PlotForm, so one form is served per process at a time.
/// </summary>
internal sealed class PlotPainter
{
    /// <summary>
    /// Shared form that supplies the drawing surface's data, the cursor (PendingUpdates), the row
    /// pitch (DefaultPointSize), the series list and the active pane. It must be assigned before
    /// BindPaintHandlers runs, because that method dereferences it at once to reach PreviewBox.
    /// </summary>
    public static MainForm PlotForm;
    public static GraphPaneState Palette;

    /// <summary>
    /// Empty; creating an instance changes nothing, since all behaviour goes through the static
    /// members and PlotForm.
    /// </summary>
    public PlotPainter()
    {
    }

    /// <summary>
    /// Binds the painters to PlotForm and subscribes the paint handler. Calling it more than once
    /// adds PreviewBox_Paint to the event again, and a multicast event then runs the handler once
    /// per subscription on each repaint, so every row would be drawn repeatedly.
    /// </summary>
    public static void BindPaintHandlers()
    {
        // Each painter class gets the same form through its own static property. The dispatch loop
        // in PreviewBox_Paint calls these painters without passing the form, so they depend on
        // these assignments having been made first.
        LegendPainter2.MainForm = PlotForm;
        // From here on, every Paint of the preview box runs PreviewBox_Paint with the box's
        // Graphics, which is the surface all rows in this class are drawn on.
        PlotForm.PreviewBox.Paint += new PaintEventHandler(PreviewBox_Paint);
        // CurveRenderer serves many result kinds at once; the dispatch loop tells them apart by
        // passing the kind as a second argument rather than by using separate painter classes.
        CurveRenderer.Owner = PlotForm;
        PageRenderer.PageLayout = PlotForm;
        DistortionLegendPainter.Owner = PlotForm;
        LegendPainter3.Model = PlotForm;
        LabelPainter.Sheet = PlotForm;
        ModelLegendPainter.Owner = PlotForm;
        LegendPainter3.Model = PlotForm;
        LegendRenderer.ActiveModel = PlotForm;
        LegendPainter.Layout = PlotForm;
        SummaryPainter2.MainForm = PlotForm;
        UserDataLegendPainter.Owner = PlotForm;
        SimulationLegendPainter.Owner = PlotForm;
        SummaryPainter.CurrentModel = PlotForm;
        InfoPanel.Viewport = PlotForm;
        AccelerationVectorLegendPainter.Owner = PlotForm;
        LegendPainter4.Workspace = PlotForm;
        WaterTableLegendPainter.Owner = PlotForm;
    }
    /// <summary>
    /// Rebuilds the whole legend from scratch on every repaint. The cursor starts at zero, optional
    /// warning rows come first, then the painters run for dispatched series, then the title block
    /// for the current template, then summary rows for each kind present. Rows never overlap
    /// because every row is followed by a cursor step of DefaultPointSize.
    /// </summary>
    private static void PreviewBox_Paint(object sender, PaintEventArgs e)
    {
        // Constant true, so the test below amounts to asking whether HardwareFault is true; when
        // it is false the whole warning block is skipped and the menu items keep whatever state
        // they had.
        bool showWarning = true;
        // Wipes the rows of the previous paint with the window background colour; without it text
        // from an earlier, longer legend would remain visible under the new one.
        e.Graphics.Clear(SystemColors.Window);
        // Resets the shared cursor. Every row position in this paint is computed from it, so
        // without the reset each repaint would start where the last one ended and the rows would
        // creep off the box.
        PlotForm.PendingUpdates = 0;
        // Sets the row pitch used by every step below and by the helper methods. With 15 the rows
        // sit 15 units apart, for example at 0, 15, 30 when no half step is added first.
        PlotForm.DefaultPointSize = 15;
        // Chooses between two warning layouts only when HardwareFault is set; both layouts start
        // with half a row of top margin before the first row.
        if (PlotForm.HardwareFault == showWarning)
        {
            // The node count picks the layout. For example, with RedrawThreshold 100, a model of
            // 150 nodes takes the red branch with four rows and disabled save items, while 100
            // nodes or fewer takes the orange-red branch with two rows and enabled save items.
            if (PlotForm.ModelData.Nodes.Count() > PlotForm.RedrawThreshold)
            {
                // Adds half a row pitch as a top margin, so the first warning row does not touch
                // the top edge of the box.
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize / 2;
                // A new Font and SolidBrush are created for each row; the font family is read from
                // the same resource id for every row in this class, and only size and style vary
                // between rows.
                e.Graphics.DrawString(ResourceStringCache.GetString(123442351), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Bold), new SolidBrush(Color.Red), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(ResourceStringCache.GetString(123442506), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Bold), new SolidBrush(Color.Red), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(ResourceStringCache.GetString(123442518), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Bold), new SolidBrush(Color.Red), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                // This last row uses an 11-point bold font and the shared black brush, so it
                // stands out from the 8-point red rows above it; the step after it is still one
                // DefaultPointSize like every other row.
                e.Graphics.DrawString(ResourceStringCache.GetString(123437688), new Font(ResourceStringCache.GetString(123400955), 11, FontStyle.Bold), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                // Painting also changes menu state here: while the node count is above the
                // threshold both save entries are disabled, and they stay disabled until a later
                // paint takes the other branch.
                PlotForm.SaveProjectMenuItem.Enabled = false;
                PlotForm.SaveProjectAsMenuItem.Enabled = false;
            }
            else
            {
                // Same half-step margin as the red branch, so the first warning row starts at the
                // same height in both layouts.
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize / 2;
                e.Graphics.DrawString(ResourceStringCache.GetString(123442544), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Bold), new SolidBrush(Color.OrangeRed), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                // Ends the shorter layout with the same 11-point bold row used in the red branch,
                // so after this branch the cursor has moved half a step plus two steps.
                e.Graphics.DrawString(ResourceStringCache.GetString(123437688), new Font(ResourceStringCache.GetString(123400955), 11, FontStyle.Bold), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                // Re-enables both save entries, undoing the state left by an earlier paint that
                // took the red branch.
                PlotForm.SaveProjectMenuItem.Enabled = true;
                PlotForm.SaveProjectAsMenuItem.Enabled = true;
            }

        }

        // The dispatch loop walks a reversed copy of the list. The stored order is left as it is,
        // so the painter order and which entry FindIndex returns further down stay the same on
        // every paint.
        List<Catalog> paintOrder = PlotForm.ChartSeries.ToList();
        paintOrder.Reverse();

        // Independent if statements test one Mode per series, so a series calls the painter for
        // its own mode and a list with two series of the same mode calls that painter twice, in
        // reversed list order.
        foreach (Catalog layer in paintOrder)
        {

            // Only series targeted at Node or Default are dispatched. Series with any other target
            // are skipped here but can still get label rows from the Any checks below, because
            // those checks ignore Target.
            if (layer.Target == SelectionTarget.Node || layer.Target == SelectionTarget.Default)
            {
                // The painters here receive only the PaintEventArgs; they draw on the same
                // Graphics and take their data from the form bound to them in BindPaintHandlers.
                if (layer.Style.Mode == ToolKind.Boundary)
                    PageRenderer.DrawPageText(e);
                if (layer.Style.Mode == ToolKind.Distortion)
                    DistortionLegendPainter.DrawLegend(e);
                // Grid series go to LegendPainter3, whose Model property was set to PlotForm
                // during binding.
                if (layer.Style.Mode == ToolKind.Grid)
                    LegendPainter3.PaintLegend(e);

                if (layer.Style.Mode == ToolKind.Model)
                    ModelLegendPainter.DrawLegend(e);
                if (layer.Style.Mode == ToolKind.Limits)
                    LabelPainter.DrawLabel(e);
                if (layer.Style.Mode == ToolKind.Lithology)
                    LegendRenderer.DrawLegend(e);
                if (layer.Style.Mode == ToolKind.Output)
                    LegendPainter.DrawLegend(e);
                // SliceLine, VectorDis and VectorVel go to summary and info painters rather than
                // legend painters; what they draw is decided inside those classes.
                if (layer.Style.Mode == ToolKind.SliceLine)
                    SummaryPainter2.Paint(e);
                if (layer.Style.Mode == ToolKind.UserDefinedData)
                    UserDataLegendPainter.DrawLegend(e);
                if (layer.Style.Mode == ToolKind.Simulate)
                    SimulationLegendPainter.DrawLegend(e);
                if (layer.Style.Mode == ToolKind.VectorDis)
                    SummaryPainter.DrawSummary(e);
                if (layer.Style.Mode == ToolKind.VectorVel)
                    InfoPanel.DrawInfoPanel(e);
                if (layer.Style.Mode == ToolKind.VectorAcc)
                    AccelerationVectorLegendPainter.DrawLegend(e);
                if (layer.Style.Mode == ToolKind.TensionCompression)
                    LegendPainter4.DrawLegend(e);
                if (layer.Style.Mode == ToolKind.WaterTable)
                    WaterTableLegendPainter.DrawLegend(e);
                // From here to the end of the loop every result kind goes to
                // CurveRenderer.DrawLegend with the tested kind passed on, so one renderer draws
                // them all. Adding a kind of this group needs both the comparison and the matching
                // argument.
                if (layer.Style.Mode == ToolKind.PorePressure)
                    CurveRenderer.DrawLegend(e, ToolKind.PorePressure);
                if (layer.Style.Mode == ToolKind.ResXDisp)
                    CurveRenderer.DrawLegend(e, ToolKind.ResXDisp);
                if (layer.Style.Mode == ToolKind.ResYDisp)
                    CurveRenderer.DrawLegend(e, ToolKind.ResYDisp);
                if (layer.Style.Mode == ToolKind.ResXVel)
                    CurveRenderer.DrawLegend(e, ToolKind.ResXVel);
                if (layer.Style.Mode == ToolKind.ResYVel)
                    CurveRenderer.DrawLegend(e, ToolKind.ResYVel);
                if (layer.Style.Mode == ToolKind.ResXAcc)
                    CurveRenderer.DrawLegend(e, ToolKind.ResXAcc);
                if (layer.Style.Mode == ToolKind.ResYAcc)
                    CurveRenderer.DrawLegend(e, ToolKind.ResYAcc);
                if (layer.Style.Mode == ToolKind.PeakXAcc)
                    CurveRenderer.DrawLegend(e, ToolKind.PeakXAcc);
                if (layer.Style.Mode == ToolKind.PeakYAcc)
                    CurveRenderer.DrawLegend(e, ToolKind.PeakYAcc);
                if (layer.Style.Mode == ToolKind.PeakXAccTime)
                    CurveRenderer.DrawLegend(e, ToolKind.PeakXAccTime);
                if (layer.Style.Mode == ToolKind.PeakYAccTime)
                    CurveRenderer.DrawLegend(e, ToolKind.PeakYAccTime);
                if (layer.Style.Mode == ToolKind.StrTime)
                    CurveRenderer.DrawLegend(e, ToolKind.StrTime);
                if (layer.Style.Mode == ToolKind.AFx)
                    CurveRenderer.DrawLegend(e, ToolKind.AFx);
                if (layer.Style.Mode == ToolKind.AFy)
                    CurveRenderer.DrawLegend(e, ToolKind.AFy);
                if (layer.Style.Mode == ToolKind.StrXX)
                    CurveRenderer.DrawLegend(e, ToolKind.StrXX);
                if (layer.Style.Mode == ToolKind.StrYY)
                    CurveRenderer.DrawLegend(e, ToolKind.StrYY);
                if (layer.Style.Mode == ToolKind.StrXY)
                    CurveRenderer.DrawLegend(e, ToolKind.StrXY);
                if (layer.Style.Mode == ToolKind.StrVM)
                    CurveRenderer.DrawLegend(e, ToolKind.StrVM);
                if (layer.Style.Mode == ToolKind.StrMax)
                    CurveRenderer.DrawLegend(e, ToolKind.StrMax);
                if (layer.Style.Mode == ToolKind.StrMin)
                    CurveRenderer.DrawLegend(e, ToolKind.StrMin);
                if (layer.Style.Mode == ToolKind.ThetaP)
                    CurveRenderer.DrawLegend(e, ToolKind.ThetaP);
                if (layer.Style.Mode == ToolKind.EpsMax)
                    CurveRenderer.DrawLegend(e, ToolKind.EpsMax);
                if (layer.Style.Mode == ToolKind.Density)
                    CurveRenderer.DrawLegend(e, ToolKind.Density);
                if (layer.Style.Mode == ToolKind.Poisson)
                    CurveRenderer.DrawLegend(e, ToolKind.Poisson);
                if (layer.Style.Mode == ToolKind.Shear)
                    CurveRenderer.DrawLegend(e, ToolKind.Shear);
                if (layer.Style.Mode == ToolKind.Vs)
                    CurveRenderer.DrawLegend(e, ToolKind.Vs);
                if (layer.Style.Mode == ToolKind.Damping)
                    CurveRenderer.DrawLegend(e, ToolKind.Damping);
                if (layer.Style.Mode == ToolKind.CRR)
                    CurveRenderer.DrawLegend(e, ToolKind.CRR);
                if (layer.Style.Mode == ToolKind.CSR)
                    CurveRenderer.DrawLegend(e, ToolKind.CSR);
                if (layer.Style.Mode == ToolKind.FsL)
                    CurveRenderer.DrawLegend(e, ToolKind.FsL);
                if (layer.Style.Mode == ToolKind.PrL)
                    CurveRenderer.DrawLegend(e, ToolKind.PrL);
                // The four static stress kinds are dispatched like the result kinds above, each
                // passing its own ToolKind value to CurveRenderer.
                if (layer.Style.Mode == ToolKind.StaticSxxTotal)
                    CurveRenderer.DrawLegend(e, ToolKind.StaticSxxTotal);
                if (layer.Style.Mode == ToolKind.StaticSyyTotal)
                    CurveRenderer.DrawLegend(e, ToolKind.StaticSyyTotal);
                if (layer.Style.Mode == ToolKind.StaticSxxEffective)
                    CurveRenderer.DrawLegend(e, ToolKind.StaticSxxEffective);
                if (layer.Style.Mode == ToolKind.StaticSyyEffective)
                    CurveRenderer.DrawLegend(e, ToolKind.StaticSyyEffective);
            }

        }


        // Each title block from here to the summary rows draws only while a UserDefinedData or
        // Simulate series is shown and the current template is the block's X or Y chart. The
        // Template test inside a block picks the second row's wording.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgInputXACC || PlotForm.ActivePane.Template == ToolKind.zgInputYACC))
        {
            // The first row of every input title block comes from this one resource id, so all
            // input charts share the same heading row and differ only in the second row.
            string inTitle = ResourceStringCache.GetString(123442451);

            // The second row defaults to the X wording and is replaced only when the template is
            // the Y variant; with zgInputXACC the default stays, with zgInputYACC the replacement
            // is used.
            string xVariableName = ResourceStringCache.GetString(123442489);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYACC)
            {
                xVariableName = ResourceStringCache.GetString(123442630);
            }


            // Title rows use 8-point regular text in the shared black brush, smaller and lighter
            // than the 11-point warning row.
            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            // The variable-name row is drawn one pitch below the title row, since the cursor was
            // stepped between the two calls.
            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            // Appends the axis heading, the X axis title and one coloured row for each visible
            // result curve of the active pane below the two title rows.
            DrawXAxisLegend(e);
        }


        //Velocity
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgInputXVEL || PlotForm.ActivePane.Template == ToolKind.zgInputYVEL))
        {
            // Velocity input charts use the same heading id as the acceleration block above and
            // swap only the second row's ids.
            string inTitle = ResourceStringCache.GetString(123442451);
            string xVariableName = ResourceStringCache.GetString(123442671);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYVEL)
            {
                xVariableName = ResourceStringCache.GetString(123442678);
            }


            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }


        //Displacement
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgInputXDIS || PlotForm.ActivePane.Template == ToolKind.zgInputYDIS))
        {
            // Displacement input charts follow the same two-row pattern; only the X and Y wording
            // ids differ.
            string inTitle = ResourceStringCache.GetString(123442451);
            string xVariableName = ResourceStringCache.GetString(123442587);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYDIS)
            {
                xVariableName = ResourceStringCache.GetString(123442592);
            }


            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }


        // Each of these input blocks tests its own pair of templates, and a template belongs to
        // one pair, so at most one of them draws for a given ActivePane.Template.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgInputXSA || PlotForm.ActivePane.Template == ToolKind.zgInputYSA))
        {
            string inTitle = ResourceStringCache.GetString(123442451);
            string xVariableName = ResourceStringCache.GetString(123441737);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYSA)
            {
                xVariableName = ResourceStringCache.GetString(123441775);
            }


            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }


        // The SV pair of input templates; the same two wording ids are reused by the matching
        // output and slice-line blocks further down.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgInputXSV || PlotForm.ActivePane.Template == ToolKind.zgInputYSV))
        {
            string inTitle = ResourceStringCache.GetString(123442451);
            string xVariableName = ResourceStringCache.GetString(123441677);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYSV)
            {
                xVariableName = ResourceStringCache.GetString(123441709);
            }


            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }


        // The SD pair of input templates; its wording ids also appear in the zgOutputXSD and
        // zgOutputXSDsl blocks below.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgInputXSD || PlotForm.ActivePane.Template == ToolKind.zgInputYSD))
        {
            string inTitle = ResourceStringCache.GetString(123442451);
            string xVariableName = ResourceStringCache.GetString(123441869);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYSD)
            {
                xVariableName = ResourceStringCache.GetString(123441891);
            }


            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }


        //FFT
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgInputXFFT || PlotForm.ActivePane.Template == ToolKind.zgInputYFFT))
        {
            // The FFT input pair; its heading row comes from the same id as the other input
            // blocks, unlike the output blocks, which prefix a record number.
            string inTitle = ResourceStringCache.GetString(123442451);
            string xVariableName = ResourceStringCache.GetString(123441793);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYFFT)
            {
                xVariableName = ResourceStringCache.GetString(123441828);
            }


            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }


        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && PlotForm.ActivePane.Index < PlotForm.ModelData.PendingEdges.Count && (PlotForm.ActivePane.Template == ToolKind.zgInputXPS || PlotForm.ActivePane.Template == ToolKind.zgInputYPS))
        {
            // The title is built from a one-based record number and the name of the selected
            // record. With Index 0 the title shows 1. Having no catch, the block is skipped while Index is
            // no position in PendingEdges (no output points picked), as the blocks below skip theirs.
            string inTitle = ResourceStringCache.GetString(123442015) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
            // For example, with Index 0 and a selected record whose Number is 12, the title reads
            // the first prefix, then 1, then the separator, then 12, then the suffix; the second
            // row is picked by X or Y template as in the other blocks.
            string xVariableName = ResourceStringCache.GetString(123442043);
            if (PlotForm.ActivePane.Template == ToolKind.zgInputYPS)
            {
                xVariableName = ResourceStringCache.GetString(123441922);
            }


            // Rows are drawn only after both strings are built, so a failure while building the
            // title leaves the cursor untouched.
            e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }

        // Output blocks differ from input blocks in their first row, which names a record from
        // PendingEdges by position and Number. The X and Y wording ids match those of the input
        // blocks, so input and output charts of one quantity show the same variable name.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXACC || PlotForm.ActivePane.Template == ToolKind.zgOutputYACC))
        {
            // The try/catch lets a failed lookup into PendingEdges skip only this block. Any rows drawn
            // before the failure have already moved the cursor, so a partial block leaves its
            // space in place.
            try
            {
                // For example, Index 4 with a record whose Number is 57 gives the output prefix,
                // 5, the separator, 57 and the suffix. An Index outside PendingEdges throws here
                // before any row is drawn, so the block adds nothing.
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                // The same X and Y acceleration ids as the zgInputXACC block, chosen by the
                // template's axis.
                string xVariableName = ResourceStringCache.GetString(123442489);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYACC)
                {
                    xVariableName = ResourceStringCache.GetString(123442630);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                // DrawXAxisLegend runs inside this try, so an exception from its first, unguarded
                // row is also absorbed here and ends this block silently.
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }

        }

        // Output velocity block; same structure and failure handling as the acceleration block
        // above, with the velocity wording ids.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXVEL || PlotForm.ActivePane.Template == ToolKind.zgOutputYVEL))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123442671);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYVEL)
                {
                    xVariableName = ResourceStringCache.GetString(123442678);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Output displacement block; the record lookup again goes through PendingEdges[Index], so
        // it draws nothing until a valid record position is selected.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXDIS || PlotForm.ActivePane.Template == ToolKind.zgOutputYDIS))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123442587);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYDIS)
                {
                    xVariableName = ResourceStringCache.GetString(123442592);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Output SA block; wording ids are those of the zgInputXSA and zgInputYSA block.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSA || PlotForm.ActivePane.Template == ToolKind.zgOutputYSA))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123441737);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSA)
                {
                    xVariableName = ResourceStringCache.GetString(123441775);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Output SV block, with the same record-numbered title as the other output blocks.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSV || PlotForm.ActivePane.Template == ToolKind.zgOutputYSV))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123441677);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSV)
                {
                    xVariableName = ResourceStringCache.GetString(123441709);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Output SD block, using the SD wording ids shared with the input and slice-line variants.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSD || PlotForm.ActivePane.Template == ToolKind.zgOutputYSD))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123441869);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSD)
                {
                    xVariableName = ResourceStringCache.GetString(123441891);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Output FFT block; the record title and empty catch behave as in the acceleration output
        // block.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXFFT || PlotForm.ActivePane.Template == ToolKind.zgOutputYFFT))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123441793);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYFFT)
                {
                    xVariableName = ResourceStringCache.GetString(123441828);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Output PS block; here the variable is declared first and then assigned, which gives the
        // same result as the other blocks.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXPS || PlotForm.ActivePane.Template == ToolKind.zgOutputYPS))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName;
                xVariableName = ResourceStringCache.GetString(123442043);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYPS)
                {
                    xVariableName = ResourceStringCache.GetString(123441922);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // The TF pair has no input counterpart above; its wording ids are reused only by the
        // slice-line TF block below.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXTF || PlotForm.ActivePane.Template == ToolKind.zgOutputYTF))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123441961);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYTF)
                {
                    xVariableName = ResourceStringCache.GetString(123441972);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // The SR pair, like TF, appears only for output and slice-line templates.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSR || PlotForm.ActivePane.Template == ToolKind.zgOutputYSR))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123378359) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Number + ResourceStringCache.GetString(123378941);
                string xVariableName = ResourceStringCache.GetString(123442135);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSR)
                {
                    xVariableName = ResourceStringCache.GetString(123442174);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line blocks name a region instead of a record: the title joins a prefix, the
        // one-based Index, a separator and the region's Label, with no closing suffix.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXACCsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYACCsl))
        {
            try
            {
                // This title is built from Regions, not PendingEdges. Index must be valid for that collection
                // instead.
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                // The acceleration wording ids again, so a slice-line acceleration chart shows the
                // same variable name as the node-based charts.
                string xVariableName = ResourceStringCache.GetString(123442489);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYACCsl)
                {
                    xVariableName = ResourceStringCache.GetString(123442630);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line velocity block; Regions[Index] must exist or the block is skipped by the
        // catch.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXVELsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYVELsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123442671);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYVELsl)
                {
                    xVariableName = ResourceStringCache.GetString(123442678);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line displacement block, following the same Regions-based title as the
        // acceleration slice-line block.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXDISsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYDISsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123442587);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYDISsl)
                {
                    xVariableName = ResourceStringCache.GetString(123442592);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line SA block, reusing the SA wording ids of the input and output SA blocks.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSAsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYSAsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123441737);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSAsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441775);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line SV block, with the region title and the SV wording ids.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSVsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYSVsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123441677);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSVsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441709);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line SD block; a Regions lookup failure skips it without moving the cursor.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSDsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYSDsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123441869);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSDsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441891);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line FFT block, the last one before the PS slice-line block that switches back to
        // PendingEdges.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXFFTsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYFFTsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123441793);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYFFTsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441828);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Unlike the other slice-line blocks, this one reads PendingEdges, not Regions, so Index
        // has to be a valid record position here even though the template is a slice-line one.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXPSsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYPSsl))
        {
            try
            {
                // Row and Column are shown one-based and joined by a separator. For example, Row 0
                // and Column 4 show as 1 and 5.
                string inTitle = ResourceStringCache.GetString(123442053) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123442025) + (PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Row + 1) + ResourceStringCache.GetString(123380128) + (PlotForm.ModelData.PendingEdges[PlotForm.ActivePane.Index].Column + 1) + ResourceStringCache.GetString(123378941);
                // The PS wording ids are the same as in the input and output PS blocks.
                string xVariableName = ResourceStringCache.GetString(123442043);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYPSsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441922);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line TF block, sharing the TF wording ids with the output TF block.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXTFsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYTFsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123441961);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYTFsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441972);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Slice-line SR block, sharing the SR wording ids with the output SR block.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXSRsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYSRsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123442135);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYSRsl)
                {
                    xVariableName = ResourceStringCache.GetString(123442174);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // The three relative blocks from here exist only for slice-line templates and each has its
        // own X and Y wording ids.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXRelACCsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYRelACCsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123442071);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYRelACCsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441227);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Relative velocity slice-line block; structure identical to the relative acceleration
        // block above.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXRelVELsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYRelVELsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123441259);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYRelVELsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441161);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Relative displacement slice-line block, the last template-keyed title block before the
        // summary rows.
        if ((PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData) || PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate)) && (PlotForm.ActivePane.Template == ToolKind.zgOutputXRelDISsl || PlotForm.ActivePane.Template == ToolKind.zgOutputYRelDISsl))
        {
            try
            {
                string inTitle = ResourceStringCache.GetString(123350455) + (PlotForm.ActivePane.Index + 1).ToString() + ResourceStringCache.GetString(123382029) + PlotForm.ModelData.Regions[PlotForm.ActivePane.Index].Label;
                string xVariableName = ResourceStringCache.GetString(123441173);
                if (PlotForm.ActivePane.Template == ToolKind.zgOutputYRelDISsl)
                {
                    xVariableName = ResourceStringCache.GetString(123441353);
                }


                e.Graphics.DrawString(inTitle, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(xVariableName, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Summary rows start here. They are drawn for each kind present in ChartSeries in a fixed
        // order, whatever the series order or Target, and each adds a name row and a description
        // row taken from the static Catalog.Labels table.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.UserDefinedData))
        {
            // Single throws unless exactly one label entry has this Kind. This block has no try,
            // so such an exception leaves the paint handler and none of the later rows are drawn.
            Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.UserDefinedData);
            e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            // Adds the X axis and visible-curve rows under the user data entry; if several kinds
            // are present, these rows are repeated after each kind's entry.
            DrawXAxisLegend(e);
        }
        // When both UserDefinedData and Simulate series are present, the Simulate entry follows
        // directly after the user data rows and their axis legend.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Simulate))
        {
            Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.Simulate);
            e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }
        // Boundary, Distortion, Grid and Model follow the same unguarded pattern: Single must find
        // exactly one matching entry or the remaining rows are lost.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Boundary))
        {
            Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.Boundary);
            e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Distortion))
        {
            Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.Distortion);
            e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Grid))
        {
            Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.Grid);
            e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.Model))
        {
            Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.Model);
            e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            DrawXAxisLegend(e);
        }
        // The water table entry adds five fixed rows after its name and description instead of
        // calling an axis legend helper, so it moves the cursor by seven pitches in total.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.WaterTable))
        {
            Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.WaterTable);
            e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

            e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            // This row's id is the one DrawXAxisLegend and DrawYAxisLegend also use for their
            // first row.
            e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            e.Graphics.DrawString(ResourceStringCache.GetString(123441385), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            // The fourth and fifth fixed rows use the stock red and blue brushes, so their text
            // colour differs from the black rows above.
            e.Graphics.DrawString(ResourceStringCache.GetString(123441398), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), Brushes.Red, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            e.Graphics.DrawString(ResourceStringCache.GetString(123441300), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), Brushes.Blue, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        }

        // From here each summary block sits in a try, so a missing or duplicated label entry, or
        // any failure in the axis legend, skips only that kind's rows.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.PorePressure))
        {
            // Rows drawn before a failure inside this try keep their space, since the cursor has
            // already been advanced.
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.PorePressure);
                e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        // Vector kinds add name and description rows followed by the X axis legend, as
        // PorePressure does.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.VectorDis))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.VectorDis);
                e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.VectorVel))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.VectorVel);
                e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.VectorAcc))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.VectorAcc);
                e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawXAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

        // Result kinds from here on differ from the blocks above: the name row carries the chart
        // number of the first matching series, and the Y axis legend follows instead of the X one.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.ResXDisp))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.ResXDisp);
                // FindIndex returns the first match in the list's stored order, so the same series
                // is shown on every paint when several of this kind are present.
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.ResXDisp);
                // PaneState.Index is zero-based, so 0 is shown as 1.
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                // The name row joins the entry name, a separator and the one-based number; for
                // example, with PaneState.Index 2 the row ends in 3.
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                // DrawYAxisLegend swaps the prefixes used by DrawXAxisLegend and looks up External
                // as a single named curve.
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        // Same pattern as ResXDisp; FindIndex cannot return -1 here because the Any test above has
        // already found a series of this kind.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.ResYDisp))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.ResYDisp);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.ResYDisp);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.ResXVel))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.ResXVel);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.ResXVel);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.ResYVel))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.ResYVel);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.ResYVel);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.ResXAcc))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.ResXAcc);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.ResXAcc);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.ResYAcc))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.ResYAcc);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.ResYAcc);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        // Peak acceleration kinds are numbered from their first matching series like the other
        // result kinds.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.PeakXAcc))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.PeakXAcc);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.PeakXAcc);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.PeakYAcc))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.PeakYAcc);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.PeakYAcc);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.PeakXAccTime))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.PeakXAccTime);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.PeakXAccTime);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.PeakYAccTime))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.PeakYAccTime);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.PeakYAccTime);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }
        // StrTime is the last summary block; no further rows are drawn after it in this paint.
        if (PlotForm.ChartSeries.Any(s => s.Style.Mode == ToolKind.StrTime))
        {
            try
            {
                Catalog.LayerEntry entry = Catalog.Labels.Single(l => l.Kind == ToolKind.StrTime);
                int index = PlotForm.ChartSeries.FindIndex(s => s.Style.Mode == ToolKind.StrTime);
                int number = PlotForm.ChartSeries[index].PaneState.Index + 1;
                e.Graphics.DrawString(entry.Name + ResourceStringCache.GetString(123385402) + number, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

                e.Graphics.DrawString(entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                DrawYAxisLegend(e);
            }
            catch (Exception)
            {

            }
        }

    }
    /// <summary>
    /// Draws an axis heading, the X axis title of the chart pane and one row for each visible
    /// result curve of the active pane, each in the curve's colour. Every row after the heading is
    /// guarded on its own, so a failed lookup drops only that row and leaves the cursor where it
    /// was.
    /// </summary>
    private static void DrawXAxisLegend(PaintEventArgs e)
    {
        // This heading row is outside any try, so a failure here propagates to the caller; in the
        // title and summary blocks that caller's catch then ends the whole block.
        e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        // The title is read from the ZedGraph pane behind ChartControl, which can differ from
        // ActivePane, the pane whose curves are listed below.
        try
        {
            e.Graphics.DrawString(ResourceStringCache.GetString(123441329) + PlotForm.ChartControl.GraphPane.XAxis.Title.Text, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        }
        catch (Exception)
        {
        }


        // Curve rows appear in a fixed order: Average, Input, Realization, External, StdDev,
        // EnvUp, EnvDw. A curve is found by the text of its ResultKind name.
        try
        {
            // If the lookup yields no curve, reading IsVisible throws, the empty catch absorbs it,
            // and the row is skipped without a cursor step; a hidden curve also gets no row.
            if (PlotForm.ActivePane.Curves[ResultKind.Average.ToString()].IsVisible)
            {
                // The row text is the prefix plus the curve's Tag, drawn in a new brush of the
                // curve's own Color, so the legend row matches the line on the chart. A null Tag
                // adds nothing to the string.
                e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + PlotForm.ActivePane.Curves[ResultKind.Average.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.Average.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }

        }
        catch (Exception)
        {
        }
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.Input.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + PlotForm.ActivePane.Curves[ResultKind.Input.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.Input.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }

        }
        catch (Exception)
        {
        }
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.Realization.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + PlotForm.ActivePane.Curves[ResultKind.Realization.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.Realization.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {
        }
        // External curves are found by scanning all curves for a matching label text, so several
        // External curves each get their own row, in curve list order.
        try
        {
            // An exception partway through the scan ends it, but rows already drawn for earlier
            // External curves keep their space.
            foreach (CurveItem curveItem in PlotForm.ActivePane.Curves)
            {
                if (curveItem.Label.Text == ResultKind.External.ToString())
                {
                    if (curveItem.IsVisible)
                    {
                        e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + curveItem.Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(curveItem.Color), 0, PlotForm.PendingUpdates);
                        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        // Standard deviation row; like the rows above, drawn only when the curve exists and is
        // visible.
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.StdDev.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + PlotForm.ActivePane.Curves[ResultKind.StdDev.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.StdDev.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {
        }
        // Upper envelope row, followed by the lower envelope row, closing the curve list.
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.EnvUp.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + PlotForm.ActivePane.Curves[ResultKind.EnvUp.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.EnvUp.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {

        }
        // The lower envelope is the last row this helper adds; the caller continues drawing from
        // the advanced cursor.
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.EnvDw.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + PlotForm.ActivePane.Curves[ResultKind.EnvDw.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.EnvDw.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Draws the same kind of list as DrawXAxisLegend but with the Y axis title, and with the axis
    /// title and curve rows using each other's prefix ids compared to the X version. External is
    /// looked up by name here, so at most one External row is drawn.
    /// </summary>
    private static void DrawYAxisLegend(PaintEventArgs e)
    {
        e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;

        // The Y axis title is read from the ChartControl pane, the same pane the X helper reads
        // its title from.
        try
        {
            // The axis title row gets the prefix that the X helper puts in front of curve rows.
            e.Graphics.DrawString(ResourceStringCache.GetString(123441485) + PlotForm.ChartControl.GraphPane.YAxis.Title.Text, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        }
        catch (Exception)
        {
        }
        try
        {
            // From here the curve rows take the prefix that the X helper uses for its axis title.
            if (PlotForm.ActivePane.Curves[ResultKind.Average.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441329) + PlotForm.ActivePane.Curves[ResultKind.Average.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.Average.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }

        }
        catch (Exception)
        {
        }
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.Input.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441329) + PlotForm.ActivePane.Curves[ResultKind.Input.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.Input.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }

        }
        catch (Exception)
        {
        }
        // The Realization row is built through locals here; the text, font, brush and position
        // come out the same as in the other curve rows.
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.Realization.ToString()].IsVisible)
            {
                // The brush and font are created only after IsVisible has passed, so a hidden
                // curve costs no drawing objects.
                Graphics graphics = e.Graphics;
                object tag = PlotForm.ActivePane.Curves[ResultKind.Realization.ToString()].Tag;
                Brush brush = new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.Realization.ToString()].Color);
                Font font = new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular);

                graphics.DrawString(ResourceStringCache.GetString(123441329) + tag, font, brush, 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {
        }
        // A single named lookup: if several curves share the External label, only the one returned
        // by the indexer is listed.
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.External.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441329) + PlotForm.ActivePane.Curves[ResultKind.External.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.External.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {
        }
        // StdDev, EnvUp and EnvDw follow in the same order as in the X helper.
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.StdDev.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441329) + PlotForm.ActivePane.Curves[ResultKind.StdDev.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.StdDev.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {
        }
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.EnvUp.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441329) + PlotForm.ActivePane.Curves[ResultKind.EnvUp.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.EnvUp.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }

        }
        catch (Exception)
        {
        }
        try
        {
            if (PlotForm.ActivePane.Curves[ResultKind.EnvDw.ToString()].IsVisible)
            {
                e.Graphics.DrawString(ResourceStringCache.GetString(123441329) + PlotForm.ActivePane.Curves[ResultKind.EnvDw.ToString()].Tag, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(PlotForm.ActivePane.Curves[ResultKind.EnvDw.ToString()].Color), 0, PlotForm.PendingUpdates);
                PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Draws a heading for a chosen subset of PlotForm.Layers: a blank step, two fixed rows, then
    /// one row per index with a fixed prefix and the layer's label. Indices are used as given, so a
    /// duplicate index lists its layer twice.
    /// </summary>
    private static void DrawLayerList(List<int> indices, PaintEventArgs e)
    {
        // The cursor steps before the first row, leaving one empty row between this list and
        // whatever was drawn above it.
        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123441497), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(Color.Black), 0, PlotForm.PendingUpdates);
        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(Color.Black), 0, PlotForm.PendingUpdates);
        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        // With null indices only the two heading rows are drawn; an empty list gives the same
        // result.
        if (indices != null)
        {

                // Rows follow the order of the indices list, not the order of Layers; for example,
                // indices 3 and 0 list the fourth layer before the first.
                foreach (int index in indices)
                {
                    // No catch here: an index outside Layers throws and leaves the rest of the
                    // list undrawn.
                    e.Graphics.DrawString(ResourceStringCache.GetString(123359208) + PlotForm.Layers[index].GetLabel(), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(Color.Black), 0, PlotForm.PendingUpdates);
                    PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
                }

        }
    }
    /// <summary>
    /// Same heading as DrawLayerList, followed by every layer in PlotForm.Layers in stored order
    /// instead of a chosen subset.
    /// </summary>
    private static void DrawAllLayers(PaintEventArgs e)
    {

        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123441497), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(Color.Black), 0, PlotForm.PendingUpdates);
        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(Color.Black), 0, PlotForm.PendingUpdates);
        PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        // One row per layer; with an empty Layers list only the blank step and the two heading
        // rows are added.
        foreach (SeriesSettings item in PlotForm.Layers)
        {
            e.Graphics.DrawString(ResourceStringCache.GetString(123359208) + item.GetLabel(), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), new SolidBrush(Color.Black), 0, PlotForm.PendingUpdates);
            PlotForm.PendingUpdates = PlotForm.PendingUpdates + PlotForm.DefaultPointSize;
        }
    }
}
