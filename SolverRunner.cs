/*
 * Runs an external console solver once per sample for one grid row, sends it four path lines on
 * standard input, and parses its standard output to fill cells of a result DataGridView and to
 * record Q values in JobGridForm.cellResults. RunSamples loops over the samples and calls
 * RunSolver, which may call Retry; Retry exports, flushes, writes a report and calls RunSolver
 * again, so one sample can start several solver runs. Per-row state sits in the public lists and
 * stopwatches, indexed by row, which must be filled for every row before RunSamples runs. Owner
 * and the result grid must also be set first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;

/// <summary>
/// Class for defining methods for multithread processing of q4m files
/// </summary>
public sealed class SolverRunner
{
    public SolverRunner() { }

    /// <summary>
    /// Supplies ModelData (labels and Weight) and Layers (per-row divisor and status flags) to the
    /// solver loop.
    /// </summary>
    public MainForm Owner;
    private DataGridView resultGrid;

    /// <summary>
    /// Set from the export result in Retry; when true, the retry stops and the row is shown as
    /// failed.
    /// </summary>
    private bool isAborted;

    /// <summary>
    /// Chooses how qFactor is set when a frequency block is read: Elastic fixes it at 1, Equivalent
    /// uses a ratio of successive averages, and None leaves the previous value unchanged.
    /// </summary>
    public enum ResultMode { None = 0, Elastic = 1, Equivalent = 2 };
    /// <summary>
    /// Static, so one mode applies to every instance and every row.
    /// </summary>
    public static ResultMode mode;
    /// <summary>
    /// Instance field, so under None its value carries over from the previous run on this instance.
    /// </summary>
    private float qFactor;

    /// <summary>
    /// No initializer; the caller must create one stopwatch per row.
    /// </summary>
    public List<Stopwatch> stopwatches;

    public DataGridView GetResultGrid() { return resultGrid; }
    public void SetResultGrid(DataGridView grid) { resultGrid = grid; }

    private bool IsAborted() { return isAborted; }
    private void SetAborted(bool aborted) { isAborted = aborted; }


    /// <summary>
    /// Start empty, so each list needs an entry at every row index before use. totals and completed
    /// drive the percentage shown when not converging; averages and previousAverages hold the
    /// Equivalent ratio state.
    /// </summary>
    public List<int> totals = new List<int>();
    public List<float> completed = new List<float>();
    public List<float> averages = new List<float>();
    public List<float> previousAverages = new List<float>();

   
    /// <summary>
    /// Runs the samples of a row in order and times the whole loop. RunSolver indexes the row's
    /// result list by sample, so the CellValue appended for sample nq must land at index nq, which
    /// holds only if that list was empty at the start. The result of HasErrorResult is not used, so
    /// the loop goes on after an error.
    /// </summary>
    public void RunSamples(int row, int sampleCount, bool untilConverged)
    {
        stopwatches[row].Start();

        for (int nq = 0; nq < sampleCount; nq++)
        {
            JobGridForm.cellResults[row].Add(new CellValue(row, nq));

            // process q4m and calculate cutoff frequency
            RunSolver(row, nq, untilConverged);

            HasErrorResult(row, nq);
        }

        stopwatches[row].Stop();

        // The format string comes from the resource cache; the elapsed time becomes the row's
        // label.
        Owner.ModelData.Labels[row] = stopwatches[row].Elapsed.ToString(ResourceStringCache.GetString(123357478));
    }

    /// <summary>
    /// Starts one solver process, feeds it its inputs and reads its output to the end, then decides
    /// whether to run again: in converge mode until the last Q lies within Weight of 1 or
    /// Paths.MaxCount values exist, otherwise until the Q count reaches the layer's divisor.
    /// Retries nest inside this call, before this process is waited on and closed.
    /// </summary>
    private void RunSolver(int row, int sample, bool untilConverged)
    {
        // in cae of force stop
        if (JobGridForm.isShutdownRequested)
            return;

        ProcessStartInfo startInfo;
        Process process = new Process();

        // set app config
        startInfo = new ProcessStartInfo();
        startInfo.FileName = Paths.GetAppDirectory() + "q4m2d.exe";
        // GetDirectoryName of a path ending in a backslash returns that folder without the
        // trailing separator.
        startInfo.WorkingDirectory = Path.GetDirectoryName(Paths.GetWorkFolder() + StringTable.Text09 + @"\");
        startInfo.UseShellExecute = false;
        startInfo.RedirectStandardInput = true;
        startInfo.RedirectStandardOutput = true;
        startInfo.RedirectStandardError = true;
        startInfo.CreateNoWindow = true;

        // starting process
        process.StartInfo = startInfo;
        process.Start();

        StreamWriter input = process.StandardInput;
        StreamReader output = process.StandardOutput;
        StreamReader error = process.StandardError;
        // Drains standard error on a background thread so the child cannot block on a full error
        // pipe while standard output is read here.
        new System.Threading.Thread(() => error.ReadToEnd()) { IsBackground = true }.Start();

        //remember to place this AFTER the assignment of StandardInput.
        input.AutoFlush = true;

        // string location + index (e.q. 11 != 1*10+1)
        string key = row.ToString() + sample.ToString();

        // For example, row 1 and sample 2 give 12_r.q4m2, 12_l.q4m2 and 12_res.txt.
        string rightFile = key + "_r.q4m2";
        string leftFile = key + "_l.q4m2";
        string resultFile = key + "_res.txt";

        // The solver reads four lines in this order: right file, left file, a folder ending in a
        // backslash, and result file, each file given as row\name.
        input.WriteLine(row + @"\" + rightFile);
        input.WriteLine(row + @"\" + leftFile);
        input.WriteLine(Paths.GetWorkFolder() + StringTable.Text08 + @"\");
        input.WriteLine(row + @"\" + resultFile);

        input.Flush();
        // Closing input marks its end for the solver before output is read.
        input.Close();

        while (output.EndOfStream == false) // while not the end
        {
            string line = output.ReadLine();

            if (line != null)
            {
                // A line with exactly three '=' signs splits into four parts; the last, with
                // leading spaces removed, becomes the row's result text.
                string[] parts = line.Split('=');
                if (parts.Length == 4 && GetResultGrid().Rows.Count > row)
                {
                    GetResultGrid().Rows[row].Cells["colbResult"].Value = parts[3].TrimStart(' ');

                    if (!untilConverged)
                    {
                        completed[row] = completed[row] + 1;
                        // For example, 3 completed of 12 total gives 25; a total of 0 gives an
                        // infinite float, not an exception.
                        float progress = completed[row] / totals[row] * 100;
                        GetResultGrid().Rows[row].Cells["colbProgress"].Value = progress;
                    }
                }

                if (line.Trim() == "X0[rad/s]")
                {
                    line = output.ReadLine();

                    GetResultGrid().Rows[row].Cells["colbQVC"].Value = "" + (sample + 1); // Qth Q val calculation
                    GetResultGrid().Rows[row].Cells["colbTotalQcalcCount"].Value = (JobGridForm.cellResults[row][sample].QValues.Count + 1);

                    // Reads 11 characters from index 40 with the invariant culture, so the decimal
                    // point is read the same under any locale; a shorter line throws.
                    var vx5 = float.Parse(line.Remove(0, 40).Substring(0, 11).Trim(), CultureInfo.InvariantCulture);
                    var vy5 = float.Parse(line.Remove(0, 40).Substring(0, 11).Trim(), CultureInfo.InvariantCulture);

                    // calculate Q factor
                    if (mode == ResultMode.Elastic)
                    {
                        qFactor = 1;
                    }
                    else if (mode == ResultMode.Equivalent)
                    {
                        // For example, values 200 and 200 give an average of 2; with the previous
                        // average at 1, qFactor becomes 2.
                        averages[row] = (vx5 + vy5) / 2 / 100;
                        qFactor = averages[row] / previousAverages[row];
                        previousAverages[row] = averages[row];
                    }

                    // Dividing the rad/s value by 2π gives the frequency in cycles per second.
                    GetResultGrid().Rows[row].Cells["colbFrequency5"].Value = vx5 / (2 * Math.PI);
                    GetResultGrid().Rows[row].Cells["colbQResult"].Value = qFactor;

                    JobGridForm.cellResults[row][sample].QValues.Add(qFactor);

                    // setup ComboBox for Q calculating result
                    SetComboBoxValue(GetResultGrid(), row, 9, qFactor);

                    if (untilConverged)
                        UpdateProgress(row, sample);
                }
            }
        }

        if (JobGridForm.cellResults[row][sample].QValues.Count > 0)
        {
            if (untilConverged)
            {
                float lastQ = JobGridForm.cellResults[row][sample].QValues[JobGridForm.cellResults[row][sample].QValues.Count - 1];
                // For example, a Weight of 0.05 accepts a last Q from 0.95 to 1.05.
                if (lastQ >= 1 - Owner.ModelData.Weight && lastQ <= 1 + Owner.ModelData.Weight)
                {
                    GetResultGrid().Rows[row].Cells["colbProgress"].Value = 100;
                }
                else
                {
                    // 충분히 연산되지 않은거면 
                    if (JobGridForm.cellResults[row][sample].QValues.Count < Paths.MaxCount)
                    {
                        Retry(row, sample, untilConverged);
                    }
                }

                // Runs after any nested retry returns, storing the final Q count as the layer's
                // divisor, the target used when not converging.
                Owner.Layers[row].SetDivisor(JobGridForm.cellResults[row][sample].QValues.Count);
            }
            else
            {
                if (!untilConverged)
                {
                    // Retries until this sample holds as many Q values as the layer's divisor.
                    if (JobGridForm.cellResults[row][sample].QValues.Count < Owner.Layers[row].GetDivisor())
                    {
                        Retry(row, sample, untilConverged);
                    }
                }
            }
        }


        // Reset val
        averages[row] = 1;
        // Reset after every run, nested ones included, so the first Equivalent ratio of the next
        // run is taken against 1.
        previousAverages[row] = 1;

        // Output has already ended, so this only waits for the process to finish before releasing
        // it.
        process.WaitForExit();
        process.Close();
    }

    /// <summary>
    /// Each call sets the value and appends it to the items, so repeated calls add one item each.
    /// </summary>
    private void SetComboBoxValue(DataGridView gridView, int rowIndex, int columnIndex, object value)
    {
        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)gridView.Rows[rowIndex].Cells[columnIndex];
        cell.Value = value;
        cell.Items.Add(value);
    }

    /// <summary>
    /// Only Q values at or below 1 move the bar, shown truncated, so 0.874 gives 87. QValues
    /// already holds the current qFactor, added before this call, and the comparison is with the
    /// last value below 1 in that list.
    /// </summary>
    private void UpdateProgress(int row, int sample) {
        if (qFactor <= 1) {
            if (JobGridForm.cellResults[row][sample].QValues.Count > 1) {
                List<float> tempIter = new List<float>();
                foreach (var temp in JobGridForm.cellResults[row][sample].QValues) {
                    if (temp < 1)
                        tempIter.Add(temp);
                }

                if (qFactor >= tempIter[tempIter.Count - 1]) {
                    GetResultGrid().Rows[row].Cells["colbProgress"].Value = (int)(qFactor * 100);
                }
            }
            else {
                GetResultGrid().Rows[row].Cells["colbProgress"].Value = (int)(qFactor * 100);
            }
        }
    }

    /// <summary>
    /// A true result from the export marks the run aborted and shows the row as failed. Otherwise
    /// the right input file is deleted and the same sample runs again, adding more Q values to the
    /// same CellValue.
    /// </summary>
    private void Retry(int row, int sample, bool untilConverged)
    {

        SetAborted(GridExporter3.Export(row, sample));

        // 해제 오류로 인해 강제 종료시는 해제작업 생략
        if (IsAborted())
        {
            ShowError(row, sample);
            return;
        }
        else {
            CacheFlusher.Flush(row, sample);
            // Same file the solver was given, for example ...\1\12_r.q4m2 for row 1, sample 2.
            string rightFile = Paths.GetWorkFolder() + StringTable.Text09 + @"\" + row + @"\" + row + sample + "_r.q4m2";
            if (File.Exists(rightFile))
                File.Delete(rightFile);
            ReportExporter.WriteReport(row, sample);

            // 다시 처리
            RunSolver(row, sample, untilConverged);
        }
    }

    /// <summary>
    /// Returns true on the first trimmed line of the sample's result file found in
    /// OptionDefaults.DefaultOptions; a missing file counts as no error.
    /// </summary>
    private bool HasErrorResult(int row, int sample)
    {
        string resultPath = Paths.GetWorkFolder() + StringTable.Text08 + @"\" + row + @"\" + row + sample + "_res.txt";
        if (File.Exists(resultPath))
        {
            StreamReader reader = new StreamReader(resultPath);
            while (reader.Peek() > -1)
            {
                string text = reader.ReadLine().Trim();

                if (OptionDefaults.DefaultOptions.Contains(text))
                {
                    ShowError(row, sample);
                    reader.Close();
                    return true;
                }
            }
            reader.Close();
        }

        return false;
    }

    /// <summary>
    /// The whole update sits in the try, so any exception, such as a row index beyond the grid, is
    /// swallowed and never reaches the caller.
    /// </summary>
    private void ShowError(int row, int sample)
    {
        // display final state of it
        try
        {
            GetResultGrid().Rows[row].Cells["colbQVC"].Value = Messages.ErrorTitle;
            GetResultGrid().Rows[row].Cells["colbResult"].Value = "Error occured";
            GetResultGrid().Rows[row].Cells["colbProgress"].Value = 100;

            Owner.Layers[row].SetRunning(false);
            Owner.Layers[row].SetFailed(true);
            Owner.Layers[row].SetQueued(false);
        }
        catch (Exception) { }
    }
}
