using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

/// <summary>
/// Writes the checked curves of the owner's chart to a CSV file: for each curve a line with its
/// label, then one "x,y" line per point.
/// </summary>
public sealed class CsvExportDialog : Form
{
    private CheckedListBox curveList;
    private Button saveButton;

    public CsvExportDialog()
    {
        InitializeComponent();
    }

    private CurveList Curves
    {
        get { return ((MainForm)this.Owner).ChartControl.GraphPane.CurveList; }
    }

    private void CsvExportDialog_Load(object sender, EventArgs e)
    {
        foreach (CurveItem curve in this.Curves)
        {
            this.curveList.Items.Add(curve.Label.Text, curve.IsVisible);
        }
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Filter = "CSV (*.csv)|*.csv";
        if (dialog.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }
        using (StreamWriter writer = new StreamWriter(dialog.FileName))
        {
            foreach (int index in this.curveList.CheckedIndices)
            {
                CurveItem curve = this.Curves[index];
                writer.WriteLine(curve.Label.Text);
                for (int p = 0; p < curve.NPts; p++)
                {
                    writer.WriteLine(curve.Points[p].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + curve.Points[p].Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }
        Close();
    }

    private void InitializeComponent()
    {
        this.curveList = new CheckedListBox();
        this.saveButton = new Button();
        this.SuspendLayout();
        this.curveList.CheckOnClick = true;
        this.curveList.Location = new Point(12, 12);
        this.curveList.Size = new Size(260, 184);
        this.saveButton.Location = new Point(197, 204);
        this.saveButton.Size = new Size(75, 23);
        this.saveButton.Click += new EventHandler(this.SaveButton_Click);
        this.AcceptButton = this.saveButton;
        this.ClientSize = new Size(284, 239);
        this.Controls.Add(this.curveList);
        this.Controls.Add(this.saveButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.CsvExportDialog_Load);
        this.ResumeLayout(false);
    }
}
