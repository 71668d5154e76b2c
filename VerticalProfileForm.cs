using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

/// <summary>
/// Table of the vertical-profile chart: each visible curve gets a pair of columns (value, depth)
/// under its label, because the curves need not share their depths.
/// </summary>
public sealed class VerticalProfileForm : Form
{
    private MainForm mainForm;
    private DataGridView valueGrid;

    public VerticalProfileForm(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
    }

    private void VerticalProfileForm_Load(object sender, EventArgs e)
    {
        int column = 0;
        foreach (CurveItem curve in this.mainForm.ChartControl.GraphPane.CurveList)
        {
            if (!curve.IsVisible)
            {
                continue;
            }
            this.valueGrid.Columns.Add("x" + column, curve.Label.Text);
            this.valueGrid.Columns.Add("y" + column, string.Empty);
            while (this.valueGrid.Rows.Count < curve.NPts)
            {
                this.valueGrid.Rows.Add();
            }
            for (int p = 0; p < curve.NPts; p++)
            {
                this.valueGrid.Rows[p].Cells[column].Value = curve.Points[p].X;
                this.valueGrid.Rows[p].Cells[column + 1].Value = curve.Points[p].Y;
            }
            column += 2;
        }
    }

    private void InitializeComponent()
    {
        this.valueGrid = new DataGridView();
        ((System.ComponentModel.ISupportInitialize)this.valueGrid).BeginInit();
        this.SuspendLayout();
        this.valueGrid.AllowUserToAddRows = false;
        this.valueGrid.AllowUserToDeleteRows = false;
        this.valueGrid.Dock = DockStyle.Fill;
        this.valueGrid.ReadOnly = true;
        this.valueGrid.RowHeadersVisible = false;
        this.ClientSize = new Size(480, 400);
        this.Controls.Add(this.valueGrid);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.VerticalProfileForm_Load);
        ((System.ComponentModel.ISupportInitialize)this.valueGrid).EndInit();
        this.ResumeLayout(false);
    }
}
