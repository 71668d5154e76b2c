using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Start-up screen with the program version. It closes itself after two seconds, so the main
/// window can go on opening.
/// </summary>
public sealed class SplashForm : Form
{
    private System.ComponentModel.IContainer components;
    private Label versionLabel;
    private Timer closeTimer;

    public SplashForm()
    {
        InitializeComponent();
    }

    private void SplashForm_Load(object sender, EventArgs e)
    {
        this.versionLabel.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        this.closeTimer.Start();
    }

    private void CloseTimer_Tick(object sender, EventArgs e)
    {
        this.closeTimer.Stop();
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.versionLabel = new Label();
        this.closeTimer = new Timer(this.components);
        this.SuspendLayout();
        this.versionLabel.Dock = DockStyle.Fill;
        this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.closeTimer.Interval = 2000;
        this.closeTimer.Tick += new EventHandler(this.CloseTimer_Tick);
        this.BackColor = Color.White;
        this.ClientSize = new Size(360, 200);
        this.Controls.Add(this.versionLabel);
        this.ShowInTaskbar = false;
        this.Load += new EventHandler(this.SplashForm_Load);
        this.ResumeLayout(false);
    }
}
