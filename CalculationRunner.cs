/*
 * Runs a neighbour-averaging calculation over mesh nodes on a BackgroundWorker, optionally behind
 * a modal progress dialog. StartCalculation wires the handlers, starts the worker with the node
 * list and then shows the dialog. OnDoWork repeatedly sets each eligible cell's X and Y to the
 * average of its linked cells until the sums stop changing, reporting progress as the change
 * shrinks. OnRunWorkerCompleted closes the dialog and rebuilds the main form's chart data, and
 * every call replaces the static Worker, Dialog and ShowProgress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

internal sealed partial class CalculationRunner {
    public CalculationRunner() {
    }

    /// <summary>
    /// The worker is started before ShowDialog because ShowDialog blocks until OnRunWorkerCompleted
    /// closes the dialog; with showProgress false the method returns while the worker is still
    /// running.
    /// </summary>
    public static void StartCalculation(List<MeshNode> nodes, bool showProgress) {
        Worker = new BackgroundWorker();
        Worker.DoWork += OnDoWork;
        Worker.RunWorkerCompleted += OnRunWorkerCompleted;
        Worker.ProgressChanged += OnProgressChanged;
        Worker.WorkerReportsProgress = true;
        ShowProgress = showProgress;
        SessionManager.StartExport(true, true);
        Worker.RunWorkerAsync(nodes);
        if (ShowProgress) {
            Dialog = new ProgressDialog(ResourceStringCache.GetString(123385760));
            Dialog.ShowDialog(MainForm);
        }
    }

    private static void OnDoWork(object sender, DoWorkEventArgs e) {
        if (Worker.CancellationPending) {
            e.Cancel = true;
        }

        var data = MainForm.ModelData;
        var sumPeak = 0d;
        var previousSumPeak = 0d;
        var sumTime = 0d;
        var previousSumTime = 0d;
        var initialChange = 0d;
        var iteration = 0;
        var seenSums = new HashSet<Tuple<double, double>>();
        int index;
        int group;
        // Repeats neighbour averaging until both sums are exactly unchanged between passes.
        // Floating-point sums that settle into oscillation end the loop once a pair of sums repeats.
        while (true) {
            sumPeak = 0d;
            sumTime = 0d;
            using (var enumerator = ((List<MeshNode>)e.Argument).GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    var current = enumerator.Current;
                    index = current.GetIndex();
                    group = current.GetGroup();
                    // Only cells that are neither fixed nor linked and have at least one linked
                    // cell are recomputed and summed; if no node qualifies, both sums stay 0 and
                    // the first pass ends the loop.
                    if (!data.EdgesByLayer[index][group].IsFixed && !data.EdgesByLayer[index][group].IsLinked && data.EdgesByLayer[index][group].LinkedCells.Count > 0) {
                        data.EdgesByLayer[index][group].X = data.EdgesByLayer[index][group].LinkedCells.Average(DelegateCache.PeakAverageSelector ?? (DelegateCache.PeakAverageSelector = DelegateCache.Instance.SelectPeakAverage));
                        data.EdgesByLayer[index][group].Y = data.EdgesByLayer[index][group].LinkedCells.Average(DelegateCache.TimeAverageSelector ?? (DelegateCache.TimeAverageSelector = DelegateCache.Instance.SelectTimeAverage));
                        sumPeak += data.EdgesByLayer[index][group].X;
                        sumTime += data.EdgesByLayer[index][group].Y;
                    }
                }
            }

            var changePeak = Math.Abs(sumPeak - previousSumPeak);
            var changeTime = Math.Abs(sumTime - previousSumTime);
            // Pass 0 compares against zero, so its change is just the raw totals; the change
            // measured on pass 1 becomes the baseline for progress.
            if (iteration == 1) {
                initialChange = changePeak + changeTime;
            }

            if (iteration > 1) {
                AnalysisRunner.progressValue = iteration;
                AnalysisRunner.ElapsedTime = changePeak + changeTime;
                // Progress is the share of the baseline change already removed: a baseline of 10
                // and a current change of 2.5 give (10 - 2.5) / 10 * 100 = 75. The baseline is
                // nonzero here, because a zero change on pass 1 ends the loop before pass 2.
                var progress = (initialChange - (changePeak + changeTime)) / initialChange * 100.0;
                Worker.ReportProgress(Convert.ToInt32(progress));
            }

            iteration++;
            if ((sumPeak == previousSumPeak && sumTime == previousSumTime) || !seenSums.Add(Tuple.Create(sumPeak, sumTime))) {
                break;
            }

            previousSumPeak = sumPeak;
            previousSumTime = sumTime;
        }

        LayoutUpdater.UpdateAll();
        CentroidCalculator.UpdateCentroids();
    }

    /// <summary>
    /// Values outside 1 to 100, including negative ones when the change grows, are skipped, which
    /// keeps ProgressBar.Value within its default 0 to 100 range.
    /// </summary>
    private static void OnProgressChanged(object sender, ProgressChangedEventArgs e) {
        if (e.ProgressPercentage > 0 && e.ProgressPercentage <= 100 && ShowProgress) {
            Dialog.ProgressBar.Value = e.ProgressPercentage;
        }
    }

    /// <summary>
    /// After an error the chart data is not rebuilt. On success the views are refreshed only when a
    /// dialog was shown, but the step indices, Y values and column indices are rebuilt either way.
    /// </summary>
    private static void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
        if (e.Error != null) {
            if (ShowProgress) {
                Dialog.Close();
            }
            System.Windows.Forms.MessageBox.Show(MainForm, e.Error.Message);
            return;
        }
        if (ShowProgress) {
            Dialog.Close();
            MainForm.Renderer.ShowPage(0);
            MainForm.Canvas.Invalidate();
            MainForm.GraphPanelView.zedGraph.Invalidate();
        }

        MainForm.StepIndices = MeshBuilder.BuildIndexAndCoords();
        MainForm.YValues = MeshBuilder.BuildMarkedPointCoords();
        MainForm.ColumnIndices = MeshBuilder.BuildMarkedPointColorData(ChartViewModes.GridShadowColor, 100);
    }

    [Serializable]
    private sealed partial class DelegateCache {
        /// <summary>
        /// Created on first use by the ?? assignments in OnDoWork and then reused for every cell on
        /// every pass.
        /// </summary>
        public static Func<Cell, float> PeakAverageSelector;

        public static Func<Cell, float> TimeAverageSelector;

        public static readonly DelegateCache Instance = new DelegateCache();

        public DelegateCache() {
        }

        public float SelectPeakAverage(Cell neighbor) {
            return neighbor.X;
        }

        public float SelectTimeAverage(Cell neighbor) {
            return neighbor.Y;
        }
    }

    public static MainForm MainForm;

    public static BackgroundWorker Worker;

    private static ProgressDialog Dialog;

    private static bool ShowProgress;
}
