using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the user defined data layer: its title.
/// </summary>
internal sealed class UserDataLegendPainter
{
    public static MainForm Owner;

    public static void DrawLegend(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, Owner, ToolKind.UserDefinedData);
    }
}
