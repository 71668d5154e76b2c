using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

/// <summary>
/// Table of the chart's visible curves of one result kind: the first column holds the X values of
/// the first such curve, then one Y column per curve, numbered from 1.
/// </summary>
public sealed class RealizationForm : Form
{
    private MainForm mainForm;
    private ResultKind kind;
    private DataGridView valueGrid;

    public RealizationForm(MainForm mainForm, ResultKind kind)
    {
        InitializeComponent();
        this.mainForm = mainForm;
        this.kind = kind;
    }

    private void RealizationForm_Load(object sender, EventArgs e)
    {
        CurveItem[] curves = this.mainForm.ChartControl.GraphPane.CurveList.Where(c => c.IsVisible && c.Label.Text == this.kind.ToString()).ToArray();
        if (curves.Length == 0)
        {
            return;
        }
        this.valueGrid.Columns.Add("x", string.Empty);
        for (int i = 0; i < curves.Length; i++)
        {
            this.valueGrid.Columns.Add("y" + i, (i + 1).ToString());
        }
        for (int p = 0; p < curves[0].NPts; p++)
        {
            object[] cells = new object[curves.Length + 1];
            cells[0] = curves[0].Points[p].X;
            for (int i = 0; i < curves.Length; i++)
            {
                cells[i + 1] = p < curves[i].NPts ? (object)curves[i].Points[p].Y : null;
            }
            this.valueGrid.Rows.Add(cells);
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
        this.Load += new EventHandler(this.RealizationForm_Load);
        ((System.ComponentModel.ISupportInitialize)this.valueGrid).EndInit();
        this.ResumeLayout(false);
    }
}
