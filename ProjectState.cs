using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog for the grid marker picked on the canvas (the window's selected marker row and column):
/// shows its position and moves it there on OK.
/// </summary>
public sealed class ProjectState : Form
{
    public static MainForm Host;

    private NumericUpDown xBox;
    private NumericUpDown yBox;
    private Button okButton;
    private Button cancelButton;

    public ProjectState()
    {
        InitializeComponent();
    }

    private void ProjectState_Load(object sender, EventArgs e)
    {
        GridNode marker = Host.ModelData.Markers[Host.SelectedRow][Host.SelectedColumn];
        xBox.Value = Convert.ToDecimal(marker.X);
        yBox.Value = Convert.ToDecimal(marker.Y);
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        GridNode marker = Host.ModelData.Markers[Host.SelectedRow][Host.SelectedColumn];
        marker.X = (float)xBox.Value;
        marker.Y = (float)yBox.Value;
        Host.Canvas.Invalidate();
        Close();
    }

    private void InitializeComponent()
    {
        xBox = new NumericUpDown();
        yBox = new NumericUpDown();
        okButton = new Button();
        cancelButton = new Button();
        foreach (NumericUpDown box in new[] { xBox, yBox })
        {
            box.DecimalPlaces = 4;
            box.Minimum = -1000000000m;
            box.Maximum = 1000000000m;
            box.Size = new Size(120, 20);
        }
        xBox.Location = new Point(12, 12);
        yBox.Location = new Point(12, 38);
        okButton.Location = new Point(12, 70);
        okButton.Text = "OK";
        okButton.Click += okButton_Click;
        cancelButton.Location = new Point(93, 70);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(180, 105);
        Controls.AddRange(new Control[] { xBox, yBox, okButton, cancelButton });
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        StartPosition = FormStartPosition.CenterParent;
        Load += ProjectState_Load;
    }
}
