/*
 * Turns per-cell model values into ZedGraph point lists and averages them pointwise. BuildSeries
 * emits one list for each flagged channel of each enabled layer. Each list holds one point per
 * connection cell, so all lists share the same length and X order, which AverageSeries relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;

internal sealed class SeriesBuilder
{
    public SeriesBuilder()
    {
    }

    public static List<PointPairList> BuildSeries(MainForm mainForm)
    {
        List<PointPairList> seriesList = new List<PointPairList>();
        float x = 0.0f;
        float y = 0.0f;
        for (int layerIndex = 0; layerIndex < mainForm.Layers.Count; ++layerIndex)
        {
            if (mainForm.Layers[layerIndex].GetIsEnabled())
            {
                // Flags is indexed by channel, so it needs at least GetMultiplier() entries.
                for (int channel = 0; channel < mainForm.Layers[layerIndex].GetMultiplier(); ++channel)
                {
                    if (mainForm.Layers[layerIndex].Flags[channel])
                    {
                        PointPairList pointPairList = new PointPairList();
                        foreach (Cell cell in mainForm.ModelData.Connections)
                        {
                            x = cell.X;
                            // Y is the cell's value for this layer and channel divided by the
                            // layer's CornerA.Y, so a value of 5 with CornerA.Y of 2 gives 2.5.
                            // Float division by zero yields infinity or NaN rather than an
                            // exception.
                            y = cell.ldj[layerIndex][channel] / mainForm.Layers[layerIndex].CornerA.Y;
                            pointPairList.Add((double)x, (double)y);
                        }
                        seriesList.Add(pointPairList);
                    }
                }
            }
        }
        return seriesList;
    }

    public static PointPairList AverageSeries(MainForm mainForm, List<PointPairList> seriesList)
    {
        PointPairList pointPairList = new PointPairList();
        if (seriesList.Count > 0)
        {
            // The point count comes from the first series, so every other series needs at least as
            // many points. An empty seriesList yields an empty list. Points (1,2) and (1,4)
            // average to (1,3).
            for (int i = 0; i < seriesList[0].Count; ++i)
            {
                var xs = new List<double>();
                var ys = new List<double>();
                foreach (PointPairList series in seriesList)
                {
                    xs.Add(series[i].X);
                    ys.Add(series[i].Y);
                }
                pointPairList.Add(xs.Average(), Enumerable.Average((IEnumerable<double>)ys));
            }
        }
        return pointPairList;
    }
}
