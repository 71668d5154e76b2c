/*
 * Computes a recovery curve and draws it on a ZedGraph pane. For each index h, each measured
 * series' GetBuffer16 value is divided by the matching reference series' value, and the ratios are
 * reduced with the statistic chosen by Paths.Position. The results are plotted against
 * measured[0]'s GetBuffer2 values. BuildCurves and BuildSecondaryCurves fill the shared static
 * PositionStats, and the matching Plot method reads it right after to put the x value of the
 * largest statistic in the title. The primary and secondary pairs run the same steps and write to
 * the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;

class ChartBuilder
{
    public ChartBuilder()
    {
    }

    /// <summary>
    /// For each index h, this takes the ratio measured/reference across all series and reduces it
    /// with the statistic selected in Paths.Position. The result is stored in the shared static
    /// PositionStats, which PlotChart reads right after.
    /// </summary>
    public static CurveList BuildCurves(List<SeriesSettings> measured, List<SeriesSettings> reference, Color col)
    {
        CurveList table = new CurveList();

        if (measured != null && measured.Count > 0)
        {
            // PositionStats is replaced on each build, so it only holds the latest values. If
            // Paths.Position matches none of the three branches below, nothing is added for that
            // h.
            PositionStats = new List<double>();
            object syncRoot = new object();

            // The loop count comes from reference[0].GetBuffer7(), but the values come from
            // GetBuffer16. Each series' GetBuffer16 needs at least that many entries, and measured
            // needs at least reference.Count series.
            for (int h = 0; h < reference[0].GetBuffer7().Count; h++)
            {
                List<double> samples = new List<double>();

                // The series are visited in parallel, and the lock serialises the Add calls
                // because List<double> is not safe for concurrent writes. The order of samples
                // therefore does not follow index.
                Parallel.For(0, reference.Count, index =>
                {
                    lock (syncRoot)
                    {
                        // For example, a measured value of 2.0 over a reference value of 4.0 adds
                        // 0.5.
                        samples.Add(measured[index].GetBuffer16()[h] / reference[index].GetBuffer16()[h]);
                    }
                });

                if (Paths.Position == Statistics.position.Average)
                    PositionStats.Add(Statistics.Mean(samples));

                if (Paths.Position == Statistics.position.Median)
                    PositionStats.Add(Statistics.Median2(samples));

                if (Paths.Position == Statistics.position.Mode)
                    PositionStats.Add(Statistics.Mode2(samples));
            }

            // GetBuffer2's floats are widened to double for ZedGraph. The curve pairs xval[k] with
            // PositionStats[k], so GetBuffer2 and the h loop share indexing.
            double[] xval = Array.ConvertAll<float, double>(measured[0].GetBuffer2().ToArray(), delegate (float f) { return (double)f; });
            table = CurveBuilder.CreateStatCurves(col, xval, PositionStats.ToArray(), null, null, null, null);
        }
        return table;
    }

    public static void PlotChart(List<SeriesSettings> measured, List<SeriesSettings> reference, ZedGraphControl graph, Color col, ToolKind tool)
    {
        if (measured != null && measured.Count > 0)
        {
            // The tag joins the control name and the tool. For example, "graph1" and SliceLine
            // give "graph1SliceLine".
            graph.GraphPane.Tag = graph.Name.ToString() + tool.ToString();
            graph.GraphPane.CurveList = BuildCurves(measured, reference, col);

            // IndexOf returns the first position holding the maximum, so ties go to the lowest
            // index. That index is then used into measured[0].GetBuffer2() to find the matching x
            // value.
            int index = PositionStats.IndexOf(PositionStats.Max());

            // The second title line is the wavelength in nm, 1e7 over the wavenumber in 1/cm. For
            // example, 5000 gives 2000.00.
            graph.GraphPane.Title.Text = Paths.Position + ": " + measured[0].GetBuffer2()[index].ToString("F2") + " (1/cm)\nlambda mid: " + (1e7f / measured[0].GetBuffer2()[index]).ToString("F2") + " (nm)";
            graph.GraphPane.XAxis.Title.Text = "Wavenumber (1/cm)";
            graph.GraphPane.YAxis.Title.Text = "Recover Factor";

            // AxisChange rescales the axes to the new curves before Invalidate queues the repaint.
            // Without it, the pane would keep the previous ranges.
            graph.AxisChange();
            graph.Invalidate();
        }
    }

    public static CurveList BuildSecondaryCurves(List<SeriesSettings> measured, List<SeriesSettings> reference, Color col)
    {
        CurveList table = new CurveList();

        if (measured != null && measured.Count > 0)
        {
            // This overwrites the same PositionStats that BuildCurves fills, so the list reflects
            // whichever build ran last.
            PositionStats = new List<double>();
            object syncRoot = new object();

            for (int h = 0; h < reference[0].GetBuffer7().Count; h++)
            {
                List<double> samples = new List<double>();

                Parallel.For(0, reference.Count, index =>
                {
                    lock (syncRoot)
                    {
                        samples.Add(measured[index].GetBuffer16()[h] / reference[index].GetBuffer16()[h]);
                    }
                });

                if (Paths.Position == Statistics.position.Average)
                    PositionStats.Add(Statistics.Mean(samples));

                if (Paths.Position == Statistics.position.Median)
                    PositionStats.Add(Statistics.Median2(samples));

                if (Paths.Position == Statistics.position.Mode)
                    PositionStats.Add(Statistics.Mode2(samples));
            }

            double[] xval = Array.ConvertAll<float, double>(measured[0].GetBuffer2().ToArray(), delegate (float f) { return (double)f; });
            table = CurveBuilder.CreateStatCurves(col, xval, PositionStats.ToArray(), null, null, null, null);
        }
        return table;
    }

    public static void PlotSecondaryChart(List<SeriesSettings> measured, List<SeriesSettings> reference, ZedGraphControl graph, Color col, ToolKind tool)
    {
        if (measured != null && measured.Count > 0)
        {
            graph.GraphPane.Tag = graph.Name.ToString() + tool.ToString();
            graph.GraphPane.CurveList = BuildSecondaryCurves(measured, reference, col);

            // The index is taken from PositionStats as left by BuildSecondaryCurves just above.
            int index = PositionStats.IndexOf(PositionStats.Max());

            graph.GraphPane.Title.Text = Paths.Position + ": " + measured[0].GetBuffer2()[index].ToString("F2") + " (1/cm)\nlambda mid: " + (1e7f / measured[0].GetBuffer2()[index]).ToString("F2") + " (nm)";
            graph.GraphPane.XAxis.Title.Text = "Wavenumber (1/cm)";
            graph.GraphPane.YAxis.Title.Text = "Recover Factor";

            graph.AxisChange();
            graph.Invalidate();
        }
    }

    /// <summary>
    /// Shared by both build and plot pairs, and set only by the two build methods.
    /// </summary>
    public static List<double> PositionStats;
}
