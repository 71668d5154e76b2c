using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// Offers the newer version found by UpdateChecker: the second line of its version file names the
/// installer, which Download fetches into the temp folder and starts. Without that line, or when
/// the download fails, nothing is installed and the form says so.
/// </summary>
public sealed class UpdateForm : Form
{
    private MainForm mainForm;
    private Label messageLabel;
    private ProgressBar downloadProgress;
    private Button downloadButton;
    private string installerPath;

    public UpdateForm(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
    }

    private void UpdateForm_Load(object sender, EventArgs e)
    {
        this.Text = this.mainForm.BaseTitle;
        this.messageLabel.Text = UpdateChecker.UpdateMessage;
        this.downloadButton.Enabled = UpdateChecker.VersionLines != null && UpdateChecker.VersionLines.Length > 1;
    }

    private void DownloadButton_Click(object sender, EventArgs e)
    {
        this.downloadButton.Enabled = false;
        string url = UpdateChecker.VersionLines[1].Trim();
        this.installerPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
        WebClient client = new WebClient();
        client.DownloadProgressChanged += (s, args) => this.downloadProgress.Value = args.ProgressPercentage;
        client.DownloadFileCompleted += this.OnDownloadCompleted;
        client.DownloadFileAsync(new Uri(url), this.installerPath);
    }

    private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            MessageBox.Show(e.Error.Message, Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.downloadButton.Enabled = true;
            return;
        }
        System.Diagnostics.Process.Start(this.installerPath);
        Close();
    }

    private void InitializeComponent()
    {
        this.messageLabel = new Label();
        this.downloadProgress = new ProgressBar();
        this.downloadButton = new Button();
        this.SuspendLayout();
        this.messageLabel.Location = new Point(12, 12);
        this.messageLabel.Size = new Size(336, 60);
        this.downloadProgress.Location = new Point(12, 80);
        this.downloadProgress.Size = new Size(336, 20);
        this.downloadButton.Location = new Point(273, 110);
        this.downloadButton.Size = new Size(75, 23);
        this.downloadButton.Click += new EventHandler(this.DownloadButton_Click);
        this.ClientSize = new Size(360, 145);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.downloadProgress);
        this.Controls.Add(this.downloadButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = nameof(UpdateForm);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.UpdateForm_Load);
        this.ResumeLayout(false);
    }
}
