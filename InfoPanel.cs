/*
 * Draws the text block for the velocity vector layer on a paint surface. It shows the layer's name
 * and description, then two values and an optional offset from the chart series titled with that
 * name. Each line is drawn at the form's PendingUpdates y position, which is moved down after each
 * line. Other painters share that position, so this block starts where the last one stopped.
 * Viewport must be set before drawing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed partial class InfoPanel
{
    public static MainForm Viewport;
    [Serializable]
    private sealed partial class DisplayHandlers
    {
        public static readonly InfoPanel.DisplayHandlers Shared = new InfoPanel.DisplayHandlers();

        /// <summary>
        /// Null until the first draw, which creates it from Shared.Matches; later draws reuse it.
        /// </summary>
        public static Func<Catalog.LayerEntry, bool> SelectFilter;
        public DisplayHandlers()
        {
        }

        /// <summary>
        /// The entry of the velocity vector layer, the one PlotPainter draws this panel for.
        /// </summary>
        public bool Matches(Catalog.LayerEntry entry)
        {
            return entry.Kind == ToolKind.VectorVel;
        }
    }
    private sealed partial class SelectionState
    {
        /// <summary>
        /// This must be assigned before Matches is used as the FindIndex predicate.
        /// </summary>
        public Catalog.LayerEntry Selected;
        public SelectionState()
        {
        }

        /// <summary>
        /// The series titled with the selected entry's name.
        /// </summary>
        public bool Matches(Catalog series)
        {
            return series.Style.Title == Selected.Name;
        }
    }
    public InfoPanel()
    {
    }
    public static void DrawInfoPanel(PaintEventArgs paintEventArgs)
    {
        var state = new InfoPanel.SelectionState();
            // Single throws unless Labels holds exactly one VectorVel entry.
            state.Selected = Catalog.Labels.Single(InfoPanel.DisplayHandlers.SelectFilter ?? (InfoPanel.DisplayHandlers.SelectFilter = new Func<Catalog.LayerEntry, bool>(InfoPanel.DisplayHandlers.Shared.Matches)));
        paintEventArgs.Graphics.DrawString(state.Selected.Name, new Font("Times New Roman", 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, InfoPanel.Viewport.PendingUpdates);
        InfoPanel.Viewport.PendingUpdates += InfoPanel.Viewport.DefaultPointSize;
        paintEventArgs.Graphics.DrawString("Flow Direction:   " + state.Selected.Description, new Font("Times New Roman", 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, InfoPanel.Viewport.PendingUpdates);
        InfoPanel.Viewport.PendingUpdates += InfoPanel.Viewport.DefaultPointSize;
        paintEventArgs.Graphics.DrawString("Downstream End:", new Font("Times New Roman", 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, InfoPanel.Viewport.PendingUpdates);
        InfoPanel.Viewport.PendingUpdates += InfoPanel.Viewport.DefaultPointSize;
        // FindIndex returns -1 when no series has this title, and indexing the list with -1 then
        // throws.
        int index = InfoPanel.Viewport.ChartSeries.FindIndex(new Predicate<Catalog>(state.Matches));
        // The two value lines are indented by 10 and formatted to three decimals.
        paintEventArgs.Graphics.DrawString("     Q(L): " + InfoPanel.Viewport.ChartSeries[index].Style.MinX.ToString("0.000"), new Font("Times New Roman", 8f, FontStyle.Regular), Brushes.Black, 10f, InfoPanel.Viewport.PendingUpdates);
        InfoPanel.Viewport.PendingUpdates += InfoPanel.Viewport.DefaultPointSize;
        paintEventArgs.Graphics.DrawString("     Q\u00b0: " + InfoPanel.Viewport.ChartSeries[index].Style.MaxX.ToString("0.000"), new Font("Times New Roman", 8f, FontStyle.Regular), Brushes.Black, 10f, InfoPanel.Viewport.PendingUpdates);
        // After the values, the gap is one and a half lines: with a DefaultPointSize of 12, the
        // position moves by 18.
        InfoPanel.Viewport.PendingUpdates += InfoPanel.Viewport.DefaultPointSize + InfoPanel.Viewport.DefaultPointSize / 2;
        // The offset line appears only when Zoom is not exactly 1.
        if (InfoPanel.Viewport.ChartSeries[index].Style.Zoom != 1f)
        {
            paintEventArgs.Graphics.DrawString("Bed Elevation Offset:   " + InfoPanel.Viewport.ChartSeries[index].Style.Zoom.ToString("0.000"), new Font("Times New Roman", 8f, FontStyle.Regular), Brushes.Black, 0f, InfoPanel.Viewport.PendingUpdates);
            InfoPanel.Viewport.PendingUpdates += InfoPanel.Viewport.DefaultPointSize + InfoPanel.Viewport.DefaultPointSize / 2;
        }
    }
}
