using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for the acceleration limit (in g) that the detail view's relative-motion computation
/// clips at. OK stores it in the main form's GraphView.LimitValue; Cancel leaves it as it was.
/// </summary>
public sealed class ToleranceDialog : Form
{
    private MainForm mainForm;
    private NumericUpDown limitBox;
    private Button okButton;
    private Button cancelButton;

    public ToleranceDialog(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
        this.limitBox.Value = Math.Min(this.limitBox.Maximum, Math.Max(this.limitBox.Minimum, (decimal)mainForm.GraphView.LimitValue));
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        this.mainForm.GraphView.LimitValue = (float)this.limitBox.Value;
    }

    private void InitializeComponent()
    {
        this.limitBox = new NumericUpDown();
        this.okButton = new Button();
        this.cancelButton = new Button();
        ((System.ComponentModel.ISupportInitialize)this.limitBox).BeginInit();
        this.SuspendLayout();
        this.limitBox.DecimalPlaces = 3;
        this.limitBox.Increment = 0.01m;
        this.limitBox.Location = new Point(12, 12);
        this.limitBox.Maximum = 10m;
        this.limitBox.Size = new Size(120, 20);
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(12, 44);
        this.okButton.Size = new Size(75, 23);
        this.okButton.Click += new EventHandler(this.OkButton_Click);
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(93, 44);
        this.cancelButton.Size = new Size(75, 23);
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(180, 79);
        this.Controls.Add(this.limitBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        ((System.ComponentModel.ISupportInitialize)this.limitBox).EndInit();
        this.ResumeLayout(false);
    }
}
