using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class SolverRunTests
{
    private static readonly BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// A new model (OK pressed in the new-model dialog) with one motion imported through the import
    /// form's own code, a sine of 2 Hz over 2 s.
    /// </summary>
    private static MainForm NewModelWithOneMotion()
    {
        MainForm form = MainWindow.New();
        form.Show();
        Application.DoEvents();
        Timer ok = new Timer { Interval = 200 };
        ok.Tick += (s, e) => Application.OpenForms.OfType<GridSettingsForm>().ToList().ForEach(f => ((Button)typeof(GridSettingsForm).GetField("OkButton", Private).GetValue(f)).PerformClick());
        ok.Start();
        form.Toolbar.OnNewModelClick(null, null);
        ok.Stop();
        string motion = Path.Combine(Path.GetTempPath(), "solver-run-motion.txt");
        File.WriteAllLines(motion, Enumerable.Range(0, 200).Select(i => (0.1 * Math.Sin(2 * Math.PI * 2 * i * 0.01)).ToString(CultureInfo.InvariantCulture)));
        DataImportForm.AppState = form;
        PreferencesDialog.samples = new List<SeriesSettings>();
        DataImportForm import = new DataImportForm(null, DataImportForm.EditMode.Create) { filePath = motion, lineCount = 200 };
        foreach (var field in new (string, object)[] { ("startColumn", 1), ("headerLines", 0), ("timeStep", 0.01f), ("unitFactor", 1f) })
        {
            typeof(DataImportForm).GetField(field.Item1, Private).SetValue(import, field.Item2);
        }
        import.ImportFile(motion);
        Assert.True(import.SaveSeries("t1"));
        form.Layers.Add(PreferencesDialog.samples[0]);
        return form;
    }

    [Fact]
    public void TheJobFormsWorkerShowsEachRowsResultFrequencyAndProgressFromTheSolver()
    {
        MainForm form = NewModelWithOneMotion();
        // An empty work folder: other jobs leave files there under the same short names.
        string work = Paths.GetWorkFolder();
        Directory.Delete(work, true);
        Directory.CreateDirectory(work);
        // A material (stiffness and unit weight) for every element.
        form.ReportItems[0].Mean(80000f);
        form.ReportItems[0].Minimum(19f);
        form.Toolbar.OnPropertiesClick(null, null);
        JobGridForm job = Application.OpenForms.OfType<JobGridForm>().Single();
        // The names the solver is told are not those the program writes (hidden texts): the main
        // input, written as the program names it, is put where the solver looks; the worker writes
        // it again before the run.
        ReportWriter.WriteReport(0, 0);
        File.Copy(work + "000", work + "0/00_l.q4m2", true);
        File.Copy(work + "000", work + "0/00_r.q4m2", true);
        File.Delete(work + "000");
        typeof(JobGridForm).GetMethod("Worker_DoWork", Private).Invoke(job, new object[] { null, null });
        Assert.True(File.Exists(work + "000"));
        // The solver's answer, as it also keeps it in its result file: the result line and the X0
        // block.
        string[] answer = File.ReadAllLines(work + "0/00_res.txt");
        DataGridViewRow row = ((DataGridView)typeof(JobGridForm).GetField("resultGrid", Private).GetValue(job)).Rows[0];
        Assert.Equal(answer[0].Split('=')[3].TrimStart(' '), row.Cells["colbResult"].Value);
        Assert.Equal("X0[rad/s]", answer[1]);
        float x0 = float.Parse(answer[2].Substring(40, 11), CultureInfo.InvariantCulture);
        Assert.True(x0 > 0);
        Assert.Equal(x0 / (2 * Math.PI), (double)row.Cells["colbFrequency5"].Value, 6);
        Assert.Equal(100f, row.Cells["colbProgress"].Value);
        Assert.NotEqual(string.Empty, form.ModelData.Labels[0]);
        job.Close();
        MainWindow.Close(form);
    }
}
