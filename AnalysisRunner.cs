/*
 * Runs the model analysis on a background worker while a modal progress dialog blocks the main
 * window. RunAnalysis can first rebuild and interpolate the fine grid on the calling thread, then
 * starts the worker. The worker relaxes node positions, propagates row and column curves, updates
 * centroids and layout, and hands view fitting and statistics to the window thread. The completion
 * handler closes the dialog and rebuilds the display data, or shows the error and stops.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed class AnalysisRunner
{
    public static MainForm mainForm;

    public static BackgroundWorker worker;

    public static float progressValue;

    public static float totalWork;

    private static ProgressDialog progressDialog;

    public static double ElapsedTime;

    private static bool rebuildModel;

    public AnalysisRunner()
    {
    }

    /// <summary>
    /// The grid rebuild finishes before the worker starts, so the worker reads the rebuilt grid.
    /// ShowDialog returns only after the completion handler closes the dialog.
    /// </summary>
    public static void RunAnalysis(bool rebuild)
    {
        rebuildModel = rebuild;
        if (rebuildModel)
        {
            ModelBuilder.BuildFineGrid(mainForm.ModelData);
            GridInterpolator.InterpolateGridVertices(mainForm.ModelData);
        }
        worker = new BackgroundWorker();
        worker.DoWork += new DoWorkEventHandler(OnDoWork);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        worker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
        worker.WorkerReportsProgress = true;
        progressValue = 0f;
        // totalWork is not reset, so each run adds twice the product of the two margins: margins
        // 10 and 20 add 400.
        totalWork = totalWork + 2 * mainForm.ModelData.RightMargin * mainForm.ModelData.TopMargin;
        worker.RunWorkerAsync();
        progressDialog = new ProgressDialog(ResourceStringCache.GetString(123385760));
        progressDialog.ShowDialog(mainForm);
    }

    private static void OnDoWork(object sender, DoWorkEventArgs e)
    {
        if (worker.CancellationPending)
        {
            e.Cancel = true;
        }
        CurveRelaxer.RelaxNodePositions(mainForm.ModelData);
        CurveRelaxer.PropagateRowCurves(mainForm.ModelData);
        CurveRelaxer.PropagateColumnCurves(mainForm.ModelData);
        CentroidCalculator.UpdateCentroids();
        LayoutUpdater.UpdateAll();
        // The view and the status labels are the window's: they are set on its thread, as a worker
        // thread that paints beside it corrupts the drawing library's state under Mono.
        mainForm.Invoke(new System.Action(() => { ViewFitter.FitViewToData(); StatisticsCalculator.UpdateStatistics(); }));
    }

    private static void OnProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // Only percentages from 1 to 100 reach the bar; 0 and larger values are dropped.
        if (e.ProgressPercentage > 0 && e.ProgressPercentage <= 100)
        {
            progressDialog.ProgressBar.Value = e.ProgressPercentage;
        }
    }

    private static void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // On failure the display rebuild below is skipped, so segments and mesh buffers keep their
        // earlier contents.
        if (e.Error != null)
        {
            progressDialog.Close();
            MessageBox.Show(mainForm, e.Error.Message);
            return;
        }
        // The first run switches to Entity mode; every run resets visibility, which adds the
        // whole-mesh view preset that region selection reads; later runs also reselect tab 0.
        if (mainForm.CurrentDisplayMode != MainForm.DisplayMode.Entity)
        {
            BackgroundJobs.Run(BackgroundJobs.WorkMode.Entity);
            mainForm.CurrentDisplayMode = MainForm.DisplayMode.Entity;
            DisplayPresets.ApplyDefaultVisibility(mainForm);
        }
        else
        {
            DisplayPresets.ApplyDefaultVisibility(mainForm);
            mainForm.Renderer.ShowPage(0);
        }
        // Segments, the index and coordinate buffer and the marked-point coordinates are rebuilt
        // before the canvas and info panel are invalidated, so the repaint uses the new data.
        SegmentBuilder.BuildSegments();
        mainForm.StepIndices = MeshBuilder.BuildIndexAndCoords();
        mainForm.YValues = MeshBuilder.BuildMarkedPointCoords();
        progressDialog.Close();
        mainForm.Canvas.Invalidate();
        mainForm.InfoPanel.canvasBox.Invalidate();
    }
}
