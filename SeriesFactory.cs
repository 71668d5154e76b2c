/*
 * Builds Catalog objects that describe how one kind of series is drawn, with one factory method
 * per ToolKind. Each method creates a new Catalog and fills its Style with a mode, a title, the
 * caller's IsDraw flag, and the colours, zoom, sample counts and ranges for that kind. Most titles
 * come from the single matching entry in Catalog.Labels. The Output, SliceLine and three vector
 * methods also read the model held in the static CurrentProject, so that field must be set before
 * they run. The zone and node methods take their values and range from a statistics helper
 * computed for the requested kind. Nothing is cached, so every call returns a fresh Catalog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// All members are static. Every factory copies its boolean argument into IsDraw, so the caller
/// decides whether the new series is drawn.
/// </summary>
internal sealed class SeriesFactory
{
    /// <summary>
    /// Shared by every factory that reads model data. CreateOutputSeries, CreateSliceLineSeries and
    /// the three vector factories dereference it with no null check, so it must refer to the loaded
    /// project before any of them is called.
    /// </summary>
    public static MainForm CurrentProject;
    public static ItemEditorForm ActiveStylesheet;

    public static Catalog CreateBoundarySeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Boundary;
        // Single throws InvalidOperationException when Catalog.Labels holds no entry with this
        // kind, or more than one. Each kind looked up this way, here and in the other factories,
        // therefore needs exactly one label.
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Boundary).Name;
        catalog.Style.Zoom = -1f;
        catalog.Style.ColorStart = ChartViewModes.DefaultTextColor;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        catalog.IsDraw = aisnode;
        return catalog;
    }

    public static Catalog CreateDistortionSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Distortion;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Distortion).Name;
        catalog.Style.ColorStart = Color.Black;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        catalog.Style.Zoom = 1f;
        catalog.IsDraw = aisnode;
        return catalog;
    }

    public static Catalog CreateModelSeries(bool aisMesh)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Model;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Model).Name;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        catalog.Style.ColorStart = ChartViewModes.GridShadowColor;
        catalog.Style.Zoom = 0f;
        // Samples is 100 here and in the user data, grid, grid virtual, region, zone and node
        // series; SliceLine uses 50.
        catalog.Style.Samples = 100;
        catalog.IsDraw = aisMesh;
        return catalog;
    }

    public static Catalog CreateLithologySeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Lithology;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Lithology).Name;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        catalog.Style.Zoom = -1f;
        // Color.Empty is not the same as Color.Black: its IsEmpty is true, so code that draws this
        // series can tell that no start colour was chosen.
        catalog.Style.ColorStart = Color.Empty;
        catalog.IsDraw = aisnode;
        return catalog;
    }

    public static Catalog CreateOutputSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Output;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Output).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.Zoom = 0.5f;
        catalog.Style.ColorStart = Color.Red;
        // Output hides zero, while OutNum, SliceLine and SliceNum set ShowZero to true.
        catalog.Style.ShowZero = false;
        catalog.Style.Visibility = new List<bool>();
        // Visibility gets one true flag for each entry in the model's PendingEdges when the
        // catalog is built. For example, three pending edges give [true, true, true], and an empty
        // collection gives an empty list.
        foreach (Cell timedata in SeriesFactory.CurrentProject.ModelData.PendingEdges) catalog.Style.Visibility.Add(true);
        return catalog;
    }

    public static Catalog CreateOutNumSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.OutNum;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.OutNum).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.Zoom = 0.5f;
        catalog.Style.ColorStart = Color.Red;
        catalog.Style.ShowZero = true;
        return catalog;
    }

    public static Catalog CreateSliceLineSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.SliceLine;
        catalog.Style.Title =
        Catalog.Labels.Single(t => t.Kind == ToolKind.SliceLine).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.Zoom = 0.5f;
        catalog.Style.ColorStart = Color.Red;
        catalog.Style.FillColor = Color.FromArgb(35, 120, 200);
        catalog.Style.Samples = 50;
        catalog.Style.ShowZero = true;
        // Among these factories, only SliceLine turns on IsLogarithmic.
        catalog.Style.IsLogarithmic = true;
        catalog.Style.Enabled = new List<bool>();
        // Only the number of regions matters here: Enabled ends with one true entry per element of
        // ModelData.Regions, and is empty when there are no regions.
        foreach (AnalysisResult xyzcyl in SeriesFactory.CurrentProject.ModelData.Regions)
        {
            catalog.Style.Enabled.Add(true);
        }
        return catalog;
    }

    public static Catalog CreateSliceNumSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.SliceNum;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.SliceNum).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.Zoom = 0.5f;
        catalog.Style.ColorStart = Color.Black;
        catalog.Style.ShowZero = true;
        return catalog;
    }

    public static Catalog CreateUserDataSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.UserDefinedData;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.UserDefinedData).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.ColorStart = Color.Black;
        catalog.Style.Samples = 100;
        catalog.Style.Spacing = 1.0f;
        // User data starts with an empty Entries list for shapes to be added to later.
        catalog.Style.Entries = new List<Shape2>();
        return catalog;
    }

    public static Catalog CreateGridSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Grid;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Grid).Name;
        catalog.Style.ColorStart = ChartViewModes.GreenColor;
        catalog.Style.Zoom = 0f;
        catalog.Style.ShowLegend = false;
        catalog.Style.Samples = 100;
        catalog.Style.ShowGrid = false;
        catalog.Style.MinX = 0f;
        catalog.Style.MaxX = catalog.Style.MinX;
        catalog.Style.ShowAxes = false;
        catalog.Style.MinY = 0f;
        catalog.Style.MaxX = catalog.Style.MinY;
        catalog.Style.ShowLabels = false;
        catalog.Style.Precision = 0;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        catalog.IsDraw = aisnode;
        // A Node target groups this series with the grid virtual, vector and node series, as
        // opposed to the Zone and Chart targets.
        catalog.Target = SelectionTarget.Node;
        return catalog;
    }

    public static Catalog CreateGridVirtualSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.GridVirtual;
        // The title is the enum name from ToString, so this kind needs no Catalog.Labels entry,
        // and the title reads GridVirtual.
        catalog.Style.Title = ToolKind.GridVirtual.ToString();
        catalog.IsDraw = aisnode;
        catalog.Target = SelectionTarget.Node;
        catalog.Style.ColorStart = ChartViewModes.GreenColor;
        catalog.Style.Zoom = 0f;
        catalog.Style.ShowLegend = false;
        catalog.Style.Samples = 100;

        catalog.Style.ShowGrid = false;
        catalog.Style.MinX = 0f;
        catalog.Style.MaxX = catalog.Style.MinX;
        catalog.Style.ShowAxes = false;
        catalog.Style.MinY = 0f;
        catalog.Style.MaxX = catalog.Style.MinY;

        catalog.Style.ShowLabels = false;
        catalog.Style.Precision = 0;

        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateRegionSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Region;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Region).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.Samples = 100;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateBlockSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Block;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Block).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.ColorStart = ChartViewModes.DefaultFillColor;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateDxfSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.DXF;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.DXF).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.ColorStart = ChartViewModes.GrayColor;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateMarkSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Mark;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Mark).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateFixSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Fix;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Fix).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateNodeNumberSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.NodeNumber;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.NodeNumber).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateZoneNumberSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.ZoneNumber;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.ZoneNumber).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreatePolylineSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Polyline;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Polyline).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateSegmentSelectSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.SegmentSelect;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.SegmentSelect).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateSegmentHighlightSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.SegmentHighlight;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.SegmentHighlight).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVertexSelectSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.VertexSelect;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.VertexSelect).Name;
        catalog.IsDraw = aisDraw;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateMeasureSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.Measure;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Measure).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateWaterTableSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.WaterTable;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.WaterTable).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.ColorStart = ChartViewModes.BlueColor;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateZoneSelectSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.zoneSelectd;
        // The title is the empty string and no label lookup is made, so zoneSelectd needs no
        // Catalog.Labels entry.
        catalog.Style.Title = string.Empty;
        catalog.IsDraw = aisnode;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVectorDisSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.VectorDis;
        string title = Catalog.Labels.Single(t => t.Kind == ToolKind.VectorDis).Name;
        catalog.Target = SelectionTarget.Node;
        catalog.Style.Title = title;
        // MinX starts at float.MaxValue and MinY at float.MinValue, so the first magnitude scanned
        // replaces both. During the scan, MinX tracks the smallest displacement magnitude and MinY
        // the largest.
        catalog.Style.MinX = float.MaxValue;
        catalog.Style.MinY = float.MinValue;
        object sync = new object();
        // One iteration runs per layer, from 0 to Height minus 1, and the layers run in parallel,
        // so EdgesByLayer needs at least Height entries. Each edge's magnitude is sqrt(x*x + y*y);
        // for example, ResXDisp 3 and ResYDisp 4 give 5.
        Parallel.For(0, SeriesFactory.CurrentProject.ModelData.Height, i =>
        {
            for (int j = 0; j < SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i].Count(); j++)
            {
                double dis = Math.Sqrt((double)(SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResXDisp * SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResXDisp
                    + SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResYDisp * SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResYDisp));
                // Iterations share the two Style fields across threads. The lock keeps each
                // compare-and-assign atomic; without it, two threads could both pass a test and
                // one would overwrite the other's value.
                lock (sync)
                {
                    // The magnitude is compared as a double but stored as a float, so later
                    // comparisons use the rounded value. A magnitude beyond float range would be
                    // stored as infinity.
                    if (dis <= catalog.Style.MinX) catalog.Style.MinX = (float)dis;
                    if (dis >= catalog.Style.MinY) catalog.Style.MinY = (float)dis;
                }
            }
        });
        // Each bound is copied into its Max partner, so MaxX ends equal to the smallest magnitude
        // and MaxY to the largest. With no edges in any layer they stay at float.MaxValue and
        // float.MinValue.
        catalog.Style.MaxX = catalog.Style.MinX;
        catalog.Style.MaxY = catalog.Style.MinY;
        catalog.IsDraw = aisnode;
        catalog.Style.ColorStart = ChartViewModes.RedColor;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVectorVelSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.VectorVel;
        string title = Catalog.Labels.Single(t => t.Kind == ToolKind.VectorVel).Name;
        catalog.Target = SelectionTarget.Node;
        catalog.Style.Title = title;
        // Same scan as the displacement series, but over ResXVel and ResYVel; for example, 0.6 and
        // 0.8 give a speed of 1.
        catalog.Style.MinX = float.MaxValue;
        catalog.Style.MinY = float.MinValue;
        object sync = new object();
        Parallel.For(0, SeriesFactory.CurrentProject.ModelData.Height, i =>
        {
            for (int j = 0; j < SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i].Count(); j++)
            {
                double vel = Math.Sqrt((double)(SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResXVel * SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResXVel
                    + SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResYVel * SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResYVel));
                // The lock serialises updates to the shared bounds, as in the displacement scan.
                lock (sync)
                {
                    if (vel <= catalog.Style.MinX) catalog.Style.MinX = (float)vel;
                    if (vel >= catalog.Style.MinY) catalog.Style.MinY = (float)vel;
                }
            }
        });
        // After this copy, MaxX holds the lowest speed and MaxY the highest, or the float.MaxValue
        // and float.MinValue starting values if there are no edges.
        catalog.Style.MaxX = catalog.Style.MinX;
        catalog.Style.MaxY = catalog.Style.MinY;
        catalog.IsDraw = aisnode;
        catalog.Style.ColorStart = ChartViewModes.DarkGreenColor;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVectorAccSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.VectorAcc;
        string title = Catalog.Labels.Single(t => t.Kind == ToolKind.VectorAcc).Name;
        catalog.Target = SelectionTarget.Node;
        catalog.Style.Title = title;

        // Same scan again, over ResXAcc and ResYAcc; for example, 5 and 12 give an acceleration
        // magnitude of 13.
        catalog.Style.MinX = float.MaxValue;
        catalog.Style.MinY = float.MinValue;
        object sync = new object();
        Parallel.For(0, SeriesFactory.CurrentProject.ModelData.Height, i =>
        {
            for (int j = 0; j < SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i].Count(); j++)
            {
                double acc = Math.Sqrt((double)(SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResXAcc * SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResXAcc
                    + SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResYAcc * SeriesFactory.CurrentProject.ModelData.EdgesByLayer[i][j].ResYAcc));
                // The lock serialises updates to the shared bounds, as in the other two vector
                // scans.
                lock (sync)
                {
                    if (acc <= catalog.Style.MinX) catalog.Style.MinX = (float)acc;
                    if (acc >= catalog.Style.MinY) catalog.Style.MinY = (float)acc;
                }
            }
        });
        // After this copy, MaxX holds the lowest acceleration magnitude and MaxY the highest.
        catalog.Style.MaxX = catalog.Style.MinX;
        catalog.Style.MaxY = catalog.Style.MinY;
        catalog.IsDraw = aisnode;
        catalog.Style.ColorStart = ChartViewModes.LightBlueColor;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateTensionCompressionSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Style.Mode = ToolKind.TensionCompression;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.TensionCompression).Name;
        catalog.IsDraw = aisnode;
        catalog.Style.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateZoneSeries(ToolKind kind, bool aisnode)
    {
        // The summary is computed only once. Values and Errors both take its Values, so they
        // point to one array.
        StatisticsResult sort = StatisticsResult.ComputeSummary(kind);
        Catalog catalog = new Catalog();
        // The caller's kind sets both the mode and the label lookup, so it must match exactly one
        // Catalog.Labels entry, or Single throws.
        catalog.Style.Mode = kind;
        catalog.Style.Title = Catalog.Labels.Single(t => t.Kind == kind).Name;
        catalog.IsDraw = aisnode;
        // A Zone target sets this series and CreateZoneLabelSeries apart from the node-based ones.
        catalog.Target = SelectionTarget.Zone;
        catalog.Style.Values = sort.Values;
        catalog.Style.Errors = sort.Values;
        catalog.Style.ColorStart = Color.FromArgb(100, 100, 100);
        catalog.Style.ColorEnd = Color.Red;
        catalog.Style.LineColor = Color.Blue;
        catalog.Style.Zoom = 0f;
        catalog.Style.ShowLegend = false;
        catalog.Style.Samples = 100;
        catalog.Style.ShowGrid = false;
        // MinX and MaxX both receive the summary minimum, and MinY and MaxY both receive the
        // maximum. For example, a summary spanning 2 to 9 gives MinX = MaxX = 2 and MinY = MaxY =
        // 9.
        catalog.Style.MinX = sort.Minimum;
        catalog.Style.MaxX = catalog.Style.MinX;
        catalog.Style.ShowAxes = false;
        catalog.Style.MinY = sort.Maximum;
        catalog.Style.MaxY = catalog.Style.MinY;
        catalog.Style.ShowLabels = false;
        catalog.Style.Precision = 10;
        // Only the zone and node factories use Solid fill; every other factory that sets FillStyle
        // uses None.
        catalog.Style.FillStyle = SeriesStyle.FillKind.Solid;
        return catalog;
    }

    public static Catalog CreateZoneLabelSeries(ToolKind kind, bool aisDraw)
    {
        // A new summary is computed on each call, and, as in CreateZoneSeries, Values and Errors
        // below both receive the same sort.Values.
        StatisticsResult sort = StatisticsResult.ComputeSummary(kind);
        Catalog UDlayer = new Catalog();
        UDlayer.Style.Mode = kind;
        UDlayer.Style.Title = Catalog.Labels.Single(t => t.Kind == kind).Name;
        UDlayer.IsDraw = aisDraw;
        UDlayer.Target = SelectionTarget.Zone;
        UDlayer.Style.Values = sort.Values;
        UDlayer.Style.Errors = sort.Values;
        UDlayer.Style.ColorStart = Color.FromArgb(100, 100, 100);
        UDlayer.Style.ColorEnd = Color.Red;
        UDlayer.Style.LineColor = Color.Blue;
        UDlayer.Style.Zoom = 0f;
        UDlayer.Style.ShowLegend = false;
        UDlayer.Style.Samples = 100;
        UDlayer.Style.ShowGrid = false;
        UDlayer.Style.MinX = sort.Minimum;
        UDlayer.Style.MaxX = UDlayer.Style.MinX;
        UDlayer.Style.ShowAxes = false;
        UDlayer.Style.MinY = sort.Maximum;
        UDlayer.Style.MaxY = UDlayer.Style.MinY;
        UDlayer.Style.ShowLabels = false;
        UDlayer.Style.Precision = 10;
        UDlayer.Style.FillStyle = SeriesStyle.FillKind.Solid;
        // An empty Labels list is the only setting in which this differs from CreateZoneSeries.
        UDlayer.Style.Labels = new List<string>();
        return UDlayer;
    }

    public static Catalog CreateNodeSeries(ToolKind kind, bool aisDraw)
    {
        // The range is computed only once. Values and Errors both take its Values, so they
        // point to the same data.
        SampleSummary sort = SampleSummary.ComputeRange(kind);
        // Mirrors CreateZoneLabelSeries, except that the values and range come from
        // SampleSummary.ComputeRange and the target is Node instead of Zone.
        Catalog nodeLayer = new Catalog();
        nodeLayer.Style.Mode = kind;
        nodeLayer.Style.Title = Catalog.Labels.Single(t => t.Kind == kind).Name;
        nodeLayer.IsDraw = aisDraw;
        nodeLayer.Target = SelectionTarget.Node;
        nodeLayer.Style.Values = sort.Values;
        nodeLayer.Style.Errors = sort.Values;
        nodeLayer.Style.ColorStart = Color.FromArgb(100, 100, 100);
        nodeLayer.Style.ColorEnd = Color.Red;
        nodeLayer.Style.LineColor = Color.Blue;
        nodeLayer.Style.Zoom = 0f;
        nodeLayer.Style.ShowLegend = false;
        nodeLayer.Style.Samples = 100;
        nodeLayer.Style.ShowGrid = false;
        // The summary minimum goes into MinX and MaxX and the maximum into MinY and MaxY, in the
        // same pattern as the zone series.
        nodeLayer.Style.MinX = sort.Minimum;
        nodeLayer.Style.MaxX = nodeLayer.Style.MinX;
        nodeLayer.Style.ShowAxes = false;
        nodeLayer.Style.MinY = sort.Maximum;
        nodeLayer.Style.MaxY = nodeLayer.Style.MinY;
        nodeLayer.Style.ShowLabels = false;
        nodeLayer.Style.Precision = 10;
        nodeLayer.Style.FillStyle = SeriesStyle.FillKind.Solid;
        nodeLayer.Style.Labels = new List<string>();
        return nodeLayer;
    }

    public static Catalog CreateChartSeries(string name, GraphPaneState ta, bool isDraw)
    {
        Catalog catalog = new Catalog();
        catalog.PaneState.Template = ta.Template;
        // The name argument is used as the title directly: no Catalog.Labels lookup is made and no
        // Mode is set.
        catalog.Style.Title = name;
        catalog.IsDraw = isDraw;
        // PaneState is assigned from ta after its Template has been set, so the returned catalog
        // holds ta as its pane state.
        catalog.PaneState = ta;
        // A Chart target marks this as a chart series rather than a node or zone one.
        catalog.Target = SelectionTarget.Chart;
        return catalog;
    }
}
