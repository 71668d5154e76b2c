using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the simulation layer: its title.
/// </summary>
internal sealed class et
{
    public static MainForm cru;

    public static void crv(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, cru, ToolKind.Simulate);
    }
}
