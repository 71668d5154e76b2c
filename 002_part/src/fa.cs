using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the water table layer: its title, at the panel's running row offset.
/// </summary>
internal sealed class fa
{
    public static MainForm css;

    public static void cst(PaintEventArgs e)
    {
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == ToolKind.WaterTable);
        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, css.PendingUpdates);
        css.PendingUpdates = css.PendingUpdates + css.DefaultPointSize;
    }
}
