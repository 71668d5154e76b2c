using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Floating legend of the materials: one row per report item with its colour and name. Closing it
/// sets the report label's Tag back to "1", so the label can open it again.
/// </summary>
public sealed class LegendForm : Form
{
    private MainForm mainForm;
    public Point SavedLocation;
    private DataGridView legendGrid;
    private DataGridViewTextBoxColumn colorColumn;
    private DataGridViewTextBoxColumn nameColumn;

    public LegendForm(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
    }

    private void LegendForm_Load(object sender, EventArgs e)
    {
        this.Location = this.SavedLocation;
        foreach (StochasticVariable item in this.mainForm.ReportItems)
        {
            int row = this.legendGrid.Rows.Add(string.Empty, item.Name());
            this.legendGrid.Rows[row].Cells[0].Style.BackColor = item.Color();
            this.legendGrid.Rows[row].Cells[0].Style.SelectionBackColor = item.Color();
        }
        this.legendGrid.ClearSelection();
    }

    private void LegendForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        this.mainForm.ToolButtonLabelB.Tag = "1";
    }

    private void InitializeComponent()
    {
        this.legendGrid = new DataGridView();
        this.colorColumn = new DataGridViewTextBoxColumn();
        this.nameColumn = new DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)this.legendGrid).BeginInit();
        this.SuspendLayout();
        this.legendGrid.AllowUserToAddRows = false;
        this.legendGrid.AllowUserToDeleteRows = false;
        this.legendGrid.BackgroundColor = SystemColors.Window;
        this.legendGrid.BorderStyle = BorderStyle.None;
        this.legendGrid.ColumnHeadersVisible = false;
        this.legendGrid.Columns.AddRange(new DataGridViewColumn[] { this.colorColumn, this.nameColumn });
        this.legendGrid.Dock = DockStyle.Fill;
        this.legendGrid.ReadOnly = true;
        this.legendGrid.RowHeadersVisible = false;
        this.colorColumn.Width = 30;
        this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.ClientSize = new Size(200, 250);
        this.Controls.Add(this.legendGrid);
        this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.FormClosed += new FormClosedEventHandler(this.LegendForm_FormClosed);
        this.Load += new EventHandler(this.LegendForm_Load);
        ((System.ComponentModel.ISupportInitialize)this.legendGrid).EndInit();
        this.ResumeLayout(false);
    }
}
