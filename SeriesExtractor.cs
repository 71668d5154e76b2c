/*
 * Pulls plotted curves from the model. ExtractSeries makes one point list for each flagged series
 * of every visible layer, pairing each connection's X with its ldj value for that layer and
 * series. AverageSeries then folds those lists into one mean curve, point by point.
 */
using System.Linq;
using System.Collections.Generic;
using ZedGraph;

internal sealed class SeriesExtractor
{
    public static List<PointPairList> ExtractSeries(MainForm form)
    {
        var layer = 0;
        var series = 0;

        var x = 0f;
        var y = 0f;

        var result = new List<PointPairList>();

        for (layer = 0; layer < form.Layers.Count; layer++)
        {
            if (form.Layers[layer].GetIsVisible() == true)
            {
                // GetMultiplier sets how many series are checked, so Flags and each ldj row must
                // have at least that many entries.
                for (series = 0; series < form.Layers[layer].GetMultiplier(); series++)
                {
                    if (form.Layers[layer].Flags[series])
                    {
                        PointPairList points = new PointPairList();

                        // Every list gets one point per connection, in the same order, which lets
                        // AverageSeries match points by index.
                        foreach (Cell cell in form.ModelData.Connections)
                        {
                            x = cell.X;
                            y = cell.ldj[layer][series];
                            points.Add(x, y);
                        }

                        result.Add(points);
                    }
                }
            }
        }

        return result;
    }

    public static PointPairList AverageSeries(MainForm form, List<PointPairList> series)
    {
        var result = new PointPairList();
        if (series.Count > 0)
        {
            // The length comes from the first list, so every other list must be at least as long,
            // and no lists at all give an empty result.
            for (int i = 0; i < series[0].Count; i++)
            {
                List<double> xs = new List<double>();
                List<double> ys = new List<double>();

                foreach (PointPairList list in series)
                {
                    xs.Add(list[i].X);
                    ys.Add(list[i].Y);
                }

                // mean point
                result.Add(xs.Average(), ys.Average());
            }
        }
        return result;
    }
}
