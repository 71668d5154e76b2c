/*
 * Draws two legend lines on a PaintEventArgs surface, using Model.PendingUpdates as a running Y
 * position that grows by DefaultPointSize after each line drawn.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

internal sealed class LegendPainter3
{
    public static MainForm Model;

    public static void PaintLegend(PaintEventArgs e)
    {
        
        // Single throws unless Catalog.Labels holds exactly one Grid entry. FindIndex below
        // returns −1 when no series title matches that name, and indexing with −1 throws.
        Catalog.LayerEntry entry = Catalog.Labels.Single(p => p.Kind == ToolKind.Grid);

        e.Graphics.DrawString(entry.Name, new Font("Tahoma", 8), ChartViewModes.BlackBrush, 0,
                Model.PendingUpdates);
        Model.PendingUpdates = Model.PendingUpdates + Model.DefaultPointSize;

        int index = Model.ChartSeries.FindIndex(p => p.Style.Title == entry.Name);

        if (Model.ChartSeries[index].Style.Zoom > 0)
        {
            // The ratio line is drawn only when Zoom is positive, formatted to two decimals, so
            // 0.456 shows as 0.46.
            e.Graphics.DrawString("Mesh Area / Total Area: " + Model.ChartSeries[index].Style.Zoom.ToString("0.00"),
            new Font("Tahoma", 8), System.Drawing.Brushes.Black, 10, Model.PendingUpdates);
            Model.PendingUpdates = Model.PendingUpdates + Model.DefaultPointSize;
        }
    }
}
