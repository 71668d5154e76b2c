using System.Windows.Forms;

/// <summary>
/// Background of the main window's left info pane; canvasBox is its drawing surface.
/// </summary>
internal sealed class InfoPanel2 : UserControl
{
    internal PictureBox canvasBox;

    public InfoPanel2()
    {
        this.canvasBox = new PictureBox();
        this.canvasBox.Dock = DockStyle.Fill;
        this.Controls.Add(this.canvasBox);
    }
}
