using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the model layer: its title.
/// </summary>
internal sealed class ModelLegendPainter
{
    public static MainForm Owner;

    public static void DrawLegend(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, Owner, ToolKind.Model);
    }
}
