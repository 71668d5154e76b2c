using System;
using System.Collections.Generic;
using System.Linq;

using ZedGraph;

public sealed class GraphPaneState
{
    #region <Public-variables>

    public ToolKind Template;
    public ChartKind Kind;
    public float Ratio;
    public int Index;
    public List<int> Selection;

    public string Title;
    public string XAxisTitle;
    public string YAxisTitle;
    public string Y2AxisTitle;

    public bool TitleVisible;
    public bool XAxisTitleVisible;
    public bool YAxisTitleVisible;
    public bool Y2AxisTitleVisible;

    public float TitleFontSize;
    public float XAxisTitleFontSize;
    public float YAxisTitleFontSize;
    public float Y2AxisTitleFontSize;

    public bool Y2AxisVisible;

    public float XScaleFontSize;
    public float YScaleFontSize;

    public bool AutoScale;

    public AxisType XAxisType;
    public AxisType YAxisType;
    public AxisType Y2AxisType;

    public CurveList Curves;

    public float XMin;
    public float XMax;
    public float YMin;
    public float YMax;
    public float Y2Min;
    public float Y2Max;

    public float MinX;
    public float MaxX;
    public float MinY;
    public float MaxY;

    #endregion

    /// <summary>
    /// Snapshots a ZedGraph pane so Restore can rebuild its look later. The pane Tag must be
    /// non-null and parse as a ToolKind, or line 67 throws. zone_indices is stored by reference, so
    /// later edits to the caller's list show up in the snapshot.
    /// </summary>
    public static GraphPaneState Capture(ZedGraphControl zgc, List<int> zone_indices, int lineStyle, float lineWidth) 
    {
        GraphPaneState gpp = new GraphPaneState();

        gpp.Template = Geometry.ParseEnum<ToolKind>((zgc.GraphPane.Tag).ToString());
        // Kind is left at its default when the pane has no curves; when the first curve is both
        // line and bar, Bar wins because it is tested last.
        if (zgc.GraphPane.CurveList.Count > 0)
        {
            if (zgc.GraphPane.CurveList[0].IsLine)
                gpp.Kind = ChartKind.line;
            if (zgc.GraphPane.CurveList[0].IsBar)
                gpp.Kind = ChartKind.Bar;
        }
        gpp.Index = lineStyle;
        gpp.Ratio = lineWidth;
        gpp.Selection = zone_indices;

        #region <Labels>

        gpp.Title = zgc.GraphPane.Title.Text;
        gpp.XAxisTitle = zgc.GraphPane.XAxis.Title.Text;
        gpp.YAxisTitle = zgc.GraphPane.YAxis.Title.Text;
        gpp.Y2AxisTitle = zgc.GraphPane.Y2Axis.Title.Text;

        gpp.TitleVisible = zgc.GraphPane.Title.IsVisible;
        gpp.XAxisTitleVisible = zgc.GraphPane.XAxis.Title.IsVisible;
        gpp.YAxisTitleVisible = zgc.GraphPane.YAxis.Title.IsVisible;
        gpp.Y2AxisTitleVisible = zgc.GraphPane.Y2Axis.Title.IsVisible;

        gpp.TitleFontSize = zgc.GraphPane.Title.FontSpec.Size;
        gpp.XAxisTitleFontSize = zgc.GraphPane.XAxis.Title.FontSpec.Size;
        gpp.YAxisTitleFontSize = zgc.GraphPane.YAxis.Title.FontSpec.Size;
        gpp.Y2AxisTitleFontSize = zgc.GraphPane.Y2Axis.Title.FontSpec.Size;

        #endregion

        #region <Axises>

        gpp.Y2AxisVisible = zgc.GraphPane.Y2Axis.IsVisible;

        gpp.XScaleFontSize = zgc.GraphPane.XAxis.Scale.FontSpec.Size;
        gpp.YScaleFontSize = zgc.GraphPane.YAxis.Scale.FontSpec.Size;

        gpp.XAxisType = zgc.GraphPane.XAxis.Scale.Type;
        gpp.YAxisType = zgc.GraphPane.YAxis.Scale.Type;
        gpp.Y2AxisType = zgc.GraphPane.Y2Axis.Scale.Type;

        gpp.XMin = (float)zgc.GraphPane.XAxis.Scale.Min;
        gpp.XMax = (float)zgc.GraphPane.XAxis.Scale.Max;
        gpp.YMin = (float)zgc.GraphPane.YAxis.Scale.Min;
        gpp.YMax = (float)zgc.GraphPane.YAxis.Scale.Max;
        gpp.Y2Min = (float)zgc.GraphPane.Y2Axis.Scale.Min;
        gpp.Y2Max = (float)zgc.GraphPane.Y2Axis.Scale.Max;

        #endregion

        // Cloned so later edits to the live pane's curve list do not change the saved state.
        gpp.Curves = (CurveList)zgc.GraphPane.CurveList.Clone();

        #region <Min-Max-Points> 
        // Seeded with the opposite extremes so the first point replaces them; with no points MinX
        // stays Single.MaxValue and MaxX stays Single.MinValue, meaning MinX > MaxX.
        gpp.MinX = Single.MaxValue;
        gpp.MaxX = Single.MinValue;
        gpp.MinY = Single.MaxValue;
        gpp.MaxY = Single.MinValue;
        
        foreach (CurveItem curve in gpp.Curves)
        {
            for (int idx = 0; idx < curve.NPts; idx++)
            {
                // Point values are doubles narrowed to float, so very large or very precise
                // coordinates lose precision here.
                gpp.MinX = (float)Math.Min(gpp.MinX, curve.Points[idx].X);
                gpp.MaxX = (float)Math.Max(gpp.MaxX, curve.Points[idx].X);
                gpp.MinY = (float)Math.Min(gpp.MinY, curve.Points[idx].Y);
                gpp.MaxY = (float)Math.Max(gpp.MaxY, curve.Points[idx].Y);
            }   
        }            
        #endregion

        return gpp;
    }

