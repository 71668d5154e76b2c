/*
 * Draws the name of one catalog label in 8-point text at the sheet's current vertical position,
 * then moves that position down by the sheet's default point size so that repeated calls stack
 * lines. Sheet must be assigned before DrawLabel runs.
 */
using System;
using System.Linq;

internal partial class LabelPainter
{
    public static MainForm Sheet;

    public static void DrawLabel(System.Windows.Forms.PaintEventArgs e)
    {
        // Single throws unless exactly one catalog entry matches. The predicate delegate is built
        // on first use and kept in a static field, so later paints reuse it.
        Catalog.LayerEntry entry = Catalog.Labels.Single(PredicateCache.MatchPredicate ?? (PredicateCache.MatchPredicate = new Func<Catalog.LayerEntry, bool>(PredicateCache.Instance.Matches)));
        e.Graphics.DrawString(entry.Name, new System.Drawing.Font(ResourceStringCache.GetString(123400955), 8, System.Drawing.FontStyle.Regular), ChartViewModes.BlackBrush, 0f, Sheet.PendingUpdates);
        Sheet.PendingUpdates = Sheet.PendingUpdates + Sheet.DefaultPointSize;
    }

    [Serializable]
    private sealed partial class PredicateCache
    {
        public static Func<Catalog.LayerEntry, bool> MatchPredicate;
        public static readonly PredicateCache Instance = new PredicateCache();

        /// <summary>
        /// The label of the limits layer, the one PlotPainter draws this label for.
        /// </summary>
        public bool Matches(Catalog.LayerEntry entry)
        {
            return entry.Kind == ToolKind.Limits;
        }
    }
}
