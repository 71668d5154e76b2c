/*
 * Plots one result series per ZedGraph control. Each Update method builds a single curve from the
 * first SeriesSettings, with Buffer1 as X and another buffer as Y. It then titles the pane with
 * the Y peak and the X at which that peak occurs. The Create methods store the Y series in the
 * static SecondSeries and the Update methods read it right after, so the Create call must run
 * first in each update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ZedGraph;
using System.Windows.Forms;

internal sealed class GraphBuilder
{
    /// <summary>
    /// Y values of the last curve built by either Create method; both graph paths share it and
    /// every build overwrites it.
    /// </summary>
    public static double[] SecondSeries;

    public static void UpdateGraph(List<SeriesSettings> NLStr, ZedGraphControl CtrlGraph, Color cline, ToolKind Q4Mstr_r)
    {
        if (NLStr != null && NLStr.Count > 0)
        {
            // The tag joins the control name and the tool kind, e.g. a control named graph1 with
            // kind CSR gets "graph1CSR".
            CtrlGraph.GraphPane.Tag = CtrlGraph.Name.ToString() + Q4Mstr_r.ToString();
            CtrlGraph.GraphPane.CurveList = CreateAverageCurves(NLStr, cline);
            // The peak of SecondSeries is the value plotted on the Y axis; an empty series yields
            // 0 here and IndexOf then returns -1, so the title is only set when a peak is found.
            double Max_val = ((SecondSeries.OrderByDescending(x => x).ToList()).FirstOrDefault());
            int index = SecondSeries.ToList().IndexOf(Max_val);
            if (index >= 0)
            {
                // With SecondSeries [1, 3, 2] and Buffer1 [0, 0.1, 0.2] the peak 3 is at index 1,
                // giving "Max(3E+00) = 1E-01"; if the peak repeats, IndexOf takes its first index.
                CtrlGraph.GraphPane.Title.Text = "Max(" + Max_val.ToString("0.##E+00") + ")"
                    + " = " + NLStr[0].GetBuffer1()[index].ToString("0.##E+00") + "\r\n";
            }
            CtrlGraph.GraphPane.XAxis.Title.Text = "Time ( sec. )";
            CtrlGraph.GraphPane.YAxis.Title.Text = "Shear Strain(%)";
            // AxisChange rescales the axes to the new curve before Invalidate repaints the
            // control.
            CtrlGraph.AxisChange();
            CtrlGraph.Invalidate();

        }
    }
    /// <summary>
    /// Returns an empty CurveList for a null or empty list, leaving SecondSeries as it was.
    /// </summary>
    public static CurveList CreateAverageCurves(List<SeriesSettings> NLGStr, Color cline)
    {
        CurveList curveList = new CurveList();

        if (NLGStr != null && NLGStr.Count > 0)
        {
            LineItem lineaver = null;
            double[] values = Array.ConvertAll(NLGStr[0].GetBuffer1().ToArray(), d => (double)d);
            // Buffer5 supplies the Y values, and LineItem pairs them with the Buffer1 values by
            // position.
            SecondSeries = Array.ConvertAll(NLGStr[0].GetBuffer5().ToArray(), d => (double)d);
            lineaver = new LineItem(ResultKind.Average.ToString(), values, SecondSeries, cline, SymbolType.None);
            lineaver.Tag = "avglineitem";
            lineaver.Line.Width = 1.0f;
            curveList.Add(lineaver);
        }
        return curveList;

    }
    public static void UpdateGraphFromSecondSeries(List<SeriesSettings> NLStr, ZedGraphControl CtrlSig, Color cline, ToolKind Q4Mstr_r)
    {
        if (NLStr != null && NLStr.Count > 0)
        {
            CtrlSig.GraphPane.Tag = CtrlSig.Name.ToString() + Q4Mstr_r.ToString();
            CtrlSig.GraphPane.CurveList = CreateSecondSeriesCurves(NLStr, cline);
            double Max_val = ((SecondSeries.OrderByDescending(x => x).ToList()).FirstOrDefault());
            int index = SecondSeries.ToList().IndexOf(Max_val);
            if (index >= 0)
            {
                CtrlSig.GraphPane.Title.Text = "Max(" + Max_val.ToString("0.##E+00") + ")"
                    + " = " + NLStr[0].GetBuffer1()[index].ToString("0.##E+00") + "\r\n";
            }
            CtrlSig.GraphPane.XAxis.Title.Text = "Time ( sec. )";
            CtrlSig.GraphPane.YAxis.Title.Text = "Shear Strain(%)";
            CtrlSig.AxisChange();
            CtrlSig.Invalidate();

        }
    }
    public static CurveList CreateSecondSeriesCurves(List<SeriesSettings> NLGStr, Color cline)
    {
        CurveList curveList = new CurveList();

        if (NLGStr != null && NLGStr.Count > 0)
        {
            LineItem lineaver = null;
            double[] values = Array.ConvertAll(NLGStr[0].GetBuffer1().ToArray(), d => (double)d);
            // Same as CreateAverageCurves except that the Y values come from Buffer14.
            SecondSeries = Array.ConvertAll(NLGStr[0].GetBuffer14().ToArray(), d => (double)d);
            lineaver = new LineItem(ResultKind.Average.ToString(), values, SecondSeries, cline, SymbolType.None);
            lineaver.Tag = "avglineitem";
            lineaver.Line.Width = 1.0f;
            curveList.Add(lineaver);
        }
        return curveList;

    }

}
