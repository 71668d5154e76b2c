using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Import settings of the moments dialog: shows the settings object given in Settings in a
/// property grid, opens at StartLocation and refreshes the moments table of MomentsDialog when it
/// closes. Host is the main window.
/// </summary>
public sealed class SettingsDialog4 : Form
{
    public static MainForm Host;
    public static PreferencesDialog MomentsDialog;
    public static Point StartLocation;
    public object Settings;
    private PropertyGrid settingsGrid;

    public SettingsDialog4()
    {
        InitializeComponent();
    }

    private void SettingsDialog4_Load(object sender, EventArgs e)
    {
        this.Location = StartLocation;
        this.settingsGrid.SelectedObject = this.Settings;
    }

    private void SettingsDialog4_FormClosed(object sender, FormClosedEventArgs e)
    {
        MomentsDialog.RefreshGrid();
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
