/*
 * Paints a fixed legend block: the name and description of the TensionCompression catalogue entry,
 * a caption, then red and blue 15-pixel swatches with captions. Workspace.PendingUpdates acts as a
 * running Y position. Each text line advances it by DefaultPointSize and each swatch row by 5
 * more, so it is left just below the block.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

internal sealed class LegendPainter4
{
    public static MainForm Workspace;

    public static void DrawLegend(PaintEventArgs e)
    {
        // Single throws unless exactly one catalogue label has kind TensionCompression.
        var entry = Catalog.Labels.Single(k => k.Kind == ToolKind.TensionCompression);

        e.Graphics.DrawString(entry.Name, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, Workspace.PendingUpdates);
        Workspace.PendingUpdates = Workspace.PendingUpdates + Workspace.DefaultPointSize;

        e.Graphics.DrawString(ResourceStringCache.GetString(123359208) + entry.Description, new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, Workspace.PendingUpdates);
        Workspace.PendingUpdates = Workspace.PendingUpdates + Workspace.DefaultPointSize;

        e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, Workspace.PendingUpdates);
        Workspace.PendingUpdates = Workspace.PendingUpdates + Workspace.DefaultPointSize;

        SolidBrush redBrush = new SolidBrush(Color.Red);

        e.Graphics.DrawString(ResourceStringCache.GetString(123382259), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 35, Workspace.PendingUpdates);
        // The swatch sits at x 10 and its caption at x 35, both at the current Y.
        e.Graphics.FillRectangle(redBrush, 10, Workspace.PendingUpdates, 15, 15);
        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), 10, Workspace.PendingUpdates, 15, 15);
        Workspace.PendingUpdates = Workspace.PendingUpdates + Workspace.DefaultPointSize + 5;
        SolidBrush blueBrush = new SolidBrush(Color.Blue);

        e.Graphics.DrawString(ResourceStringCache.GetString(123382157), new Font(ResourceStringCache.GetString(123400955), 8, FontStyle.Regular), ChartViewModes.BlackBrush, 35, Workspace.PendingUpdates);
        e.Graphics.FillRectangle(blueBrush, 10, Workspace.PendingUpdates, 15, 15);
        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), 10, Workspace.PendingUpdates, 15, 15);

        Workspace.PendingUpdates = Workspace.PendingUpdates + 5;
        Workspace.PendingUpdates = Workspace.PendingUpdates + Workspace.DefaultPointSize;
    }
}
