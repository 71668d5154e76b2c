using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Import settings of the moments dialog: shows the settings object given in bjg in a property
/// grid, opens at bjf and refreshes the moments table of bje when it closes. bjd is the main
/// window.
/// </summary>
public sealed class SettingsDialog4 : Form
{
    public static MainForm bjd;
    public static PreferencesDialog bje;
    public static Point bjf;
    public object bjg;
    private PropertyGrid settingsGrid;

    public SettingsDialog4()
    {
        InitializeComponent();
    }

    private void SettingsDialog4_Load(object sender, EventArgs e)
    {
        this.Location = bjf;
        this.settingsGrid.SelectedObject = this.bjg;
    }

    private void SettingsDialog4_FormClosed(object sender, FormClosedEventArgs e)
    {
        bje.RefreshGrid();
    }

    private void InitializeComponent()
    {
        this.settingsGrid = new PropertyGrid();
        this.SuspendLayout();
        this.settingsGrid.Dock = DockStyle.Fill;
        this.settingsGrid.ToolbarVisible = false;
        this.ClientSize = new Size(300, 360);
        this.Controls.Add(this.settingsGrid);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.FormClosed += new FormClosedEventHandler(this.SettingsDialog4_FormClosed);
        this.Load += new EventHandler(this.SettingsDialog4_Load);
        this.ResumeLayout(false);
    }
}
