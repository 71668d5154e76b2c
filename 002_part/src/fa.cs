using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the water table layer: its title.
/// </summary>
internal sealed class fa
{
    public static MainForm css;

    public static void cst(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, css, ToolKind.WaterTable);
    }
}
