using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Text editor for the polyline's points (mainForm.PointsBuffer), one "x y" pair per line. OK
/// replaces the points with the lines that hold two numbers; other lines are dropped.
/// </summary>
public sealed class PointListForm : Form
{
    private MainForm mainForm;
    private DataPreview preview;
    private Panel buttonPanel;
    private Button okButton;
    private Button cancelButton;

    public PointListForm(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
    }

    private void PointListForm_Load(object sender, EventArgs e)
    {
        this.preview.ShowPoints(this.mainForm.PointsBuffer);
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        List<PointF> points = new List<PointF>();
        foreach (string line in this.preview.TextView.Lines)
        {
            string[] fields = line.Split(new char[] { '\t', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            float x, y;
            if (fields.Length == 2 && float.TryParse(fields[0], out x) && float.TryParse(fields[1], out y))
            {
                points.Add(new PointF(x, y));
            }
        }
        this.mainForm.PointsBuffer = points;
        this.mainForm.Canvas.Invalidate();
    }

    private void InitializeComponent()
    {
        this.preview = new DataPreview();
        this.buttonPanel = new Panel();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        this.preview.Dock = DockStyle.Fill;
        this.buttonPanel.Controls.Add(this.okButton);
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.Height = 35;
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(116, 6);
        this.okButton.Size = new Size(75, 23);
        this.okButton.Click += new EventHandler(this.OkButton_Click);
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(197, 6);
        this.cancelButton.Size = new Size(75, 23);
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(284, 361);
        this.Controls.Add(this.preview);
        this.Controls.Add(this.buttonPanel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.PointListForm_Load);
        this.ResumeLayout(false);
    }
}
