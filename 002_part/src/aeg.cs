using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the model layer: its title.
/// </summary>
internal sealed class aeg
{
    public static MainForm lck;

    public static void lcl(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, lck, ToolKind.Model);
    }
}
