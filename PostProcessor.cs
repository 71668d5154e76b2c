/*
 * Filters the mesh to the elements inside a rectangular region whose material names are selected,
 * then refreshes statistics and the display. ProcessSelection takes the region and names from a
 * view preset, and ProcessRegion takes them from its arguments. Both store them in shared statics
 * and start a worker that runs two parallel passes over the rows. The completion handler
 * recomputes statistics, tab summaries and mesh buffers and redraws the current tab.
 * ApplyElementStates undoes the filter by placing every element and activating every node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

public sealed partial class PostProcessor
{
    public static MainForm mainForm;

    /// <summary>
    /// The parallel passes only read this from worker threads, so it must be set before the worker
    /// starts.
    /// </summary>
    private static RectangleF region = new RectangleF();

    private static List<string> selectedNames;

    private static BackgroundWorker worker;

    public PostProcessor()
    {
    }

    public static void ProcessFirst()
    {
        ProcessSelection(0);
    }

    public static void ProcessSelection(int index)
    {
        // With no presets nothing runs and the earlier filter stays in force.
        if (mainForm.ViewPresets.Count <= 0)
        {
            return;
        }
        region = new RectangleF();
        region.X = mainForm.ViewPresets[index].X;
        region.Y = mainForm.ViewPresets[index].Y;
        region.Width = mainForm.ViewPresets[index].Width;
        region.Height = mainForm.ViewPresets[index].Height;
        selectedNames = mainForm.ViewPresets[index].Names;
        // Grows the rectangle by 1 on each side. For example, X 10, Y 20, width 30 and height 40
        // become 9, 19, 32 and 42.
        region.Inflate(1f, 1f);
        worker = new BackgroundWorker();
        worker.DoWork += new DoWorkEventHandler(OnDoWork);
        worker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        worker.WorkerReportsProgress = true;
        worker.WorkerSupportsCancellation = true;
        worker.RunWorkerAsync();
    }

    public static void ProcessRegion(float x, float y, float width, float height, List<string> names)
    {
        region = new RectangleF();
        region.X = x;
        region.Y = y;
        region.Width = width;
        region.Height = height;
        selectedNames = names;
        region.Inflate(1f, 1f);
        worker = new BackgroundWorker();
        worker.DoWork += new DoWorkEventHandler(OnDoWork);
        worker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        worker.WorkerReportsProgress = true;
        worker.WorkerSupportsCancellation = true;
        worker.RunWorkerAsync();
    }

    public static void ApplyElementStates(MainForm form)
    {
        for (int row = 0; row < form.ModelData.Width; row++)
        {
            for (int column = 0; column < form.ModelData.NodesByLayer[row].Count(); column++)
            {
                Element element = form.ModelData.NodesByLayer[row][column];
                element.IsPlaced = true;
                element.GetNodes()[0].IsActive = true;
                element.GetNodes()[1].IsActive = true;
                element.GetNodes()[2].IsActive = true;
                element.GetNodes()[3].IsActive = true;
            }
        }
        StatisticsCalculator.UpdateStatistics();
        // The buffers are rebuilt after every state is set, so the redraw of the selected tab
        // includes every element.
        UpdateSummaries();
        form.IsRegionFiltered = false;
        form.StepIndices = MeshBuilder.BuildIndexAndCoords();
        form.YValues = MeshBuilder.BuildMarkedPointCoords();
        form.Renderer.ShowPage(form.TabControl.SelectedIndex);
    }

    private static void OnDoWork(object sender, DoWorkEventArgs e)
    {
        // Parallel.For returns only when all rows are done, so the second pass starts after the
        // first has finished. Nodes shared by elements in neighbouring rows are therefore cleared
        // everywhere before any is switched on; in a single pass a later clear from another row
        // could switch off a node of a placed element.
        Parallel.For(0, mainForm.ModelData.Width, ParallelCallbacks.firstPassAction ?? (ParallelCallbacks.firstPassAction = new Action<int>(ParallelCallbacks.Instance.RunFirstPass)));
        Parallel.For(0, mainForm.ModelData.Width, ParallelCallbacks.secondPassAction ?? (ParallelCallbacks.secondPassAction = new Action<int>(ParallelCallbacks.Instance.RunSecondPass)));
    }

    private static void OnProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private static void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // On failure only a message is shown, and statistics, summaries and buffers are not
        // rebuilt.
        if (e.Error != null)
        {
            System.Windows.Forms.MessageBox.Show(mainForm, e.Error.Message);
            return;
        }
        StatisticsCalculator.UpdateStatistics();
        UpdateSummaries();
        // History curves are reloaded only while the history panel is open.
        if (mainForm.Toolbar.IsHistoryPanelOpen)
        {
            mainForm.History.LoadCurves();
        }
        mainForm.StepIndices = MeshBuilder.BuildIndexAndCoords();
        mainForm.YValues = MeshBuilder.BuildMarkedPointCoords();
        mainForm.Renderer.ShowPage(mainForm.TabControl.SelectedIndex);
    }

    private static void UpdateSummaries()
    {
        SampleSummary nodeSummary;
        StatisticsResult elementSummary;
        // Tab 0 is skipped. In later tabs, node entries take their range from SampleSummary and
        // zone entries from StatisticsResult; entries with other targets keep theirs.
        for (int tab = 1; tab < mainForm.TabControl.TabPages.Count; tab++)
        {
            foreach (Catalog entry in mainForm.TabGroups[tab])
            {
                if (entry.Target == SelectionTarget.Node)
                {
                    nodeSummary = SampleSummary.ComputeRange(entry.Style.Mode);
                    // Errors and Values get the same summary values, and the same minimum and
                    // maximum bound both axes.
                    entry.Style.Errors = nodeSummary.Values;
                    entry.Style.Values = nodeSummary.Values;
                    entry.Style.MinX = nodeSummary.Minimum;
                    entry.Style.MaxX = nodeSummary.Maximum;
                    entry.Style.MinY = nodeSummary.Minimum;
                    entry.Style.MaxY = nodeSummary.Maximum;
                }
                else if (entry.Target == SelectionTarget.Zone)
                {
                    elementSummary = StatisticsResult.ComputeSummary(entry.Style.Mode);
                    entry.Style.Errors = elementSummary.Values;
                    entry.Style.Values = elementSummary.Values;
                    entry.Style.MinX = elementSummary.Minimum;
                    entry.Style.MaxX = elementSummary.Maximum;
                    entry.Style.MinY = elementSummary.Minimum;
                    entry.Style.MaxY = elementSummary.Maximum;
                }
            }
        }
    }

    [Serializable]
    private sealed partial class ParallelCallbacks
    {
        public static Action<int> firstPassAction;

        public static Action<int> secondPassAction;

        public static readonly ParallelCallbacks Instance = new ParallelCallbacks();

        public ParallelCallbacks()
        {
        }

        /// <summary>
        /// An element of the row stays placed when its four nodes lie in the region and its
        /// material is one of the selected names; every node is switched off, so the second pass
        /// can switch on exactly the nodes of placed elements.
        /// </summary>
        public void RunFirstPass(int row)
        {
            foreach (Element element in mainForm.ModelData.NodesByLayer[row])
            {
                // RectangleF.Contains leaves out the right and bottom edges, which the earlier
                // inflation by 1 makes up for.
                element.IsPlaced = element.GetNodes().All(node => region.Contains(node.GetPoint())) && selectedNames.Contains(mainForm.ReportItems[element.MaterialIndex].Name());
                foreach (Cell node in element.GetNodes())
                {
                    node.IsActive = false;
                }
            }
        }

        /// <summary>
        /// Rows run in parallel, and a node shared between rows may be set from more than one of
        /// them, but always to true.
        /// </summary>
        public void RunSecondPass(int row)
        {
            foreach (Element element in mainForm.ModelData.NodesByLayer[row])
            {
                if (element.IsPlaced)
                {
                    foreach (Cell node in element.GetNodes())
                    {
                        node.IsActive = true;
                    }
                }
            }
        }
    }
}
