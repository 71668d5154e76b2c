using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Outlines of the elements picked for the detail and history views.
/// </summary>
internal sealed class HistoryCleaner
{
    public static List<List<PointF>> Outlines = new List<List<PointF>>();

    public HistoryCleaner()
    {
    }

    public static void Clear()
    {
        Outlines = new List<List<PointF>>();
    }
}
