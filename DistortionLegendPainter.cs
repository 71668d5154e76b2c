using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the distortion layer: its title.
/// </summary>
internal sealed class DistortionLegendPainter
{
    public static MainForm Owner;

    public static void DrawLegend(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, Owner, ToolKind.Distortion);
    }
}
