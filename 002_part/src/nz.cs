using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the user-defined data layer: its title, at the panel's running row offset.
/// </summary>
internal sealed class nz
{
    public static MainForm gce;

    public static void gcf(PaintEventArgs e)
    {
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == ToolKind.UserDefinedData);
        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, gce.PendingUpdates);
        gce.PendingUpdates = gce.PendingUpdates + gce.DefaultPointSize;
    }
}
