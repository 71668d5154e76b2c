using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Help window of the region form, opened beside it.
/// </summary>
public sealed class HelpDialog : Form
{
    private RegionForm owner;
    private TextBox helpText;

    public HelpDialog(RegionForm owner)
    {
        InitializeComponent();
        this.owner = owner;
    }

    private void HelpDialog_Load(object sender, EventArgs e)
    {
        this.Location = new Point(this.owner.Location.X + this.owner.Width + 2, this.owner.Location.Y);
    }

    private void InitializeComponent()
    {
        this.helpText = new TextBox();
        this.SuspendLayout();
        this.helpText.Dock = DockStyle.Fill;
        this.helpText.Multiline = true;
        this.helpText.ReadOnly = true;
        this.helpText.ScrollBars = ScrollBars.Vertical;
        this.ClientSize = new Size(300, 320);
        this.Controls.Add(this.helpText);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Load += new EventHandler(this.HelpDialog_Load);
        this.ResumeLayout(false);
    }
}
