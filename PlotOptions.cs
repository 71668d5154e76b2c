/// <summary>
/// Mutable container of plot settings held as public fields with no behaviour: range, scaling,
/// bounds, step, display flags and a decimal tick interval.
/// </summary>
public sealed class PlotOptions
{
    public bool Visible;
    public float Minimum;
    public float Maximum;
    public float Scale;
    public float Offset;
    public float LowerBound;
    public float UpperBound;
    public float Step;
    public bool IsLogarithmic;
    public bool ShowLabels;
    public bool IsLocked;
    public bool IsAutoScale;
    public decimal TickInterval;
}
