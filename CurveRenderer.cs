using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Legend rows of a result map: the name of its kind, then the colour scale of the shown series
/// of that kind. Owner must be set before the first paint.
/// </summary>
internal sealed class CurveRenderer
{
    public static MainForm Owner;

    public static void DrawLegend(PaintEventArgs e, ToolKind kind)
    {
        // Single throws unless exactly one label entry has this kind.
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == kind);
        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Bold), ChartViewModes.BlackBrush, 0f, Owner.PendingUpdates);
        Owner.PendingUpdates += Owner.DefaultPointSize;
        LegendPainter2.DrawLegend(e, Owner.ChartSeries.First(s => s.Style.Mode == kind));
    }
}
