using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the simulation layer: its title, at the panel's running row offset.
/// </summary>
internal sealed class et
{
    public static MainForm cru;

    public static void crv(PaintEventArgs e)
    {
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == ToolKind.Simulate);
        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, cru.PendingUpdates);
        cru.PendingUpdates = cru.PendingUpdates + cru.DefaultPointSize;
    }
}
