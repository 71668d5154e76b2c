using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the model layer: its title, at the panel's running row offset.
/// </summary>
internal sealed class aeg
{
    public static MainForm lck;

    public static void lcl(PaintEventArgs e)
    {
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == ToolKind.Model);
        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, lck.PendingUpdates);
        lck.PendingUpdates = lck.PendingUpdates + lck.DefaultPointSize;
    }
}
