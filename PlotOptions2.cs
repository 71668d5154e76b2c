/*
 * Holds the display settings of one plot target: offsets, fill kind, scale, visibility, sample
 * count and its lines.
 */
using System.Collections.Generic;

internal sealed class PlotOptions2
{
    public float OffsetX;
    public float OffsetY;
    public ToolKind Target;
    public SeriesStyle.FillKind Fill;
    public List<Line> Items = new List<Line>();
    public bool IsVisible;
    public int Samples;
    public float Scale;

    public PlotOptions2(ToolKind target, float offsetY = 0, float offsetX = 0, SeriesStyle.FillKind fill = SeriesStyle.FillKind.Solid, float scale = 1f, List<Line> items = null, bool isVisible = false, int samples = 10)
    {
        this.Target = target;
        this.OffsetY = offsetY;
        this.OffsetX = offsetX;
        this.Fill = fill;
        // Takes the items argument over the field's initial empty list, so leaving items out sets
        // Items to null.
        this.Items = items;
        this.Scale = scale;
        this.IsVisible = isVisible;
        Samples = samples;
    }
}
