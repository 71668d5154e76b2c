using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Greeting shown by MainForm on the first run only. It has nothing to decide; OK closes it.
/// </summary>
public sealed class WelcomeForm : Form
{
    private MainForm mainForm;
    private Label messageLabel;
    private Button okButton;

    public WelcomeForm(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
    }

    private void WelcomeForm_Load(object sender, EventArgs e)
    {
        this.Text = this.mainForm.BaseTitle;
    }

    private void InitializeComponent()
    {
        this.messageLabel = new Label();
        this.okButton = new Button();
        this.SuspendLayout();
        this.messageLabel.Location = new Point(12, 12);
        this.messageLabel.Size = new Size(336, 110);
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(273, 130);
        this.okButton.Size = new Size(75, 23);
        this.AcceptButton = this.okButton;
        this.ClientSize = new Size(360, 165);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.WelcomeForm_Load);
        this.ResumeLayout(false);
    }
}
