/*
 * Copies a ZedGraph pane's titles, visibility flags, font sizes, axis types and ranges, plus a
 * clone of its curve list, into a plain object, and later writes them back to a control. Capture
 * also keeps the caller's selection, line style and width, and scans the cloned curves for the
 * bounding box of the data. Restore applies labels, then axes and ranges, then installs the stored
 * curves, recomputes the axes and aligns the Y2 ticks before repainting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZedGraph;

public sealed class GraphPaneState
{
    #region <Public-variables>

    public ToolKind Template;
    public ChartKind Kind;
    /// <summary>
    /// Set by Capture from lineWidth, while Index gets lineStyle.
    /// </summary>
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

    /// <summary>
    /// Restore reads this flag to choose between the stored ranges and RestoreScale. Capture never
    /// sets it, so it stays false unless the caller changes it.
    /// </summary>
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

    /// <summary>
    /// Bounding box of all curve points, unlike the axis ranges above. With no points it keeps its
    /// start values, MinX float.MaxValue and MaxX float.MinValue.
    /// </summary>
    public float MinX;
    public float MaxX;
    public float MinY;
    public float MaxY;

    #endregion

    public static GraphPaneState Capture(ZedGraphControl zgc, List<int> zone_indices, int lineStyle, float lineWidth) 
    {
        GraphPaneState state = new GraphPaneState();

        // A null Tag throws on ToString here.
        state.Template = Geometry.ParseEnum<ToolKind>((zgc.GraphPane.Tag).ToString());
        // Kind is taken from the first curve only. With no curves, or a first curve that is
        // neither line nor bar, it keeps its default.
        if (zgc.GraphPane.CurveList.Count > 0)
        {
            if (zgc.GraphPane.CurveList[0].IsLine)
                state.Kind = ChartKind.line;
            if (zgc.GraphPane.CurveList[0].IsBar)
                state.Kind = ChartKind.Bar;
        }
        state.Index = lineStyle;
        state.Ratio = lineWidth;
        state.Selection = zone_indices;

        #region <Labels>

        state.Title = zgc.GraphPane.Title.Text;
        state.XAxisTitle = zgc.GraphPane.XAxis.Title.Text;
        state.YAxisTitle = zgc.GraphPane.YAxis.Title.Text;
        state.Y2AxisTitle = zgc.GraphPane.Y2Axis.Title.Text;

        state.TitleVisible = zgc.GraphPane.Title.IsVisible;
        state.XAxisTitleVisible = zgc.GraphPane.XAxis.Title.IsVisible;
        state.YAxisTitleVisible = zgc.GraphPane.YAxis.Title.IsVisible;
        state.Y2AxisTitleVisible = zgc.GraphPane.Y2Axis.Title.IsVisible;

        state.TitleFontSize = zgc.GraphPane.Title.FontSpec.Size;
        state.XAxisTitleFontSize = zgc.GraphPane.XAxis.Title.FontSpec.Size;
        state.YAxisTitleFontSize = zgc.GraphPane.YAxis.Title.FontSpec.Size;
        state.Y2AxisTitleFontSize = zgc.GraphPane.Y2Axis.Title.FontSpec.Size;

        #endregion

        #region <Axises>

        state.Y2AxisVisible = zgc.GraphPane.Y2Axis.IsVisible;

        state.XScaleFontSize = zgc.GraphPane.XAxis.Scale.FontSpec.Size;
        state.YScaleFontSize = zgc.GraphPane.YAxis.Scale.FontSpec.Size;

        state.XAxisType = zgc.GraphPane.XAxis.Scale.Type;
        state.YAxisType = zgc.GraphPane.YAxis.Scale.Type;
        state.Y2AxisType = zgc.GraphPane.Y2Axis.Scale.Type;

        state.XMin = (float)zgc.GraphPane.XAxis.Scale.Min;
        state.XMax = (float)zgc.GraphPane.XAxis.Scale.Max;
        state.YMin = (float)zgc.GraphPane.YAxis.Scale.Min;
        state.YMax = (float)zgc.GraphPane.YAxis.Scale.Max;
        state.Y2Min = (float)zgc.GraphPane.Y2Axis.Scale.Min;
        state.Y2Max = (float)zgc.GraphPane.Y2Axis.Scale.Max;

        #endregion

        // The clone stops later adds or removals on the pane's list from changing the snapshot,
        // and the scan below reads this copy.
        state.Curves = (CurveList)zgc.GraphPane.CurveList.Clone();

        #region <Min-Max-Points> 
        state.MinX = Single.MaxValue;
        state.MaxX = Single.MinValue;
        state.MinY = Single.MaxValue;
        state.MaxY = Single.MinValue;
        
        // Example: points (1,5) and (3,2) give MinX 1, MaxX 3, MinY 2 and MaxY 5.
        foreach (CurveItem curve in state.Curves)
        {
            for (int idx = 0; idx < curve.NPts; idx++)
            {
                state.MinX = (float)Math.Min(state.MinX, curve.Points[idx].X);
                state.MaxX = (float)Math.Max(state.MaxX, curve.Points[idx].X);
                state.MinY = (float)Math.Min(state.MinY, curve.Points[idx].Y);
                state.MaxY = (float)Math.Max(state.MaxY, curve.Points[idx].Y);
            }   
        }            
        #endregion

        return state;
    }

    /// <summary>
    /// Order matters here: ranges are set before the curves are installed and AxisChange runs, and
    /// the Y2 step is derived only after AxisChange has recomputed the scales.
    /// </summary>
    public static void Restore(GraphPaneState state, ZedGraphControl zgc)
    {
        #region <Labels>

        zgc.GraphPane.Title.Text = state.Title;
        zgc.GraphPane.XAxis.Title.Text = state.XAxisTitle;
        zgc.GraphPane.YAxis.Title.Text = state.YAxisTitle;
        zgc.GraphPane.Y2Axis.Title.Text = state.Y2AxisTitle;

        zgc.GraphPane.Title.IsVisible = state.TitleVisible;
        zgc.GraphPane.XAxis.Title.IsVisible = state.XAxisTitleVisible;
        zgc.GraphPane.YAxis.Title.IsVisible = state.YAxisTitleVisible;
        zgc.GraphPane.Y2Axis.Title.IsVisible = state.Y2AxisTitleVisible;

        zgc.GraphPane.Title.FontSpec.Size = state.TitleFontSize;
        zgc.GraphPane.XAxis.Title.FontSpec.Size = state.XAxisTitleFontSize;
        zgc.GraphPane.YAxis.Title.FontSpec.Size = state.YAxisTitleFontSize;
        zgc.GraphPane.Y2Axis.Title.FontSpec.Size = state.Y2AxisTitleFontSize;
        #endregion

        #region <Axis-Labels>
        zgc.GraphPane.XAxis.Scale.FontSpec.Size = state.XScaleFontSize;
        zgc.GraphPane.YAxis.Scale.FontSpec.Size = state.YScaleFontSize;
        zgc.GraphPane.Y2Axis.Scale.FontSpec.Size = state.YScaleFontSize;
        #endregion

        #region <Axises>

        zgc.GraphPane.Y2Axis.IsVisible = state.Y2AxisVisible;

        zgc.GraphPane.XAxis.Type = state.XAxisType;
        zgc.GraphPane.YAxis.Type = state.YAxisType;
        zgc.GraphPane.Y2Axis.Type = state.Y2AxisType;

        // With AutoScale off the stored ranges are set by hand. Otherwise RestoreScale returns the
        // pane to its own scaling.
        if (!state.AutoScale)
        {
            zgc.GraphPane.XAxis.Scale.Min = state.XMin;
            zgc.GraphPane.XAxis.Scale.Max = state.XMax;
            zgc.GraphPane.YAxis.Scale.Min = state.YMin;
            zgc.GraphPane.YAxis.Scale.Max = state.YMax;
            zgc.GraphPane.Y2Axis.Scale.Min = state.Y2Min;
            zgc.GraphPane.Y2Axis.Scale.Max = state.Y2Max;
        }
        else
            zgc.RestoreScale(zgc.GraphPane);

        // X and Y types are derived again from the scale after the stored types are set. A log
        // scale stays Log and any other type ends as Linear. Y2 is left as stored.
        if (!zgc.GraphPane.XAxis.Scale.IsLog) { zgc.GraphPane.XAxis.Type = AxisType.Linear; }
        if (zgc.GraphPane.XAxis.Scale.IsLog) { zgc.GraphPane.XAxis.Type = AxisType.Log; }

        if (!zgc.GraphPane.YAxis.Scale.IsLog) { zgc.GraphPane.YAxis.Type = AxisType.Linear; }
        if (zgc.GraphPane.YAxis.Scale.IsLog) { zgc.GraphPane.YAxis.Type = AxisType.Log; }

        #endregion

        // The state's own list becomes the pane's list, so later edits to the pane's curves also
        // change state.Curves.
        zgc.GraphPane.CurveList = state.Curves;

        // The Y2 step below reads the Y Max and MajorStep that AxisChange leaves.
        zgc.AxisChange();

        #region <Y2-Axis-Settings>
        if (zgc.GraphPane.Y2Axis.IsVisible)
        {
            // Y2 major ticks are not mirrored onto the opposite side, and all Y2 minor ticks are
            // switched off.
            zgc.GraphPane.Y2Axis.MinorTic.IsOpposite = false;
            zgc.GraphPane.Y2Axis.MajorTic.IsOpposite = false;
            zgc.GraphPane.Y2Axis.MinorTic.IsAllTics = false;

            // Scales the Y2 step so its ticks line up with the Y ticks: Y max 100 with step 20 and
            // Y2 max 50 give a Y2 step of 10. A Y max of 0 gives no ratio, so Y2 keeps its own
            // step.
            if (zgc.GraphPane.YAxis.Scale.Max != 0)
                zgc.GraphPane.Y2Axis.Scale.MajorStep = (zgc.GraphPane.Y2Axis.Scale.Max * zgc.GraphPane.YAxis.Scale.MajorStep) / zgc.GraphPane.YAxis.Scale.Max;
        }
        #endregion

        zgc.Invalidate();
    }
}
