/*
 * Builds value-against-height profiles along a vertical cut through the placed elements and plots
 * them. StartGraphBuild starts a worker with the cut position and shows a modal progress dialog.
 * The worker collects the elements the cut touches and orders them by centre height. For each
 * enabled layer step with flagged, non-empty curve data it builds one curve of the chosen result
 * kind, and for three kinds also a marker curve of per-material limits. The completion handler
 * passes the shared static curves to the plotter and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ZedGraph;

internal sealed partial class GraphDataBuilder
{
    public static MainForm mainForm;

    public static List<PointPairList> curveData;

    public static PointPairList sourceCurve;

    public static PointPairList markerCurve;

    private static ProgressDialog progressDialog;

    private static BackgroundWorker worker;

    /// <summary>
    /// Set before the worker starts; the worker and the completion handler both read it to pick the
    /// values and the plot form.
    /// </summary>
    private static GraphDataBuilder.ResultKind resultKind;

    public GraphDataBuilder()
    {
    }

    public static void StartGraphBuild(float cutPosition, GraphDataBuilder.ResultKind kind)
    {
        worker = new BackgroundWorker();
        worker.DoWork += new DoWorkEventHandler(OnDoWork);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        worker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
        worker.WorkerReportsProgress = true;
        resultKind = kind;
        worker.RunWorkerAsync(cutPosition);
        // ShowDialog blocks until the completion handler closes the dialog.
        progressDialog = new ProgressDialog(ResourceStringCache.GetString(123379983));
        progressDialog.ShowDialog(mainForm);
    }

    private static void OnDoWork(object sender, DoWorkEventArgs e)
    {
        if (worker.CancellationPending)
        {
            e.Cancel = true;
        }
        int layer;
        int step;
        float value;
        float cutX;
        float processed;
        // The progress total counts every multiplier slot of every layer, disabled layers
        // included, but only enabled layers advance the count. With multipliers 3 and 2 and the
        // second layer disabled, progress stops at 60 percent.
        float total = mainForm.Layers.Sum(DelegateCache.totalSelector ?? (DelegateCache.totalSelector = new Func<SeriesSettings, int>(DelegateCache.Instance.SelectTotal)));
        processed = 0f;
        curveData = new List<PointPairList>();
        cutX = Convert.ToSingle(e.Argument);
        // A cut that lies exactly on an edge cell's X is moved 0.001 to the right, so the line
        // does not run along that edge. Only the first match is adjusted.
        foreach (Cell cell in mainForm.ModelData.Edges)
        {
            if (cutX == cell.X)
            {
                cutX = cutX + 0.001f;
                break;
            }
        }
        // The segment spans the whole float range in Y, so it acts as an unbounded vertical line
        // at cutX.
        PointF lineStart = new PointF(cutX, float.MinValue);
        PointF lineEnd = new PointF(cutX, float.MaxValue);
        // The set holds each hit element once; the elements are then sorted by ascending centre Y.
        System.Collections.Generic.HashSet<Element> hits = new System.Collections.Generic.HashSet<Element>();
        foreach (Element element in mainForm.ModelData.Nodes)
        {
            if (!element.IsPlaced)
            {
                continue;
            }
            List<PointF> corners = new List<PointF>() { element.GetNodes()[0].GetPoint(), element.GetNodes()[1].GetPoint(), element.GetNodes()[2].GetPoint(), element.GetNodes()[3].GetPoint() };
            if (!Geometry.SegmentTouchesPolygon(lineStart, lineEnd, corners))
            {
                continue;
            }
            hits.Add(element);
        }
        List<Element> orderedElements = hits.OrderBy(DelegateCache.orderSelector ?? (DelegateCache.orderSelector = new Func<Element, float>(DelegateCache.Instance.SelectOrder))).ToList();
        for (layer = 0; layer < mainForm.Layers.Count; layer++)
        {
            if (!mainForm.Layers[layer].GetIsEnabled())
            {
                continue;
            }
            // The step indexes the curve group, the flags and every element series alike, so all
            // of them must have at least the layer's multiplier entries.
            for (step = 0; step < mainForm.Layers[layer].GetMultiplier(); step++)
            {
                PointPairList curve;
                // A curve is built only when the layer has curve groups, this step's group has
                // values and the step's flag is set. The Count check comes first, so an empty
                // group list is never indexed.
                if (mainForm.CurveGroups[layer].Count > 0 && mainForm.CurveGroups[layer][step].Values.Count > 0 && mainForm.Layers[layer].Flags[step])
                {
                    curve = new PointPairList();
                    foreach (Element element in orderedElements)
                    {
                        // An element with no alpha samples, or a kind not listed below,
                        // contributes a point at 0, so every curve has one point per ordered
                        // element.
                        value = 0f;
                        if (element.SamplesAlpha.Count > 0)
                        {
                            if (resultKind == GraphDataBuilder.ResultKind.Utilization)
                            {
                                // The value is rounded to five places and then shown as a
                                // percentage: 0.123456 becomes 0.12346, then 12.346.
                                value = (float)(Math.Round((double)element.SamplesEpsilon[layer][step], 5)) * 100f;
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.StressTotal)
                            {
                                value = element.SamplesAlpha[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.StressBack)
                            {
                                value = element.SeriesZ[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.StressHead)
                            {
                                value = element.SamplesBeta[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.PressHead)
                            {
                                value = element.SamplesDelta[layer][step] * 1000f;
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.DeformGeom)
                            {
                                value = element.SigmaYSeries[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.DeformElast)
                            {
                                value = element.SeriesX[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.DeformPlast)
                            {
                                value = element.TauSeries[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.SpeedHead)
                            {
                                // Uses the same scaled delta as PressHead, divided by alpha. An
                                // alpha of zero gives an infinite or NaN value.
                                value = (float)(Math.Sqrt((double)((element.SamplesDelta[layer][step] * 1000f) / element.SamplesAlpha[layer][step]) * 9.81));
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.StateFluid)
                            {
                                // The two state kinds average the values of the element's four
                                // corner nodes instead of reading an element series.
                                value = (element.GetNodes()[0].ldj[layer][step] + element.GetNodes()[1].ldj[layer][step] + element.GetNodes()[2].ldj[layer][step] + element.GetNodes()[3].ldj[layer][step]) / 4f;
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.StateElast)
                            {
                                value = (element.GetNodes()[0].ldk[layer][step] + element.GetNodes()[1].ldk[layer][step] + element.GetNodes()[2].ldk[layer][step] + element.GetNodes()[3].ldk[layer][step]) / 4f;
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.SheatGlobBack)
                            {
                                value = element.SeriesA[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.SheatGlobHeadL)
                            {
                                value = element.SeriesB[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.SheatGlobHeadG)
                            {
                                value = element.SigmaXSeries[layer][step];
                            }
                            else if (resultKind == GraphDataBuilder.ResultKind.StrainMax)
                            {
                                value = element.SeriesC[layer][step] * 100f;
                            }
                        }
                        // Each point pairs the value (x) with the element's centre height (y),
                        // which gives a vertical profile.
                        curve.Add((double)value, (double)element.Center.Y);
                    }
                    curveData.Add(curve);
                }
                if (total > 0f)
                {
                    processed = processed + 1f;
                    float percent = processed / total * 100f;
                    worker.ReportProgress(Convert.ToInt32(percent));
                }
            }
        }
        // Marker points place a per-material limit at each element's height. Only Utilization,
        // PressHead and SpeedHead add any, so for the other kinds the marker curve stays empty.
        markerCurve = new PointPairList();
        foreach (Element element in orderedElements)
        {
            if (resultKind == GraphDataBuilder.ResultKind.Utilization)
            {
                markerCurve.Add((double)mainForm.ReportItems[element.MaterialIndex].Maximum(), (double)element.Center.Y);
            }
            if (resultKind == GraphDataBuilder.ResultKind.PressHead)
            {
                markerCurve.Add((double)mainForm.ReportItems[element.MaterialIndex].Scale(), (double)element.Center.Y);
            }
            if (resultKind != GraphDataBuilder.ResultKind.SpeedHead)
            {
                continue;
            }
            markerCurve.Add((double)mainForm.ReportItems[element.MaterialIndex].Threshold(), (double)element.Center.Y);
        }
    }

    private static void OnProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        if (e.ProgressPercentage > 0 && e.ProgressPercentage <= 100)
        {
            progressDialog.ProgressBar.Value = e.ProgressPercentage;
        }
    }

    private static void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            // On failure the curves are replaced with an empty list, which discards any curves the
            // failed run had added.
            curveData = new List<PointPairList>();
            progressDialog.Close();
            System.Windows.Forms.MessageBox.Show(mainForm, e.Error.Message);
            return;
        }
        // Only the three kinds that build marker points pass the marker curve to the plotter.
        if (resultKind == GraphDataBuilder.ResultKind.Utilization || resultKind == GraphDataBuilder.ResultKind.PressHead || resultKind == GraphDataBuilder.ResultKind.SpeedHead)
        {
            ResultWriter.PlotProfile(mainForm.GraphPanelView.zedGraph, sourceCurve, curveData, markerCurve);
        }
        else
        {
            ResultWriter.PlotProfile(mainForm.GraphPanelView.zedGraph, sourceCurve, curveData);
        }
        progressDialog.Close();
    }

    [Serializable]
    private sealed partial class DelegateCache
    {
        public static Func<SeriesSettings, int> totalSelector;

        public static Func<Element, float> orderSelector;

        public static readonly GraphDataBuilder.DelegateCache Instance = new GraphDataBuilder.DelegateCache();

        public DelegateCache()
        {
        }

        /// <summary>
        /// One progress step per multiplier slot of a layer.
        /// </summary>
        public int SelectTotal(SeriesSettings layer)
        {
            return layer.GetMultiplier();
        }

        /// <summary>
        /// Elements are ordered along the vertical cut by the height of their centre.
        /// </summary>
        public float SelectOrder(Element element)
        {
            return element.Center.Y;
        }
    }
}