    /// <summary>
    /// AutoScale is never set by Capture, so it stays false unless the caller sets it, and the
    /// saved Min/Max values are applied.
    /// </summary>
    public static void Restore(GraphPaneState gpp, ZedGraphControl zgc)
    {
        #region <Labels>

        zgc.GraphPane.Title.Text = gpp.Title;
        zgc.GraphPane.XAxis.Title.Text = gpp.XAxisTitle;
        zgc.GraphPane.YAxis.Title.Text = gpp.YAxisTitle;
        zgc.GraphPane.Y2Axis.Title.Text = gpp.Y2AxisTitle;

        zgc.GraphPane.Title.IsVisible = gpp.TitleVisible;
        zgc.GraphPane.XAxis.Title.IsVisible = gpp.XAxisTitleVisible;
        zgc.GraphPane.YAxis.Title.IsVisible = gpp.YAxisTitleVisible;
        zgc.GraphPane.Y2Axis.Title.IsVisible = gpp.Y2AxisTitleVisible;

        zgc.GraphPane.Title.FontSpec.Size = gpp.TitleFontSize;
        zgc.GraphPane.XAxis.Title.FontSpec.Size = gpp.XAxisTitleFontSize;
        zgc.GraphPane.YAxis.Title.FontSpec.Size = gpp.YAxisTitleFontSize;
        zgc.GraphPane.Y2Axis.Title.FontSpec.Size = gpp.Y2AxisTitleFontSize;
        #endregion

        #region <Axis-Labels>
        zgc.GraphPane.XAxis.Scale.FontSpec.Size = gpp.XScaleFontSize;
        zgc.GraphPane.YAxis.Scale.FontSpec.Size = gpp.YScaleFontSize;
        // Y2 scale font reuses the Y scale size; no separate Y2 size is captured.
        zgc.GraphPane.Y2Axis.Scale.FontSpec.Size = gpp.YScaleFontSize;
        #endregion

        #region <Axises>

        zgc.GraphPane.Y2Axis.IsVisible = gpp.Y2AxisVisible;

        zgc.GraphPane.XAxis.Type = gpp.XAxisType;
        zgc.GraphPane.YAxis.Type = gpp.YAxisType;
        zgc.GraphPane.Y2Axis.Type = gpp.Y2AxisType;

        if (!gpp.AutoScale)
        {
            zgc.GraphPane.XAxis.Scale.Min = gpp.XMin;
            zgc.GraphPane.XAxis.Scale.Max = gpp.XMax;
            zgc.GraphPane.YAxis.Scale.Min = gpp.YMin;
            zgc.GraphPane.YAxis.Scale.Max = gpp.YMax;
            zgc.GraphPane.Y2Axis.Scale.Min = gpp.Y2Min;
            zgc.GraphPane.Y2Axis.Scale.Max = gpp.Y2Max;
        }
        else
            zgc.RestoreScale(zgc.GraphPane);

        // Re-derives the X and Y axis types from the scale's IsLog, so only Linear or Log remain
        // after this point, whatever type was assigned above.
        if (!zgc.GraphPane.XAxis.Scale.IsLog) { zgc.GraphPane.XAxis.Type = AxisType.Linear; }
        if (zgc.GraphPane.XAxis.Scale.IsLog) { zgc.GraphPane.XAxis.Type = AxisType.Log; }

        if (!zgc.GraphPane.YAxis.Scale.IsLog) { zgc.GraphPane.YAxis.Type = AxisType.Linear; }
        if (zgc.GraphPane.YAxis.Scale.IsLog) { zgc.GraphPane.YAxis.Type = AxisType.Log; }

        #endregion

        // Assigns the snapshot's own list, so edits to the pane after this also change the
        // snapshot; restoring the same state twice shares one list.
        zgc.GraphPane.CurveList = gpp.Curves;

        // Must run after the curves and scales are set so the Y axis MajorStep read below is up to
        // date.
        zgc.AxisChange();

        #region <Y2-Axis-Settings>
        if (zgc.GraphPane.Y2Axis.IsVisible)
        {
            zgc.GraphPane.Y2Axis.MinorTic.IsOpposite = false;
            zgc.GraphPane.Y2Axis.MajorTic.IsOpposite = false;
            zgc.GraphPane.Y2Axis.MinorTic.IsAllTics = false;

            // Scales the Y2 step so its ticks line up with the Y ticks: Y max 100 with step 20 and
            // Y2 max 50 give a Y2 step of 10. A Y max of 0 makes this divide by zero, giving
            // infinity or NaN.
            zgc.GraphPane.Y2Axis.Scale.MajorStep = (zgc.GraphPane.Y2Axis.Scale.Max * zgc.GraphPane.YAxis.Scale.MajorStep) / zgc.GraphPane.YAxis.Scale.Max;
        }
        #endregion

        zgc.Invalidate();
    }
}
