using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the distortion layer: its title, at the panel's running row offset.
/// </summary>
internal sealed class jh
{
    public static MainForm enq;

    public static void enr(PaintEventArgs e)
    {
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == ToolKind.Distortion);
        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, enq.PendingUpdates);
        enq.PendingUpdates = enq.PendingUpdates + enq.DefaultPointSize;
    }
}
