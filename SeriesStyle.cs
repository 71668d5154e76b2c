/*
 * Holds the display settings of one plotted series as public fields: values and errors, axis
 * ranges, colors, fill style and many visibility switches. It has no behaviour, and callers read
 * and write the fields directly.
 */
using System.Collections.Generic;
using System.Drawing;

public sealed class SeriesStyle
{
    public int Index;
    public ToolKind Mode;
    public string Title;
    public List<float> Values;
    public List<float> Errors;
    public float Spacing;
    public Scale ColorScale;
    public Color ColorStart;
    public Color ColorEnd;
    public Color LineColor;
    public Color FillColor;
    public FillKind FillStyle;
    public bool ShowLegend;
    public float MinX;
    public float MaxX;
    public bool ShowGrid;
    public float MinY;
    public float MaxY;
    public bool ShowAxes;
    public int Precision;
    public bool ShowLabels;
    public bool ShowMarkers;
    public bool ShowValues;
    public bool ShowTicks;
    public bool ShowBorder;
    public bool ShowTitle;
    public bool ShowMinor;
    public bool ShowMajor;
    public bool ShowNegative;
    public bool ShowPositive;
    public bool ShowZero;
    public List<bool> Visibility;
    public List<bool> Enabled;
    public bool IsLogarithmic;
    public List<Shape2> Entries;
    /// <summary>
    /// Only Samples, Zoom, Items and Labels have initializers; the other lists stay null until
    /// assigned.
    /// </summary>
    public int Samples = 100;
    public float Zoom = 1f;
    public List<Line> Items = new List<Line>();
    public List<string> Labels = new List<string>();

    /// <summary>
    /// Members take values 0 to 3 in declaration order, so None is the default of FillStyle.
    /// </summary>
    public enum FillKind
    {
        None,
        Line,
        Linear,
        Solid,
    }

    public enum ConstraintMode
    {
        None
    }

    public enum Scale
    {
        Rainbows,
        Preset1,
        Preset2,
        Preset3,
        Preset4,
        Preset5,
        Custom,
    }
}
