/*
 * Draws the output layer's name, then its description indented by 10, each on its own line at the
 * form's shared PendingUpdates y position. The position moves down one DefaultPointSize per line,
 * so the next painter continues below. Layout must be set first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed partial class LegendPainter
{
    public static MainForm Layout;
    [Serializable]
    private sealed partial class LegendHandlers
    {
        public static readonly LegendPainter.LegendHandlers Instance = new LegendPainter.LegendHandlers();

        /// <summary>
        /// Null until the first draw, which creates it from Instance.Matches; later draws reuse it.
        /// </summary>
        public static Func<Catalog.LayerEntry, bool> MatchFilter;
        public LegendHandlers()
        {
        }

        /// <summary>
        /// The entry of the output layer, the one PlotPainter draws this legend for.
        /// </summary>
        public bool Matches(Catalog.LayerEntry entry)
        {
            return entry.Kind == ToolKind.Output;
        }
    }

    public LegendPainter()
    {
    }
    public static void DrawLegend(PaintEventArgs paintEventArgs)
    {
            // Single throws unless Labels holds exactly one Output entry.
            Catalog.LayerEntry entry = Catalog.Labels.Single(LegendPainter.LegendHandlers.MatchFilter ?? (LegendPainter.LegendHandlers.MatchFilter = new Func<Catalog.LayerEntry, bool>(LegendPainter.LegendHandlers.Instance.Matches)));
            paintEventArgs.Graphics.DrawString(entry.Name, new Font("Times New Roman", 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, LegendPainter.Layout.PendingUpdates);
            LegendPainter.Layout.PendingUpdates += LegendPainter.Layout.DefaultPointSize;
            paintEventArgs.Graphics.DrawString(entry.Description, new Font("Times New Roman", 8f, FontStyle.Regular), Brushes.Black, 10f, LegendPainter.Layout.PendingUpdates);
            LegendPainter.Layout.PendingUpdates += LegendPainter.Layout.DefaultPointSize;
    }
}
