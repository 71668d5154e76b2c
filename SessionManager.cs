/*
 * Saves numbered snapshots of the shared model in MainForm.ModelData as pipe-separated text files
 * in the work folder. It also loads a chosen snapshot back on a background worker while a modal
 * progress dialog is shown. Each export raises totalNumOfFiles and writes up to three pairs of
 * files (a count file and a record file) in parallel under that number. It also records the
 * model's edge plus node count as that snapshot's progress total. Loading rebuilds points first,
 * then surfaces that refer to those points by number, then mesh elements; the completion handler
 * recalculates statistics, updates the status bar and closes the dialog. All state is static, and
 * the flags set by StartExport also decide which files the loader reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

internal sealed partial class SessionManager
{
    public static MainForm MainForm;
    private static BackgroundWorker backgroundWorker1;
    private static BackgroundWorker backgroundWorker2;
    private static ProgressDialog progressDialog;
    /// <summary>
    /// Progress totals, one per snapshot in export order, so entry n belongs to snapshot n as long
    /// as the list is reset together with the two counters below.
    /// </summary>
    private static List<int> linesOfMaterials;
    public static bool ExportPoints;
    public static bool ExportRegions;
    /// <summary>
    /// Number of the last snapshot written, or -1 before the first export.
    /// </summary>
    private static int totalNumOfFiles;
    /// <summary>
    /// Snapshot number used in file names by both the writers and the loader.
    /// </summary>
    private static int ver;

    public SessionManager()
    {
        // Creates the subfolder that holds every snapshot file; ProjectImporter deletes a folder
        // built from the same path after reading an archive.
        Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text12);
        backgroundWorker1 = new BackgroundWorker();
        backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
        backgroundWorker2 = new BackgroundWorker();
        // DoWork, RunWorkerCompleted and ProgressChanged are wired to three overloads of loadData,
        // each picked by the delegate type of its event.
        backgroundWorker2.DoWork += new DoWorkEventHandler(this.loadData);
        backgroundWorker2.RunWorkerCompleted +=
            new RunWorkerCompletedEventHandler(loadData);
        backgroundWorker2.ProgressChanged +=
            new ProgressChangedEventHandler(loadData);
        backgroundWorker2.WorkerReportsProgress = true;
        linesOfMaterials = new List<int>();
        // Starting at -1 makes the first export write snapshot 0.
        totalNumOfFiles = -1;
        ver = -1;
    }
    #region backgroundWorker1
    // Evaluating Models' data
    public static void ResetCounters()
    {
        // Returns to the state before any snapshot: the next export writes number 0 again and
        // replaces the files already there.
        linesOfMaterials = new List<int>();
        totalNumOfFiles = -1;
        ver = -1;
    }

    public static void StartExport(bool srp, bool sr)
    {
        ExportPoints = srp;
        ExportRegions = sr;
        // The worker reports busy as soon as RunWorkerAsync starts it, so the loop starts one run
        // when the worker is idle. If an export is still running, no new snapshot is written.
        while (!backgroundWorker1.IsBusy) { backgroundWorker1.RunWorkerAsync(); }
    }

    private void backgroundWorker1_DoWork(object sender,
                                          DoWorkEventArgs e)
    {
        // Incrementing first makes the numbers run 0, 1, 2; for example, the third export leaves
        // totalNumOfFiles and ver both at 2.
        totalNumOfFiles++;
        ver = totalNumOfFiles;

        // The three writers run at the same time, each writing its own pair of files from the same
        // ModelData. ver must already be set because every file name includes it.
        Parallel.Invoke(new Action(backgroundWorker1_DoWork_backgroundWorker2_SaveData),
                        new Action(backgroundWorker1_DoWork_backgroundWorker2_SaveData_SaveModelSurfacePoints),
                        new Action(backgroundWorker1_DoWork_backgroundWorker2_SaveData_SaveModelMeshElements));

        // Added only after all writers finish, at index ver, so the loader can turn its running
        // line number into a percentage of this total.
        linesOfMaterials.Add(MainForm.ModelData.Edges.Count() + MainForm.ModelData.Nodes.Count());
    }
    private static void backgroundWorker1_DoWork_backgroundWorker2_SaveData()
    {
        if (ExportPoints == true)
        {
            // The count file holds one line per layer with that layer's point count, for Height
            // layers. The loader takes its line count as Height and preallocates cells from each
            // value.
            using (var writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + ver + ResourceStringCache.GetString(123463400), append: false,
                          encoding: Encoding.UTF8, bufferSize: 65536))
            {
                // Both files are overwritten, so writing the same snapshot number again replaces
                // the old contents, as the mesh files are.
                for (int i = 0; i < MainForm.ModelData.Height; i++)
                {
                    writer.WriteLine(MainForm.ModelData.EdgesByLayer[i].Count());
                }
            }
            using (var writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + ver + ResourceStringCache.GetString(123463417), append: false,
                          encoding: Encoding.UTF8, bufferSize: 65536))
            {
                for (int i = 0; i < MainForm.ModelData.Height; i++)
                {
                    for (int j = 0; j < MainForm.ModelData.EdgesByLayer[i].Count(); j++)
                    {
                        Cell point = MainForm.ModelData.EdgesByLayer[i][j];
                        // Row and Column are read back as the layer index and position in
                        // EdgesByLayer, so they must fall within the counts written above. Numbers
                        // use the current culture's format, matching Convert.ToSingle on load, and
                        // isShifted becomes True or False for Convert.ToBoolean.
                        writer.WriteLine(point.Row + "|" +
                                        point.Column + "|" +
                                        point.X + "|" +
                                        point.Y + "|" +
                                        point.isShifted.ToString());
                    }
                }
            }
        }
    }
    private static void backgroundWorker1_DoWork_backgroundWorker2_SaveData_SaveModelSurfacePoints()
    {
        if (ExportRegions == true)
        {
            using (var writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + ver + ResourceStringCache.GetString(123463413),
                            append: false, encoding: Encoding.UTF8, bufferSize: 65536))
            {
                // One count line per NodesByLayer entry, for Width entries; the loader sets Width
                // from the number of these lines.
                for (int i = 0; i < MainForm.ModelData.Width; i++)
                {
                    writer.WriteLine(MainForm.ModelData.NodesByLayer[i].Count());
                }
            }
            using (var writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + ver + ResourceStringCache.GetString(123463302),
                            append: false, encoding: Encoding.UTF8, bufferSize: 65536))
            {
                for (int i = 0; i < MainForm.ModelData.Width; i++)
                {
                    for (int j = 0; j < MainForm.ModelData.NodesByLayer[i].Count(); j++)
                    {
                        Element surface = MainForm.ModelData.NodesByLayer[i][j];
                        // Thirteen fields. On load, the first two (Kind and Role) serve as the
                        // list index and position in NodesByLayer, and the four node numbers are
                        // 1-based positions in Edges. The layer is written in fields 2 and 8, and
                        // the loader applies both in turn.
                        writer.WriteLine(surface.Kind + "|" +
                                        surface.Role + "|" +
                                        surface.GetLayer() + "|" +
                                        surface.MaterialIndex + "|" +
                                        surface.GetNodes()[0].Number + "|" +
                                        surface.GetNodes()[1].Number + "|" +
                                        surface.GetNodes()[2].Number + "|" +
                                        surface.GetNodes()[3].Number + "|" +
                                        surface.GetLayer() + "|" +
                                        surface.GetFillColor().R + "|" +
                                        surface.GetFillColor().G + "|" +
                                        surface.GetFillColor().B + "|" +
                                        surface.IsPlaced.ToString());
                    }
                }
            }
        }
    }
    private static void backgroundWorker1_DoWork_backgroundWorker2_SaveData_SaveModelMeshElements()
    {
        if (ExportRegions == true)
        {
            // The loader reads these records back purely by order, so groups and their elements
            // must be written in the same nested order they are read.
            using (var writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + ver + ResourceStringCache.GetString(123463314)))
            {
                for (int i = 0; i < MainForm.ModelData.Width; i++)
                {
                    writer.WriteLine(MainForm.ModelData.NodesByGroup[i].Count());
                }
            }
            using (var writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + ver + ResourceStringCache.GetString(123463331)))
            {
                for (int i = 0; i < MainForm.ModelData.Width; i++)
                {
                    for (int j = 0; j < MainForm.ModelData.NodesByGroup[i].Count(); j++)
                    {
                        Cell[] nodes = MainForm.ModelData.NodesByGroup[i][j].GetNodes();
                        // Each record holds four corners as X, Y and a 0 or 1 mark; for example, a
                        // record starting 1.5|2|1 gives a first corner of (1.5, 2) that is marked.
                        writer.WriteLine(nodes[0].X + "|" +
                                        nodes[0].Y + "|" +
                                        Convert.ToInt32(nodes[0].isMarked) + "|" +
                                        nodes[1].X + "|" +
                                        nodes[1].Y + "|" +
                                        Convert.ToInt32(nodes[1].isMarked) + "|" +
                                        nodes[2].X + "|" +
                                        nodes[2].Y + "|" +
                                        Convert.ToInt32(nodes[2].isMarked) + "|" +
                                        nodes[3].X + "|" +
                                        nodes[3].Y + "|" +
                                        Convert.ToInt32(nodes[3].isMarked));
                    }
                }
            }
        }
    }
    #endregion
    #region backgroundWorker2
    // Loading Models' data
    public static void BeginNewSession()
    {
        // Recording index of the file number.
        ver = 0;
        // Launching backgroundWorker2 which is responsible for parsing Models' data.
        backgroundWorker2.RunWorkerAsync();
        // Launching a dialog to record progress.
        progressDialog = new ProgressDialog("Loading Files.");
        // Called on the UI thread, ShowDialog blocks here until the completion handler closes the
        // dialog. The worker's progress and completion callbacks run only once this dialog pumps
        // messages, so progressDialog is already set when they use it.
        progressDialog.ShowDialog(MainForm);
        // After this reset, GoToPreviousSession and GoToNextSession do nothing until new snapshots
        // are exported.
        ResetCounters();
    }
    private void loadData(object sender,
                                          DoWorkEventArgs e)
    {
        int count;
        string[] strArr;
        IEnumerable<string> lines_;
        int[] a;
        float avgProgress = 0;
        // Every file of the snapshot numbered ver shares this prefix and differs only by the
        // suffix appended below.
        string filePrefix = Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + ver;

        // Nothing is loaded unless both count files exist, even when only one part is enabled; the
        // model then stays as it was, but the completion handler still runs.
        if (File.Exists(filePrefix + ResourceStringCache.GetString(123463400)) &&
            File.Exists(filePrefix + ResourceStringCache.GetString(123463413)))
        {
            // The flags are read as the last StartExport call left them, not as they were when
            // this snapshot was written.
            if (ExportPoints == true)
            {
                lines_ = File.ReadLines(filePrefix + ResourceStringCache.GetString(123463400));
                MainForm.ModelData.Height = lines_.Count();
                MainForm.ModelData.EdgesByLayer = new List<Cell>[MainForm.ModelData.Height];
                MainForm.ModelData.Edges = new List<Cell>();
                // Coefficients is sized from Width before the regions part below replaces Width
                // with the loaded count.
                MainForm.ModelData.Coefficients = new float[MainForm.ModelData.Width];

                count = 0;
                foreach (var line in lines_)
                {
                    MainForm.ModelData.EdgesByLayer[count] = new List<Cell>();

                    // Each count line becomes that many reset cells in its layer, so records can
                    // be assigned by index; for example, a line of 3 creates cells 0 to 2.
                    for (int i = 0; i < Convert.ToInt32(line); i++)
                    {
                        MainForm.ModelData.EdgesByLayer[count].Add(new Cell());
                        MainForm.ModelData.EdgesByLayer[count][i].Reset();
                    }
                    count++;
                }
                lines_ = File.ReadLines(filePrefix + ResourceStringCache.GetString(123463417));
                foreach (var line in lines_)
                {
                    // Progress is the running line number over the total stored for this snapshot;
                    // for example, line 50 of 200 reports 25. A snapshot written before the
                    // counters were last reset has no stored total and reports none.
                    if (ver < linesOfMaterials.Count)
                        backgroundWorker2.ReportProgress(Convert.ToInt32(avgProgress++ / linesOfMaterials[ver] * 100d));
                    strArr = line.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // Cells are addressed by the stored Row and Column rather than by record
                    // order, so an index outside the preallocated counts throws and ends the load.
                    a = new int[2] { Convert.ToInt32(strArr[0]), Convert.ToInt32(strArr[1]) };
                    MainForm.ModelData.EdgesByLayer[a[0]][a[1]].X = Convert.ToSingle(strArr[2]);
                    MainForm.ModelData.EdgesByLayer[a[0]][a[1]].Y = Convert.ToSingle(strArr[3]);
                    MainForm.ModelData.EdgesByLayer[a[0]][a[1]].isShifted = Convert.ToBoolean(strArr[4]);
                }
            }
            // Runs whether or not points were loaded, between the two parts.
            StatisticsCalculator.ComputeBounds();

            if (ExportRegions == true)
            {
                lines_ = File.ReadLines(filePrefix + ResourceStringCache.GetString(123463413));
                // Width comes from the line count here and also sizes NodesByGroup below.
                MainForm.ModelData.Width = lines_.Count();
                MainForm.ModelData.NodesByLayer = new List<Element>[MainForm.ModelData.Width];
                count = 0;
                foreach (var line in lines_)
                {
                    MainForm.ModelData.NodesByLayer[count] = new List<Element>();

                    for (int i = 0; i < Convert.ToInt32(line); i++)
                    {
                        MainForm.ModelData.NodesByLayer[count].Add(new Element());
                        MainForm.ModelData.NodesByLayer[count][i].InitializeLists();
                    }
                    count++;
                }

                lines_ = File.ReadLines(filePrefix + ResourceStringCache.GetString(123463302));
                foreach (var line in lines_)
                {
                    // avgProgress keeps counting from where the points part stopped, so both
                    // record files share one running percentage against the same total.
                    if (ver < linesOfMaterials.Count)
                        backgroundWorker2.ReportProgress(Convert.ToInt32(avgProgress++ / linesOfMaterials[ver] * 100d));
                    strArr = line.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    a = new int[2] { Convert.ToInt32(strArr[0]), Convert.ToInt32(strArr[1]) };
                    Element surface = MainForm.ModelData.NodesByLayer[a[0]][a[1]];
                    surface.SetLayer(Convert.ToInt32(strArr[2]));
                    surface.MaterialIndex = Convert.ToInt32(strArr[3]);
                    // The new array is filled through GetNodes, so the surface shares points from
                    // Edges; node number 1 is Edges[0].
                    surface.SetNodes(new Cell[4]);
                    surface.GetNodes()[0] = MainForm.ModelData.Edges[Convert.ToInt32(strArr[4]) - 1];
                    surface.GetNodes()[1] = MainForm.ModelData.Edges[Convert.ToInt32(strArr[5]) - 1];
                    surface.GetNodes()[2] = MainForm.ModelData.Edges[Convert.ToInt32(strArr[6]) - 1];
                    surface.GetNodes()[3] = MainForm.ModelData.Edges[Convert.ToInt32(strArr[7]) - 1];
                    surface.SetLayer(Convert.ToInt32(Convert.ToInt32(strArr[8])));
                    surface.SetFillColor(Color.FromArgb(Convert.ToInt32(strArr[9]), Convert.ToInt32(strArr[10]), Convert.ToInt32(strArr[11])));
                    surface.IsPlaced = Convert.ToBoolean(strArr[12]);
                    // Each shared point gets a back reference to this surface. The centre and
                    // offset are computed only after all four nodes are in place.
                    surface.GetNodes()[0].Elements.Add(surface);
                    surface.GetNodes()[1].Elements.Add(surface);
                    surface.GetNodes()[2].Elements.Add(surface);
                    surface.GetNodes()[3].Elements.Add(surface);
                    surface.Center = CentroidCalculator.ComputeCentroid(surface);
                    surface.Offset = LayoutUpdater.Evaluate(surface);
                }
                // Called once, after every surface has been loaded.
                StatisticsCalculator.BuildSegments();

                lines_ = File.ReadLines(filePrefix + ResourceStringCache.GetString(123463314));
                // Sized by Width from the surface count file, so the mesh count file may not have
                // more lines than that.
                MainForm.ModelData.NodesByGroup = new List<Element>[MainForm.ModelData.Width];
                count = 0;
                foreach (var line in lines_)
                {
                    MainForm.ModelData.NodesByGroup[count] = new List<Element>();

                    for (int i = 0; i < Convert.ToInt32(line); i++)
                    {
                        MainForm.ModelData.NodesByGroup[count].Add(new Element());
                        MainForm.ModelData.NodesByGroup[count][i].InitializeLists();
                    }
                    count++;
                }

                // The whole record file is read into a list and consumed with one running index,
                // in the same group-then-position order the writer used.
                List<string> meshLines = File.ReadLines(filePrefix + ResourceStringCache.GetString(123463331)).ToList();
                count = 0;
                for (int j = 0; j < MainForm.ModelData.Width; j++)
                {
                    for (int i = 0; i < MainForm.ModelData.NodesByGroup[j].Count(); i++)
                    {
                        strArr = meshLines[count].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        Element meshSurface = MainForm.ModelData.NodesByGroup[j][i];
                        meshSurface.SetNodes(new Cell[4]);
                        PointF cornerA = new PointF(Convert.ToSingle(strArr[0]), Convert.ToSingle(strArr[1]));
                        PointF cornerB = new PointF(Convert.ToSingle(strArr[3]), Convert.ToSingle(strArr[4]));
                        PointF cornerC = new PointF(Convert.ToSingle(strArr[6]), Convert.ToSingle(strArr[7]));
                        PointF cornerD = new PointF(Convert.ToSingle(strArr[9]), Convert.ToSingle(strArr[10]));
                        meshSurface.CornerA = cornerA;
                        meshSurface.CornerB = cornerB;
                        meshSurface.CornerC = cornerC;
                        meshSurface.CornerD = cornerD;
                        // Unlike surfaces, mesh elements get their own new cells built from the
                        // stored corners, not shared points from Edges.
                        meshSurface.GetNodes()[0] = new Cell(cornerA.X, cornerA.Y);
                        meshSurface.GetNodes()[1] = new Cell(cornerB.X, cornerB.Y);
                        meshSurface.GetNodes()[2] = new Cell(cornerC.X, cornerC.Y);
                        meshSurface.GetNodes()[3] = new Cell(cornerD.X, cornerD.Y);
                        // Marks were written as 0 or 1, so each goes through an integer before
                        // becoming a bool.
                        meshSurface.GetNodes()[0].isMarked = Convert.ToBoolean(Convert.ToInt32(strArr[2]));
                        meshSurface.GetNodes()[1].isMarked = Convert.ToBoolean(Convert.ToInt32(strArr[5]));
                        meshSurface.GetNodes()[2].isMarked = Convert.ToBoolean(Convert.ToInt32(strArr[8]));
                        meshSurface.GetNodes()[3].isMarked = Convert.ToBoolean(Convert.ToInt32(strArr[11]));
                        meshSurface.Offset = LayoutUpdater.Evaluate(meshSurface);
                        meshSurface.Center = CentroidCalculator.ComputeCentroid(meshSurface);
                        count++;
                    }
                }
            }
            // Runs after both parts. Any exception thrown in this method is caught by the worker
            // and passed to the completion handler as e.Error.
            SegmentBuilder.BuildSegments();
            ViewFitter.FitViewToData();
        }
    }
    private static void loadData(object sender,
                                          ProgressChangedEventArgs e)
    {
        // Percentages of 100 or more are not applied to the bar.
        if (e.ProgressPercentage < 100)
        {
            progressDialog.ProgressBar.Value = e.ProgressPercentage;
        }
    }

    // After finishing parsing the files.
    private static void loadData(object sender,
                                          RunWorkerCompletedEventArgs e)
    {
        // A failed load closes the dialog so the blocked caller resumes, shows the exception
        // message and skips the recalculation below.
        if (e.Error != null)
        {
            progressDialog.Close();
            MessageBox.Show(MainForm, e.Error.Message);
            return;
        }
        // The three statistics tasks run in parallel, and all finish before the status bar and
        // views below are updated.
        Parallel.Invoke(new Action(StatisticsCalculator.BoundsTask),
                        new Action(StatisticsCalculator.StatisticsTask),
                        new Action(StatisticsCalculator.SegmentTask));

        MainForm.StatusCoordinatesLabel.Text = "Surfaces: " + MainForm.ModelData.Nodes.Count();
        MainForm.StatusModeLabel.Text = "Points: " + MainForm.ModelData.Edges.Count();
        MainForm.StepIndices = MeshBuilder.BuildIndexAndCoords();
        MainForm.YValues = MeshBuilder.BuildMarkedPointCoords();
        MainForm.Renderer.ShowPage(0);
        // Closing the dialog ends the ShowDialog call that started the load.
        progressDialog.Close();

    }

    public static void GoToPreviousSession()
    {
        // Steps back one snapshot and reloads it; at snapshot 0 nothing happens. For example, ver
        // 2 loads the files numbered 1.
        if (ver > 0)
        {
            ver--;
            backgroundWorker2.RunWorkerAsync();
            progressDialog = new ProgressDialog("Loading Files.");
            progressDialog.ShowDialog(MainForm);
        }
    }

    public static void GoToNextSession()
    {
        // Moves forward only up to the last snapshot written. Unlike BeginNewSession, neither
        // navigation method resets the counters afterwards.
        if (ver < totalNumOfFiles)
        {
            ver++;
            backgroundWorker2.RunWorkerAsync();
            progressDialog = new ProgressDialog("Loading Files.");
            progressDialog.ShowDialog(MainForm);
        }
    }
    #endregion
}
