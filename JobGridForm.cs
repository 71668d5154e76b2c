using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Runs the solver for every layer, one grid row per layer, and shows each row's progress and Q
/// values as SolverRunner writes them. Stop asks the runner to end before its next solver call.
/// Closing the form turns the workspace controls that ModelWorkspace disabled back on.
/// </summary>
internal sealed class JobGridForm : Form
{
    public static List<List<CellValue>> cellResults = new List<List<CellValue>>();
    public static bool isShutdownRequested;
    private MainForm mainForm;
    private BackgroundWorker worker;
    internal TabControl actionTabs;
    private TabPage jobPage;
    private DataGridView resultGrid;
    private Button startButton;
    private Button stopButton;

    public JobGridForm(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
        for (int row = 0; row < mainForm.Layers.Count; row++)
        {
            this.resultGrid.Rows.Add(row + 1, mainForm.Layers[row].GetLabel(), mainForm.Layers[row].GetMultiplier());
        }
    }

    private void StartButton_Click(object sender, EventArgs e)
    {
        isShutdownRequested = false;
        this.startButton.Enabled = false;
        this.worker.RunWorkerAsync();
    }

    private void StopButton_Click(object sender, EventArgs e)
    {
        isShutdownRequested = true;
    }

    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        int rows = this.mainForm.Layers.Count;
        SolverRunner runner = new SolverRunner();
        runner.Owner = this.mainForm;
        runner.SetResultGrid(this.resultGrid);
        runner.stopwatches = new List<Stopwatch>();
        cellResults = new List<List<CellValue>>();
        // A new model has no curve slots yet (a project open makes them); the retry's curve file
        // fills them.
        if (this.mainForm.NestedResults.Count == 0)
        {
            GraphInitializer.InitializeNestedResults(this.mainForm);
        }
        for (int row = 0; row < rows; row++)
        {
            // Each row's elapsed time is written here when the row ends.
            if (this.mainForm.ModelData.Labels.Count <= row)
            {
                this.mainForm.ModelData.Labels.Add(string.Empty);
            }
            runner.stopwatches.Add(new Stopwatch());
            runner.totals.Add(Math.Max(1, this.mainForm.Layers[row].GetMultiplier()));
            runner.completed.Add(0f);
            runner.averages.Add(1f);
            runner.previousAverages.Add(1f);
            cellResults.Add(new List<CellValue>());
        }
        for (int row = 0; row < rows && !isShutdownRequested; row++)
        {
            try
            {
                // The solver's main input of every sample, before its first run.
                for (int sample = 0; sample < this.mainForm.Layers[row].GetMultiplier(); sample++)
                {
                    ReportWriter.WriteReport(row, sample);
                }
                runner.RunSamples(row, this.mainForm.Layers[row].GetMultiplier(), SolverRunner.mode == SolverRunner.ResultMode.Equivalent);
            }
            catch (Exception ex)
            {
                this.resultGrid.Rows[row].Cells["colbResult"].Value = ex.Message;
            }
        }
    }

    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        this.startButton.Enabled = true;
    }

    private void JobGridForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        isShutdownRequested = true;
        ModelWorkspace workspace = this.mainForm.Toolbar;
        workspace.OutputButton.Enabled = true;
        workspace.EditButton.Enabled = true;
        workspace.PropertiesButton.Enabled = true;
        workspace.AboutButton.Enabled = true;
        workspace.ModelTabControl.Enabled = true;
        workspace.PropertyTabControl.Enabled = true;
        workspace.GridTabControl.Enabled = true;
        workspace.ResultTabControl.Enabled = true;
    }

    private void InitializeComponent()
    {
        this.worker = new BackgroundWorker();
        this.actionTabs = new TabControl();
        this.jobPage = new TabPage();
        this.resultGrid = new DataGridView();
        this.startButton = new Button();
        this.stopButton = new Button();
        ((ISupportInitialize)this.resultGrid).BeginInit();
        this.SuspendLayout();
        this.worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
        this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
        this.actionTabs.Controls.Add(this.jobPage);
        this.actionTabs.Location = new Point(12, 12);
        this.actionTabs.Size = new Size(760, 300);
        this.jobPage.Controls.Add(this.resultGrid);
        this.resultGrid.AllowUserToAddRows = false;
        this.resultGrid.AllowUserToDeleteRows = false;
        this.resultGrid.Dock = DockStyle.Fill;
        this.resultGrid.RowHeadersVisible = false;
        foreach (string name in new string[] { "colbNumber", "colbName", "colbSamples", "colbQVC", "colbTotalQcalcCount", "colbFrequency5", "colbQResult", "colbProgress", "colbResult" })
        {
            this.resultGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, ReadOnly = true });
        }
        this.resultGrid.Columns.Add(new DataGridViewComboBoxColumn { Name = "colbQValues" });
        this.startButton.Location = new Point(616, 320);
        this.startButton.Size = new Size(75, 23);
        this.startButton.Click += new EventHandler(this.StartButton_Click);
        this.stopButton.Location = new Point(697, 320);
        this.stopButton.Size = new Size(75, 23);
        this.stopButton.Click += new EventHandler(this.StopButton_Click);
        this.ClientSize = new Size(784, 355);
        this.Controls.Add(this.actionTabs);
        this.Controls.Add(this.startButton);
        this.Controls.Add(this.stopButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.FormClosing += new FormClosingEventHandler(this.JobGridForm_FormClosing);
        ((ISupportInitialize)this.resultGrid).EndInit();
        this.ResumeLayout(false);
    }
}
