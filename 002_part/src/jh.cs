using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the distortion layer: its title.
/// </summary>
internal sealed class jh
{
    public static MainForm enq;

    public static void enr(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, enq, ToolKind.Distortion);
    }
}
