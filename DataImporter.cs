/*
 * Runs one of two background loads that read per-layer result files from the work folder for a
 * chosen series column and turn them into SeriesSettings objects, while a modal progress dialog
 * blocks the form. StartFullLoad and StartSimpleLoad build the selection of layer slots, start a
 * BackgroundWorker and show the dialog. The matching DoWork walks every selected slot and parses
 * its file into a new settings object for createdSegments. It then reprocesses each layer that had
 * a selected slot and adds that layer to loadedSegments. All of this shares static state, so
 * Document must be set before either load starts, and the result lists are replaced at the start
 * of each run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading.Tasks;
using System.IO;

internal sealed class DataImporter
{
    /// <summary>
    /// Owning form: every step reads layers, model data and UI controls from it, so it must be
    /// assigned before any load starts.
    /// </summary>
    public static MainForm Document;
    static BackgroundWorker fullWorker;
    static BackgroundWorker simpleWorker;
    static ProgressDialog progressDialog;
    /// <summary>
    /// One list of slot flags per layer, indexed [layer][slot]. Each DoWork reads the first
    /// GetMultiplier() entries of every layer, so a list passed in must cover every layer and at
    /// least that many slots.
    /// </summary>
    static List<List<bool>> selection;
    /// <summary>
    /// Layers that had at least one selected slot in the last run; replaced by an empty list when
    /// the run ends with an error.
    /// </summary>
    public static List<SeriesSettings> loadedSegments;
    /// <summary>
    /// One new SeriesSettings for each selected slot whose file existed and held the requested
    /// series column, labelled as layer_slot.
    /// </summary>
    public static List<SeriesSettings> createdSegments;
    /// <summary>
    /// True from just after the worker starts until a completed handler runs, whether or not the
    /// run failed.
    /// </summary>
    public static bool isLoading = false;
    /// <summary>
    /// Set from the keepRawData argument; in the full load it only shifts where the progress count
    /// starts.
    /// </summary>
    public static bool keepRaw = false;

    /// <summary>
    /// Null segments means the default selection from each layer's flags; otherwise the given lists
    /// are used as they are. The selection is fixed before RunWorkerAsync so the worker sees it
    /// complete. ShowDialog is modal, so this call returns only after FullLoad_Completed closes the
    /// dialog. columnIndex becomes e.Argument, an index into PendingEdges.
    /// </summary>
    public static void StartFullLoad(int columnIndex, List<List<bool>> segments, string title, bool keepRawData)
    {
        fullWorker = new BackgroundWorker();

        fullWorker.DoWork += new DoWorkEventHandler(FullLoad_DoWork);
        fullWorker.ProgressChanged += new ProgressChangedEventHandler(FullLoad_ProgressChanged);
        fullWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FullLoad_Completed);

        fullWorker.WorkerReportsProgress = true;

        keepRaw = keepRawData;

        if (segments == null)
        {
            selection = new List<List<bool>>();

            // Parallel.For returns only after every layer has been filled, so the selection is
            // complete before the worker starts.
            Parallel.For(0, Document.Layers.Count, target => SelectFlaggedSlots(target));
        }
        else
        {
            selection = segments;
        }

        fullWorker.RunWorkerAsync(columnIndex);

        isLoading = true;

        progressDialog = new ProgressDialog(title);
        progressDialog.ShowDialog(Document);
    }

    /// <summary>
    /// Default selection of one layer: its first GetMultiplier() flags. The layers run in
    /// parallel, so the entry is put at the layer's own index under a lock.
    /// </summary>
    static void SelectFlaggedSlots(int layer)
    {
        List<bool> slots = Document.Layers[layer].Flags.Take(Document.Layers[layer].GetMultiplier()).ToList();
        lock (selection)
        {
            while (selection.Count <= layer) { selection.Add(null); }
            selection[layer] = slots;
        }
    }

    /// <summary>
    /// Runs on the worker thread. e.Argument picks a pending edge whose Number is the series label
    /// looked for in each file header. For each layer it reads the .hv file of every selected slot.
    /// If any slot was selected, it reprocesses the layer and, unless the plot mode is Zero,
    /// recomputes the layer's damped and spectral buffers and its Origin.
    /// </summary>
    static void FullLoad_DoWork(object sender, DoWorkEventArgs e)
    {
        int seriesIndex = Document.ModelData.PendingEdges[System.Convert.ToInt32(e.Argument)].Number;

        int j = 0;
        int total = 0;
        // total is the number of true flags in the selection and serves as the progress
        // denominator. With no flag set, no progress is ever reported, so a zero total is never
        // divided by.
        for (int i = 0; i < selection.Count; i++)
        {
            foreach (bool item in selection[i])
            {
                if (item == true) { total++; }
            }
        }

        // With keepRaw false the count starts at 1, so the first report already shows one slot
        // done. With 4 selected slots the reports are 25, 50, 75 and 100 instead of 0, 25, 50 and
        // 75.
        if (keepRaw == false) { j = 1; }

        object obj = new object();
        loadedSegments = new List<SeriesSettings>();
        createdSegments = new List<SeriesSettings>();

        // Spans on the form are aligned before any file is read or any layer is reprocessed.
        SpanAligner.AlignSpans(Document);

        for (int i = 0; i < Document.Layers.Count; i++)
        {
            bool k = false;

            // Only the first GetMultiplier() slots of each layer are visited.
            for (int l = 0; l < Document.Layers[i].GetMultiplier(); l++)
            {
                if (selection[i][l] == true)
                {
                    k = true;

                    lock (obj)
                    {
                        int pct = System.Convert.ToInt32(((double)j++ / (double)total) * 100);
                        fullWorker.ReportProgress(pct);

                        // The path joins the work folder, a table string, a per-layer folder and a
                        // file named from the layer and slot digits run together, e.g. layer 1
                        // slot 2 gives rxd_12.hv inside rxd_hvsr_1. A missing file skips the slot
                        // without error.
                        string file = Paths.GetWorkFolder() + StringTable.Text08 + @"\rxd_hvsr_" + i.ToString() + @"\rxd_" + i.ToString() + l.ToString() + ".hv";

                        if (File.Exists(file))
                        {
                            List<string> lines = new List<string>();

                            lines = File.ReadAllLines(file).ToList();
                            // The third line is the header. The position of the series number
                            // among its space-separated words is the column to read; if the number
                            // is absent, the slot is skipped.
                            var words = lines[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            int selectedCol = words.FindIndex(item => item == seriesIndex.ToString());

                            if (selectedCol > -1)
                            {
                                // After the three header lines are dropped, each remaining line is
                                // a data row.
                                lines.RemoveRange(0, 3);

                                SeriesSettings settings = new SeriesSettings();
                                // Rows are fixed-width, ten characters per field, with one leading
                                // field plus two per pending edge. For example, 3 pending edges
                                // give 7 fields over 70 characters, and spaces are stripped from
                                // each field.
                                int ncol = (2 * Document.ModelData.PendingEdges.Count()) + 1;
                                foreach (string line in lines)
                                {
                                    var hvs = new List<string>();
                                    for (int ic = 0; ic < ncol; ic++)
                                    {
                                        hvs.Add(line.Substring(ic * 10, 10).Replace(" ", string.Empty));
                                    }

                                    float f = 0, m = 0, n = 0;

                                    try
                                    {
                                        // Field 0 goes to Buffer1, the header-matched field to
                                        // Buffer4 and the field after it to Buffer13.
                                        f = System.Convert.ToSingle(hvs[0]);
                                        m = System.Convert.ToSingle(hvs[selectedCol]);
                                        n = System.Convert.ToSingle(hvs[selectedCol + 1]);
                                    }
                                    catch
                                    {
                                        // A row that does not parse ends reading this file, and
                                        // rows already read are kept. When the detail panel is
                                        // open, the layer's tree node is greyed. Invoke runs that
                                        // change on the control's UI thread, since this code runs
                                        // on the worker thread.
                                        if (Document.Toolbar.IsDetailPanelOpen)
                                        {
                                            Document.GraphView.seriesTree.Invoke((Action)delegate { Document.GraphView.seriesTree.Nodes[i].ForeColor = System.Drawing.Color.Gray; });
                                        }

                                        break;
                                    }

                                    settings.GetBuffer1().Add(f);
                                    settings.GetBuffer4().Add(m);
                                    settings.GetBuffer13().Add(n);
                                }

                                settings.SetThreshold(Document.Layers[i].GetThreshold());
                                settings.Mode = Document.Layers[i].Mode;
                                // A threshold under 0.001 replaces the first-field values read
                                // from the file with the layer's Buffer1.
                                if (settings.GetThreshold() < 0.001) { settings.SetBuffer1(Document.Layers[i].GetBuffer1()); }

                                // The label is layer and slot joined by an underscore, e.g. 2_0.
                                settings.SetLabel(i + @"_" + l);

                                SignalMath.ProcessSignal(settings);

                                createdSegments.Add(settings);
                            }
                        }
                    }
                }
            }

            // k records that this layer had at least one selected slot, whether or not a file was
            // found. Only such layers are reprocessed and added to loadedSegments.
            if (k == true)
            {
                SignalMath.ProcessSignal(Document.Layers[i]);

                if (Document.ModelData.Kind != ChartData.PlotMode.Zero)
                {
                    List<float> frq = new List<float>();
                    List<float> hvs = new List<float>();
                    // Copies the Buffer4 and Buffer13 values from GetRowIndex() up to, but not
                    // including, GetColumnIndex(); equal indices leave both lists empty.
                    for (int l = Document.Layers[i].GetRowIndex(); l < Document.Layers[i].GetColumnIndex(); l++)
                    {
                        frq.Add(Document.Layers[i].GetBuffer4()[l]);
                        hvs.Add(Document.Layers[i].GetBuffer13()[l]);
                    }

                    List<float> frqm = new List<float>();
                    List<float> hvsm = new List<float>();
                    List<float> vstdu = new List<float>(), vstdl = new List<float>();
                    // The damped response of the Buffer4 slice fills buffers 2, 7, 8 and 9.
                    SignalMath.ComputeDampedResponse(frq, Document.Layers[i].GetThreshold(), out frqm, out hvsm, out vstdu, out vstdl);

                    Document.Layers[i].SetBuffer2(frqm);
                    Document.Layers[i].SetBuffer7(hvsm);
                    Document.Layers[i].SetBuffer8(vstdu);
                    Document.Layers[i].SetBuffer9(vstdl);

                    // Origin.X is the frqm value at the position where the curve just stored in
                    // Buffer7 peaks; if there are equal peaks, IndexOf takes the first.
                    Document.Layers[i].Origin.X = frqm[hvsm.IndexOf(Document.Layers[i].GetBuffer7().Max())];

                    List<float> hvfm = new List<float>();
                    List<float> sthu = new List<float>(), sthl = new List<float>();
                    List<float> stdu = new List<float>();
                    // The spectral series of the same slice, using the layer's Buffer1 and Mode,
                    // fills buffers 3, 10, 11 and 12.
                    SignalMath.ComputeSpectralSeries(frq, Document.Layers[i].GetBuffer1(), Document.Layers[i].Mode, out hvfm, out sthu, out sthl, out stdu);

                    Document.Layers[i].SetBuffer3(hvfm);
                    Document.Layers[i].SetBuffer10(sthu);
                    Document.Layers[i].SetBuffer11(sthl);
                    Document.Layers[i].SetBuffer12(stdu);

                    List<float> hvsf = new List<float>();
                    List<float> vstdu1 = new List<float>(), vstdl1 = new List<float>();
                    // The same two steps repeat on the Buffer13 slice. frqm is overwritten by this
                    // call, so Origin.Y uses this call's output.
                    SignalMath.ComputeDampedResponse(hvs, Document.Layers[i].GetThreshold(), out frqm, out hvsf, out vstdu1, out vstdl1);

                    Document.Layers[i].SetBuffer16(hvsf);
                    Document.Layers[i].SetBuffer17(vstdu1);
                    Document.Layers[i].SetBuffer18(vstdl1);

                    Document.Layers[i].Origin.Y = frqm[hvsf.IndexOf(Document.Layers[i].GetBuffer16().Max())];

                    List<float> hvff = new List<float>();
                    List<float> sthu1 = new List<float>(), sthl1 = new List<float>();
                    List<float> stdu2 = new List<float>();
                    // The three band series from this call go to buffers 19, 20 and 21.
                    SignalMath.ComputeSpectralSeries(hvs, Document.Layers[i].GetBuffer1(), Document.Layers[i].Mode, out hvff, out sthu1, out sthl1, out stdu2);

                    Document.Layers[i].SetBuffer19(sthu1);
                    Document.Layers[i].SetBuffer20(sthl1);
                    Document.Layers[i].SetBuffer21(stdu2);
                }

                loadedSegments.Add(Document.Layers[i]);
            }
        }
    }

    static void FullLoad_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // Raised on the thread that started the worker, so the dialog's bar can be set directly;
        // values run from 0 to 100.
        progressDialog.ProgressBar.Value = e.ProgressPercentage;
    }

    /// <summary>
    /// Closes the dialog, which lets the Start call return. On error, both result lists are
    /// replaced by empty ones so no partial results remain, and the message is shown over the form.
    /// </summary>
    static void FullLoad_Completed(object sender, RunWorkerCompletedEventArgs e)
    {
        progressDialog.Text = @"Process Completed";
        progressDialog.Close();
        if (e.Error != null)
        {
            loadedSegments = new List<SeriesSettings>();
            createdSegments = new List<SeriesSettings>();
            MessageBox.Show(Document, e.Error.Message);
        }
        isLoading = false;
    }

    /// <summary>
    /// Same start sequence as StartFullLoad, but it runs SimpleLoad_DoWork, which reads .fk files.
    /// </summary>
    public static void StartSimpleLoad(int columnIndex, List<List<bool>> segments, string title, bool keepRawData)
    {
        simpleWorker = new BackgroundWorker();

        simpleWorker.DoWork += new DoWorkEventHandler(SimpleLoad_DoWork);
        simpleWorker.ProgressChanged += new ProgressChangedEventHandler(SimpleLoad_ProgressChanged);
        simpleWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SimpleLoad_Completed);

        simpleWorker.WorkerReportsProgress = true;

        keepRaw = keepRawData;

        if (segments == null)
        {
            selection = new List<List<bool>>();

            Parallel.For(0, Document.Layers.Count, target => SelectFlaggedSlots(target));
        }
        else
        {
            selection = segments;
        }

        simpleWorker.RunWorkerAsync(columnIndex);

        isLoading = true;

        progressDialog = new ProgressDialog(title);
        progressDialog.ShowDialog(Document);
    }

    /// <summary>
    /// Works like FullLoad_DoWork, but with no keepRaw offset and no damped or spectral step. Each
    /// selected slot's .fk file becomes a SeriesSettings, and each layer with a selected slot is
    /// only passed to ProcessSignal.
    /// </summary>
    static void SimpleLoad_DoWork(object sender, DoWorkEventArgs e)
    {
        int i = System.Convert.ToInt32(e.Argument);

        int j = 0;
        int total = 0;
        for (int k = 0; k < selection.Count; k++)
        {
            foreach (bool item in selection[k])
            {
                if (item == true) { total++; }
            }
        }

        object obj = new object();
        loadedSegments = new List<SeriesSettings>();
        createdSegments = new List<SeriesSettings>();

        SpanAligner.AlignSpans(Document);

        for (int k = 0; k < Document.Layers.Count; k++)
        {
            bool l = false;

            for (int ac = 0; ac < Document.Layers[k].GetMultiplier(); ac++)
            {
                if (selection[k][ac] == true)
                {
                    l = true;

                    lock (obj)
                    {
                        // The count starts at 0 here whatever keepRaw is, so with 4 slots the
                        // reports are 0, 25, 50 and 75.
                        int pct = System.Convert.ToInt32(((double)j++ / (double)total) * 100);
                        simpleWorker.ReportProgress(pct);

                        string file = Paths.GetWorkFolder() + StringTable.Text08 + @"\rxd_hvsr_" + k.ToString() + @"\rxd_" + k.ToString() + ac.ToString() + ".fk";

                        if (File.Exists(file))
                        {
                            List<string> lines = new List<string>();

                            lines = File.ReadAllLines(file).ToList();
                            var words = lines[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            // The series number is looked up from PendingEdges for every file,
                            // using the column index passed in.
                            int selectedCol = words.FindIndex(item => item == Document.ModelData.PendingEdges[i].Number.ToString());

                            if (selectedCol > -1)
                            {
                                lines.RemoveRange(0, 3);

                                var dcs = new List<string>();

                                SeriesSettings settings = new SeriesSettings();
                                foreach (string line in lines)
                                {
                                    // Rows here are split on spaces rather than cut at fixed
                                    // widths, and there is no catch. A bad value throws, ends the
                                    // run and reaches SimpleLoad_Completed as e.Error.
                                    dcs = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                    settings.GetBuffer4().Add(System.Convert.ToSingle(dcs[selectedCol]));
                                    settings.GetBuffer13().Add(System.Convert.ToSingle(dcs[selectedCol + 1]));
                                }

                                // Buffer1 always comes from the layer, since only two values are
                                // read from each row.
                                settings.SetBuffer1(Document.Layers[k].GetBuffer1());
                                settings.SetThreshold(Document.Layers[k].GetThreshold());
                                settings.Mode = Document.Layers[k].Mode;

                                settings.SetLabel(k + @"_" + ac);

                                SignalMath.ProcessSignal(settings);

                                createdSegments.Add(settings);
                            }
                        }
                    }
                }
            }

            if (l == true)
            {
                SignalMath.ProcessSignal(Document.Layers[k]);
                loadedSegments.Add(Document.Layers[k]);
            }
        }
    }

    static void SimpleLoad_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        progressDialog.ProgressBar.Value = e.ProgressPercentage;
    }

    static void SimpleLoad_Completed(object sender, RunWorkerCompletedEventArgs e)
    {
        progressDialog.Text = @"Process Completed";
        progressDialog.Close();
        if (e.Error != null)
        {
            loadedSegments = new List<SeriesSettings>();
            createdSegments = new List<SeriesSettings>();
            MessageBox.Show(Document, e.Error.Message);
        }
        isLoading = false;
    }
}
