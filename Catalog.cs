using System;
using System.Collections.Generic;

/// <summary>
/// One layer of the model view or of a result chart: its style (which also holds the tool kind
/// in Style.Mode and the title in Style.Title), whether it is drawn, what it targets, and for chart
/// layers the pane state. Labels holds one layer entry per tool kind; the layer of a kind is named
/// after it.
/// </summary>
public sealed class Catalog
{
    public static List<Catalog.LayerEntry> Labels = CreateLabels();

    public SeriesStyle Style = new SeriesStyle();
    public bool IsDraw;
    public SelectionTarget Target;
    public GraphPaneState PaneState = new GraphPaneState();
    public Catalog.SectionValues Section = new Catalog.SectionValues();

    private static List<Catalog.LayerEntry> CreateLabels()
    {
        List<Catalog.LayerEntry> list = new List<Catalog.LayerEntry>();
        foreach (ToolKind kind in Enum.GetValues(typeof(ToolKind)))
        {
            list.Add(new Catalog.LayerEntry { Kind = kind, Name = kind.ToString(), Description = string.Empty });
        }
        return list;
    }

    public sealed class LayerEntry
    {
        public ToolKind Kind;
        public string Name;
        public string Description;
        public bool IsSelected;
    }

    /// <summary>
    /// Cross-section values shown in the information panel; Factor 1 means unscaled.
    /// </summary>
    public sealed class SectionValues
    {
        public float Area;
        public float Inertia;
        public float Factor = 1f;
    }
}
