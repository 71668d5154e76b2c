using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the user defined data layer: its title.
/// </summary>
internal sealed class nz
{
    public static MainForm gce;

    public static void gcf(PaintEventArgs e)
    {
        PageRenderer.DrawTitle(e, gce, ToolKind.UserDefinedData);
    }
}
