/*
 * Builds and draws a smoothed ratio curve between two groups of series. At each sample index it
 * reduces the GetBuffer19 values across a group to one number, using mean, median or mode as
 * Paths.Position selects. It does this for both groups up to the Cutoff on s[0].GetBuffer3, then
 * divides the first argument's group by the s group. The builders store the results in the shared
 * static Periods and Ratios, and the plot methods read these right after building to title the
 * chart at the peak ratio. Both plot and build pairs run the same steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZedGraph;

internal sealed class TransferRatioPlotter
{
    #region "Output PS"
    /// <summary>
    /// Does nothing when list is null or empty; list is the numerator group and s the denominator.
    /// </summary>
    public static void PlotRatios(System.Collections.Generic.List<SeriesSettings> list, System.Collections.Generic.List<SeriesSettings> s, ZedGraphControl zedGraph, Color c, ToolKind nx)
    {
        if (list != null && list.Count > 0)
        {
            zedGraph.GraphPane.Tag = zedGraph.Name + nx.ToString();
            zedGraph.GraphPane.CurveList = BuildRatioCurves(list, s, c);
            // i is the first index holding the largest smoothed ratio. Periods[i] and its
            // reciprocal go into the title, so a peak at period 0.5 shows 2 and 0.5, each
            // formatted with the same resource format string.
            int i = Ratios.IndexOf(Ratios.Max());
            zedGraph.GraphPane.Title.Text = Paths.Position + ResourceStringCache.GetString(123443186) + (1 / Periods[i]).ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439409) + Periods[i].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439558);
            zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123373821);
            zedGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352822);
            // AxisChange recomputes the axis ranges for the new curves, and Invalidate requests a
            // repaint.
            zedGraph.AxisChange();
            zedGraph.Invalidate();
        }
    }

    /// <summary>
    /// Returns an empty CurveList when xx is null or empty. s needs at least one series, because
    /// its first entry sets both the loop length and the cutoff test.
    /// </summary>
    public static CurveList BuildRatioCurves(System.Collections.Generic.List<SeriesSettings> xx, System.Collections.Generic.List<SeriesSettings> s, Color c)
    {
        CurveList curveList = new CurveList();
        List<double> listIn_0 = null;
        List<double> lo_1 = null;
        if (xx != null && xx.Count > 0)
        {
            listIn_0 = new List<double>();
            for (int k = 0; k < s[0].GetBuffer10().Count; k++)
            {
                double[] vs = new double[s.Count];
                // Parallel.For returns only after all iterations finish, and each iteration writes
                // its own slot, so vs is complete before it is reduced.
                Parallel.For(0, s.Count, (i) => vs[i] = s[i].GetBuffer19()[k]);
                // Exactly one of the three branches adds a value; if Paths.Position is none of them,
                // the lists stay shorter and the ratio loop would read past their end.
                if (Paths.Position == Statistics.position.Average) listIn_0.Add(Statistics.Mean(vs.ToList()));
                if (Paths.Position == Statistics.position.Median) listIn_0.Add(Statistics.Median2(vs.ToList()));
                if (Paths.Position == Statistics.position.Mode) listIn_0.Add(Statistics.Mode2(vs.ToList()));
                // The index whose GetBuffer3 value first exceeds Cutoff is still added before the
                // break. With values 24, 26, 27 and a Cutoff of 25, the list gets two entries.
                if (s[0].GetBuffer3()[k] > Cutoff) break;
            }
            lo_1 = new List<double>();
            // Same reduction over xx. It uses s[0] for its bound and stop test, so both lists end
            // at the same index.
            for (int k = 0; k < s[0].GetBuffer10().Count; k++)
            {
                double[] vs = new double[xx.Count];
                Parallel.For(0, xx.Count, (i) => vs[i] = xx[i].GetBuffer19()[k]);
                if (Paths.Position == Statistics.position.Average) lo_1.Add(Statistics.Mean(vs.ToList()));
                if (Paths.Position == Statistics.position.Median) lo_1.Add(Statistics.Median2(vs.ToList()));
                if (Paths.Position == Statistics.position.Mode) lo_1.Add(Statistics.Mode2(vs.ToList()));
                if (s[0].GetBuffer3()[k] > Cutoff) break;
            }

            Periods = new System.Collections.Generic.List<double>();
            Ratios = new System.Collections.Generic.List<double>();
            // Visits the same indices as the two loops above, so lo_1 and listIn_0 have an entry
            // at every xp this loop reaches.
            for (int xp = 0; xp < s[0].GetBuffer10().Count; xp++)
            {
                Periods.Add(s[0].GetBuffer3()[xp]);
                Ratios.Add(lo_1[xp] / listIn_0[xp]);
                // Periods at or below 0.05 get a ratio of 1 whatever the data; a period of 0.04
                // with values 3 over 1 stores 1, not 3.
                if (Periods[xp] <= 0.05f) Ratios[xp] = 1;
                if (s[0].GetBuffer3()[xp] > Cutoff) break;
            }

            // A window of ones as long as Ratios goes to ApplyWindow, and the result is passed to
            // Smoother.Smooth with 5 as its second argument.
            double[] window = ArrayFactory.CreateOnes(ArrayFactory.ElementType.Double, Ratios.Count);
            Ratios = Geometry.ApplyWindow(Ratios.ToArray(), window).ToList();
            Ratios = Smoother.Smooth(Ratios, 5);

            // Only the colour, periods and ratios are given; the other four arguments are null.
            curveList = CurveBuilder.CreateStatCurves(c, Periods.ToArray(), Ratios.ToArray(), null, null, null, null);
        }

        return curveList;
    }
    #endregion

    #region "Output PC"
    /// <summary>
    /// Same steps and result as PlotRatios, using BuildRatioCurvesSwapped.
    /// </summary>
    public static void PlotRatiosSwapped(System.Collections.Generic.List<SeriesSettings> list, System.Collections.Generic.List<SeriesSettings> s, ZedGraphControl zedGraph, Color c, ToolKind nx)
    {
        if (list != null && list.Count > 0)
        {
            zedGraph.GraphPane.Tag = zedGraph.Name + nx.ToString();
            zedGraph.GraphPane.CurveList = BuildRatioCurvesSwapped(list, s, c);
            int i = Ratios.IndexOf(Ratios.Max());
            zedGraph.GraphPane.Title.Text = Paths.Position + ResourceStringCache.GetString(123443186) + (1 / Periods[i]).ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439409) + Periods[i].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439558);
            zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123373821);
            zedGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352822);
            zedGraph.AxisChange();
            zedGraph.Invalidate();
        }
    }

    /// <summary>
    /// Runs the same steps as BuildRatioCurves; only the order in which Ratios and Periods are
    /// reset differs.
    /// </summary>
    public static CurveList BuildRatioCurvesSwapped(System.Collections.Generic.List<SeriesSettings> xx, System.Collections.Generic.List<SeriesSettings> s, Color c)
    {
        CurveList curveList = new CurveList();
        List<double> listIn_0 = null;
        List<double> lo_1 = null;
        if (xx != null && xx.Count > 0)
        {
            listIn_0 = new List<double>();
            for (int k = 0; k < s[0].GetBuffer10().Count; k++)
            {
                double[] vs = new double[s.Count];
                Parallel.For(0, s.Count, (i) => vs[i] = s[i].GetBuffer19()[k]);
                if (Paths.Position == Statistics.position.Average) listIn_0.Add(Statistics.Mean(vs.ToList()));
                if (Paths.Position == Statistics.position.Median) listIn_0.Add(Statistics.Median2(vs.ToList()));
                if (Paths.Position == Statistics.position.Mode) listIn_0.Add(Statistics.Mode2(vs.ToList()));
                if (s[0].GetBuffer3()[k] > Cutoff) break;
            }
            lo_1 = new List<double>();
            for (int k = 0; k < s[0].GetBuffer10().Count; k++)
            {
                double[] vs = new double[xx.Count];
                Parallel.For(0, xx.Count, (i) => vs[i] = xx[i].GetBuffer19()[k]);
                if (Paths.Position == Statistics.position.Average) lo_1.Add(Statistics.Mean(vs.ToList()));
                if (Paths.Position == Statistics.position.Median) lo_1.Add(Statistics.Median2(vs.ToList()));
                if (Paths.Position == Statistics.position.Mode) lo_1.Add(Statistics.Mode2(vs.ToList()));
                if (s[0].GetBuffer3()[k] > Cutoff) break;
            }

            Ratios = new System.Collections.Generic.List<double>();
            Periods = new System.Collections.Generic.List<double>();
            for (int xp = 0; xp < s[0].GetBuffer10().Count; xp++)
            {
                Periods.Add(s[0].GetBuffer3()[xp]);
                Ratios.Add(lo_1[xp] / listIn_0[xp]);
                if (Periods[xp] <= 0.05f) Ratios[xp] = 1;
                if (s[0].GetBuffer3()[xp] > Cutoff) break;
            }
            double[] window = ArrayFactory.CreateOnes(ArrayFactory.ElementType.Double, Ratios.Count);
            Ratios = Geometry.ApplyWindow(Ratios.ToArray(), window).ToList();
            Ratios = Smoother.Smooth(Ratios, 5);

            curveList = CurveBuilder.CreateStatCurves(c, Periods.ToArray(), Ratios.ToArray(), null, null, null, null);
        }

        return curveList;
    }


    #endregion

    /// <summary>
    /// Bound on s[0].GetBuffer3 values; the first sample above it is the last one used.
    /// </summary>
    private static float Cutoff = 25;


    /// <summary>
    /// Replaced on every builder call, so these hold the periods and smoothed ratios from the most
    /// recent build.
    /// </summary>
    public static System.Collections.Generic.List<double> Periods;
    public static System.Collections.Generic.List<double> Ratios;
}
