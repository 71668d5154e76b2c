using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the simulation layer: its title.
/// </summary>
internal sealed class SimulationLegendPainter
{
    public static MainForm Owner;

    public static void DrawLegend(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, Owner, ToolKind.Simulate);
    }
}
