/*
 * Small fixed-border window with a status label above a text-labelled progress bar, centred on its
 * parent and hidden from the taskbar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ProgressDialog : Form
{
    internal Label StatusLabel;
    internal LabeledProgressBar ProgressBar;
    private IContainer components = null;
    private Timer timer;
    public ProgressDialog(string title = "Progress")
{
    InitializeComponent();
    // Set after InitializeComponent so the title argument replaces the designer's title.
    this.Text = title;
}

    protected override void Dispose(bool disposing)
    {
        if ((disposing && (components != null)))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
{
    this.components = new System.ComponentModel.Container();
    this.timer = new System.Windows.Forms.Timer(this.components);
    this.StatusLabel = new System.Windows.Forms.Label();
    this.ProgressBar = new LabeledProgressBar();
    this.SuspendLayout();
    // 
    // Timer
    // 
    this.timer.Interval = 1000;
    // 
    // Label
    // 
    this.StatusLabel.AutoSize = true;
    this.StatusLabel.BackColor = System.Drawing.Color.Transparent;
    this.StatusLabel.Location = new System.Drawing.Point(12, 9);
    this.StatusLabel.Name = ResourceStringCache.GetString(123386018);
    this.StatusLabel.Size = new System.Drawing.Size(59, 13);
    this.StatusLabel.TabIndex = 2;
    this.StatusLabel.Text = ResourceStringCache.GetString(123386046);
    this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // ProgressBar
    // 
    this.ProgressBar.SetBarColor(System.Drawing.SystemColors.Highlight);
    this.ProgressBar.ForeColor = System.Drawing.Color.Red;
    this.ProgressBar.Location = new System.Drawing.Point(12, 25);
    this.ProgressBar.Name = ResourceStringCache.GetString(123386188);
    this.ProgressBar.Size = new System.Drawing.Size(140, 17);
    this.ProgressBar.TabIndex = 8;
    this.ProgressBar.SetShowText(true);
    // 
    // ProgressDialog
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.BackColor = System.Drawing.Color.White;
    this.ClientSize = new System.Drawing.Size(158, 47);
    this.ControlBox = false;
    this.Controls.Add(this.ProgressBar);
    this.Controls.Add(this.StatusLabel);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = ResourceStringCache.GetString(123386196);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = ResourceStringCache.GetString(123384427);
    this.ResumeLayout(false);
    this.PerformLayout();
}
}
