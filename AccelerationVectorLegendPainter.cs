using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Legend panel rows of the acceleration vector layer, as its DXF legend writes them: title in the
/// layer colour, description, range and, when not 1, the scale.
/// </summary>
internal sealed class AccelerationVectorLegendPainter
{
    public static MainForm Owner;

    public static void DrawLegend(PaintEventArgs e)
    {
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == ToolKind.VectorAcc);
        // FindIndex gives -1 when no series has the layer's name, and the indexer below then throws.
        Catalog series = Owner.ChartSeries[Owner.ChartSeries.FindIndex(x => x.Style.Title == entry.Name)];
        Font font = new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular);
        e.Graphics.DrawString(entry.Name, font, new SolidBrush(series.Style.ColorStart), 0, Owner.PendingUpdates);
        Owner.PendingUpdates = Owner.PendingUpdates + Owner.DefaultPointSize;
        e.Graphics.DrawString(entry.Description, font, ChartViewModes.BlackBrush, 0, Owner.PendingUpdates);
        Owner.PendingUpdates = Owner.PendingUpdates + Owner.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123382163) + series.Style.MinY.ToString(ResourceStringCache.GetString(123382140)), font, Brushes.Black, 10, Owner.PendingUpdates);
        Owner.PendingUpdates = Owner.PendingUpdates + Owner.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123382182) + series.Style.MaxY.ToString(ResourceStringCache.GetString(123382140)), font, Brushes.Black, 10, Owner.PendingUpdates);
        Owner.PendingUpdates = Owner.PendingUpdates + Owner.DefaultPointSize + Owner.DefaultPointSize / 2;
        if (series.Style.Zoom != 1f)
        {
            e.Graphics.DrawString(ResourceStringCache.GetString(123385417) + series.Style.Zoom.ToString(ResourceStringCache.GetString(123382140)), font, Brushes.Black, 10, Owner.PendingUpdates);
            Owner.PendingUpdates = Owner.PendingUpdates + Owner.DefaultPointSize + Owner.DefaultPointSize / 2;
        }
    }
}
