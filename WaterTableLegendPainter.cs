using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the water table layer: its title.
/// </summary>
internal sealed class WaterTableLegendPainter
{
    public static MainForm Owner;

    public static void DrawLegend(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, Owner, ToolKind.WaterTable);
    }
}
