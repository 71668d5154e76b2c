using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using VisualNet.PlugIn;
using VisualNet.PlugIn.ColorStyleX;
using VisualNet.PlugIn.GeoX;
using VisualNet.PlugIn.ZedGraphX;
using ZedGraph;

/// <summary>
/// Plotting helpers that replace or extend the curves of a ZedGraph pane.
/// </summary>
internal sealed class PlotHelper
{
    /// <summary>
    /// Shared across calls: each Create method overwrites it, and the Plot methods read it right
    /// after, so the create call must come first.
    /// </summary>
    public static double[] sampleValues;                       // values of the last plotted curve

    /// <summary>
    /// Plots the measured curve and titles the pane with its peak value.
    /// </summary>
    /// <param name="vFSFn"> The list of series settings. </param>
    /// <param name="zgc">   The graph control. </param>
    public static void PlotCurvePeak(List<SeriesSettings> vFSFn, ZedGraphControl zgc, Color _color, ToolKind _ProcNo)
    {
        if (vFSFn != null && vFSFn.Count > 0)
        {
            // The tag combines the control name and tool kind so the pane can be identified later.
            zgc.GraphPane.Tag = zgc.Name.ToString() + _ProcNo.ToString();

            zgc.GraphPane.CurveList = CreateMeasuredCurves(vFSFn, _color);

            // FirstOrDefault yields 0 on an empty array; IndexOf then gives -1, so the title is only
            // set when a peak is found.
            double lb_max = sampleValues.OrderByDescending(zj => zj).FirstOrDefault();
            // IndexOf returns the first occurrence, so with repeated peak values the leftmost
            // position is used.
            int lb_maxIndex = sampleValues.ToList().IndexOf(lb_max);

            // The peak's X position is read from the first buffer at the same index, so both
            // buffers must have matching lengths.
            if (lb_maxIndex >= 0)
            {
                zgc.GraphPane.Title.Text = ResourceStringCache.GetString(123439284) + lb_max.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439450) + vFSFn[0].GetBuffer1()[lb_maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
            }
            zgc.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
            zgc.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123392290);
            zgc.AxisChange();
            zgc.Invalidate();
        }
    }

    /// <summary>
    /// Creates the curve of the measured values.
    /// </summary>
    /// <param name="vFSFn"> The list of series settings. </param>
    /// <param name="by">    The curve color. </param>
    /// <returns>   A CurveList. </returns>
    public static CurveList CreateMeasuredCurves(List<SeriesSettings> vFSFn, Color by)
    {
        CurveList lb_myCurveListTmp = new CurveList();

        if (vFSFn != null && vFSFn.Count > 0)
        {
            LineItem vCI = null;

            // X values come from the first buffer and Y values from the fourth, paired by index.
            double[] x = Array.ConvertAll(vFSFn[0].GetBuffer1().ToArray(), zj => (double)zj);
            // Stored in the static field so the caller can find the peak without rebuilding the
            // curve.
            sampleValues = Array.ConvertAll(vFSFn[0].GetBuffer4().ToArray(), zj => (double)zj);

            vCI = new LineItem(ResultKind.Average.ToString(), x, sampleValues, by, SymbolType.None);
            vCI.Tag = ResourceStringCache.GetString(123439481);
            vCI.Line.Width = 1;

            lb_myCurveListTmp.Add(vCI);
        }

        return lb_myCurveListTmp;
    }

    /// <summary>
    /// Plots the axis curve and titles the pane with its peak value.
    /// </summary>
    /// <param name="vFSFn"> The list of series settings. </param>
    /// <param name="zgc">   The graph control. </param>
    public static void PlotCurvePeakAlt(List<SeriesSettings> vFSFn, ZedGraphControl zgc, Color _color, ToolKind _ProcNo)
    {
        if (vFSFn != null && vFSFn.Count > 0)
        {
            zgc.GraphPane.Tag = zgc.Name.ToString() + _ProcNo.ToString();

            // Same flow as PlotCurvePeak, except the Y values come from the thirteenth buffer.
            zgc.GraphPane.CurveList = CreateAxisCurves(vFSFn, _color);

            double lb_max = sampleValues.OrderByDescending(zj => zj).FirstOrDefault();
            int lb_maxIndex = sampleValues.ToList().IndexOf(lb_max);

            if (lb_maxIndex >= 0)
            {
                zgc.GraphPane.Title.Text = ResourceStringCache.GetString(123439284) + lb_max.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439450) + vFSFn[0].GetBuffer1()[lb_maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
            }
            zgc.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
            zgc.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123392290);
            zgc.AxisChange();
            zgc.Invalidate();
        }
    }

    /// <summary>
    /// Creates the curve of the axis values.
    /// </summary>
    /// <param name="vFSFn"> The list of series settings. </param>
    /// <param name="by">    The curve color. </param>
    /// <returns>   A CurveList. </returns>
    public static CurveList CreateAxisCurves(List<SeriesSettings> vFSFn, Color by)
    {
        CurveList lb_myCurveListTmp = new CurveList();

        if (vFSFn != null && vFSFn.Count > 0)
        {
            LineItem vCI = null;

            double[] x = Array.ConvertAll(vFSFn[0].GetBuffer1().ToArray(), zj => (double)zj);
            // Overwrites sampleValues with the axis values, replacing any measured values left
            // from an earlier plot.
            sampleValues = Array.ConvertAll(vFSFn[0].GetBuffer13().ToArray(), zj => (double)zj);

            vCI = new LineItem(ResultKind.Average.ToString(), x, sampleValues, by, SymbolType.None);
            vCI.Tag = ResourceStringCache.GetString(123439481);
            vCI.Line.Width = 1;

            lb_myCurveListTmp.Add(vCI);
        }

        return lb_myCurveListTmp;
    }

    /// <summary>
    /// Adds a shaded band between the row and column positions, bounded by the corner X value.
    /// </summary>
    /// <param name="vFSFn"> The list of series settings. </param>
    /// <param name="zgc">   The graph control. </param>
    public static void AddAverageXBand(List<SeriesSettings> vFSFn, ZedGraphControl zgc)
    {
        // Only null is checked; an empty list throws on the index below.
        if (vFSFn != null)
        {
            // Five points close the rectangle back onto its start, for example row 2, column 5,
            // threshold 10, corner X 3 gives corners (20,-3), (20,3), (50,3), (50,-3), (20,-3).
            double[] x = new double[5];
            x[0] = vFSFn[0].GetRowIndex() * vFSFn[0].GetThreshold();
            x[1] = vFSFn[0].GetRowIndex() * vFSFn[0].GetThreshold();
            x[2] = vFSFn[0].GetColumnIndex() * vFSFn[0].GetThreshold();
            x[3] = vFSFn[0].GetColumnIndex() * vFSFn[0].GetThreshold();
            x[4] = x[0];

            double[] y = new double[5];
            y[0] = -vFSFn[0].CornerA.X;
            y[1] = vFSFn[0].CornerA.X;
            y[2] = vFSFn[0].CornerA.X;
            y[3] = -vFSFn[0].CornerA.X;
            y[4] = y[0];

            LineItem curve_ellipse = zgc.GraphPane.AddCurve(ResultKind.External.ToString(), x, y, Color.Green, SymbolType.None);
            curve_ellipse.Line.Style = DashStyle.Dash;
            // A zero-width outline leaves the translucent fill as the visible part of the band.
            curve_ellipse.Line.Width = 0;
            curve_ellipse.Line.Fill = new Fill(Color.FromArgb(25, 0, 128, 255));
            curve_ellipse.Line.IsVisible = true;
            curve_ellipse.Tag = ResourceStringCache.GetString(123387528);

            zgc.AxisChange();
            zgc.Invalidate();
        }
    }

    /// <summary>
    /// Adds a shaded band between the row and column positions, bounded by the corner Y value.
    /// </summary>
    /// <param name="vFSFn"> The list of series settings. </param>
    /// <param name="zgc">   The graph control. </param>
    public static void AddAverageYBand(List<SeriesSettings> vFSFn, ZedGraphControl zgc)
    {
        if (vFSFn != null)
        {
            double[] x = new double[5];
            x[0] = vFSFn[0].GetRowIndex() * vFSFn[0].GetThreshold();
            x[1] = vFSFn[0].GetRowIndex() * vFSFn[0].GetThreshold();
            x[2] = vFSFn[0].GetColumnIndex() * vFSFn[0].GetThreshold();
            x[3] = vFSFn[0].GetColumnIndex() * vFSFn[0].GetThreshold();
            x[4] = x[0];

            double[] y = new double[5];
            y[0] = -vFSFn[0].CornerA.Y;
            y[1] = vFSFn[0].CornerA.Y;
            y[2] = vFSFn[0].CornerA.Y;
            y[3] = -vFSFn[0].CornerA.Y;
            y[4] = y[0];

            LineItem curve_ellipse = zgc.GraphPane.AddCurve(ResultKind.External.ToString(), x, y, Color.Green, SymbolType.None);
            curve_ellipse.Line.Style = DashStyle.Dash;
            curve_ellipse.Line.Width = 0;
            curve_ellipse.Line.Fill = new Fill(Color.FromArgb(25, 0, 128, 255));
            curve_ellipse.Line.IsVisible = true;
            curve_ellipse.Tag = ResourceStringCache.GetString(123387528);

            zgc.AxisChange();
            zgc.Invalidate();
        }
    }

    /// <summary>
    /// Builds the curve of the first series' y buffer over its x buffer; values receives those y
    /// values so the caller can search the peak without rebuilding the curve.
    /// </summary>
    public static CurveList CreateCurves(List<SeriesSettings> series, Func<SeriesSettings, List<float>> x, Func<SeriesSettings, List<float>> y, Color color, out double[] values)
    {
        values = new double[0];
        if (series == null || series.Count == 0)
        {
            return new CurveList();
        }
        values = Array.ConvertAll(y(series[0]).ToArray(), v => (double)v);
        return CurveBuilder.CreateStatCurves(color, Array.ConvertAll(x(series[0]).ToArray(), v => (double)v), values, null, null, null, null);
    }

    /// <summary>
    /// Replaces the pane's curves and titles, then rescales and repaints.
    /// </summary>
    public static void ShowCurves(ZedGraphControl zgc, ToolKind kind, CurveList curves, string title, string xTitle, string yTitle)
    {
        zgc.GraphPane.Tag = zgc.Name.ToString() + kind.ToString();
        zgc.GraphPane.CurveList = curves;
        zgc.GraphPane.Title.Text = title;
        zgc.GraphPane.XAxis.Title.Text = xTitle;
        zgc.GraphPane.YAxis.Title.Text = yTitle;
        zgc.AxisChange();
        zgc.Invalidate();
    }
}
