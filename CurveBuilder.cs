/// <summary>
/// Builds a ZedGraph curve list for one statistics chart. A visible, solid average line in the
/// caller's color always comes first. Up to four hidden lines can follow: upper and lower deviation
/// share one fixed dash-dot color, and upper and lower envelope are solid green. An optional series
/// is skipped when its array is null or its first value is NaN, so a caller can leave a series out
/// either way.
/// </summary>
public sealed class CurveBuilder
{
    public CurveBuilder()
    {
    }

    /// <summary>
    /// Read once from the shared resource cache, when the class is first used.
    /// </summary>
    public static string ResourceText = ResourceStringCache.GetString(123348156);

    public static ZedGraph.CurveList CreateStatCurves(System.Drawing.Color color, double[] xValues, double[] averages, double[] upperDeviation, double[] lowerDeviation, double[] upperEnvelope, double[] lowerEnvelope)
    {
        ZedGraph.CurveList curves = new ZedGraph.CurveList();
        ZedGraph.LineItem line = null;
        // The average line is added with no check, so the list always holds at least one curve.
        // Optional curves follow it in a fixed order: upper deviation, lower deviation, upper
        // envelope, lower envelope.
        line = new ZedGraph.LineItem(ResultKind.Average.ToString(), xValues, averages, color, ZedGraph.SymbolType.None);
        line.Tag = string.Concat(Paths.Position, ResourceStringCache.GetString(123348499));
        line.Line.Width = 2f;
        line.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
        curves.Add(line);

        // Only element 0 is tested. Any array passed here must hold at least one value, and a
        // series whose later points are NaN is still added.
        if (upperDeviation != null && !double.IsNaN(upperDeviation[0]))
        {
            line = new ZedGraph.LineItem(ResultKind.StdDev.ToString(), xValues, upperDeviation, System.Drawing.Color.FromArgb(0, 128, 255), ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123393039);
            line.Line.Width = 2f;
            line.Line.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
            // Optional series start hidden and draw only once IsVisible is set to true.
            line.IsVisible = false;
            curves.Add(line);
        }

        if (lowerDeviation != null && !double.IsNaN(lowerDeviation[0]))
        {
            // This line reuses the StdDev name and the same tag as the upper deviation, so
            // matching by either one returns both curves.
            line = new ZedGraph.LineItem(ResultKind.StdDev.ToString(), xValues, lowerDeviation, System.Drawing.Color.FromArgb(0, 128, 255), ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123393039);
            line.Line.Width = 2f;
            line.Line.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
            line.IsVisible = false;
            curves.Add(line);
        }

        if (upperEnvelope != null && !double.IsNaN(upperEnvelope[0]))
        {
            line = new ZedGraph.LineItem(ResultKind.EnvUp.ToString(), xValues, upperEnvelope, System.Drawing.Color.Green, ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123347990);
            line.Line.Width = 2f;
            line.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            line.IsVisible = false;
            curves.Add(line);
        }

        if (lowerEnvelope != null && !double.IsNaN(lowerEnvelope[0]))
        {
            line = new ZedGraph.LineItem(ResultKind.EnvDw.ToString(), xValues, lowerEnvelope, System.Drawing.Color.Green, ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123348170);
            line.Line.Width = 2f;
            line.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            line.IsVisible = false;
            curves.Add(line);
        }

        return curves;
    }
}
