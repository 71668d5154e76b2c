using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// Every factory returns a new Catalog. The shared layer settings are set on that Catalog's
/// Attributes, and IsDraw comes from the boolean argument.
/// </summary>
internal sealed class SeriesFactory
{
    /// <summary>
    /// Several factories read the model through this field, so it must be assigned before any of
    /// them is called. If it is null they throw.
    /// </summary>
    public static MainForm CurrentProject;
    public static ItemEditorForm ActiveStylesheet;

    public static Catalog CreateBoundarySeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Boundary;
        // Single throws if Catalog.Labels has no entry for this kind, or more than one. Every
        // titled layer therefore needs exactly one label.
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Boundary).FieldName;
        // The boundary and lithology layers use a Zoom of -1, unlike the 0, 0.5 or 1 used
        // elsewhere.
        catalog.Attributes.Zoom = -1f;
        catalog.Attributes.ColorStart = ChartViewModes.DefaultTextColor;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        catalog.IsDraw = aisnode;
        return catalog;
    }

    public static Catalog CreateDistortionSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Distortion;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Distortion).FieldName;
        catalog.Attributes.ColorStart = Color.Black;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        catalog.Attributes.Zoom = 1f;
        catalog.IsDraw = aisnode;
        return catalog;
    }

    public static Catalog CreateModelSeries(bool aisMesh)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Model;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Model).FieldName;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        catalog.Attributes.ColorStart = ChartViewModes.GridShadowColor;
        catalog.Attributes.Zoom = 0f;
        catalog.Attributes.Samples = 100;
        catalog.IsDraw = aisMesh;
        return catalog;
    }

    public static Catalog CreateLithologySeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Lithology;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Lithology).FieldName;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        catalog.Attributes.Zoom = -1f;
        // Color.Empty leaves the start colour unset rather than choosing a real colour.
        catalog.Attributes.ColorStart = Color.Empty;
        catalog.IsDraw = aisnode;
        return catalog;
    }

    public static Catalog CreateOutputSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Output;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Output).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.Zoom = 0.5f;
        catalog.Attributes.ColorStart = Color.Red;
        catalog.Attributes.ShowZero = false;
        // A new list is built on every call, so catalogs never share a visibility list.
        catalog.Attributes.Visibility = new List<bool>();
        // Each entry in TimeKinds gets one visibility flag, starting as true, so both lists keep
        // the same length. An empty TimeKinds gives an empty list.
        foreach (Cell timedata in SeriesFactory.CurrentProject.Model.TimeKinds) catalog.Attributes.Visibility.Add(true);
        return catalog;
    }

    public static Catalog CreateOutNumSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.OutNum;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.OutNum).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.Zoom = 0.5f;
        catalog.Attributes.ColorStart = Color.Red;
        catalog.Attributes.ShowZero = true;
        return catalog;
    }

    public static Catalog CreateSliceLineSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.SliceLine;
        catalog.Attributes.Title =
        Catalog.Labels.Single(t => t.Kind == ToolKind.SliceLine).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.Zoom = 0.5f;
        catalog.Attributes.ColorStart = Color.Red;
        catalog.Attributes.FillColor = Color.FromArgb(35, 120, 200);
        catalog.Attributes.Samples = 50;
        catalog.Attributes.ShowZero = true;
        catalog.Attributes.IsLogarithmic = true;
        // Each entry in KindXYZCyls gets one Enabled flag, starting as true. If the model has
        // none, the list stays empty.
        catalog.Attributes.Enabled = new List<bool>();
        foreach (AnalysisResult xyzcyl in SeriesFactory.CurrentProject.Model.KindXYZCyls)
        {
            catalog.Attributes.Enabled.Add(true);
        }
        return catalog;
    }

    public static Catalog CreateSliceNumSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.SliceNum;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.SliceNum).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.Zoom = 0.5f;
        catalog.Attributes.ColorStart = Color.Black;
        catalog.Attributes.ShowZero = true;
        return catalog;
    }

    public static Catalog CreateUserDataSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.UserDefinedData;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.UserDefinedData).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.ColorStart = Color.Black;
        catalog.Attributes.Samples = 100;
        catalog.Attributes.Spacing = 1.0f;
        // The user-data layer starts with an empty, non-null entry list, so callers can add shapes
        // at once.
        catalog.Attributes.Entries = new List<Shape2>();
        return catalog;
    }

    public static Catalog CreateGridSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Grid;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Grid).FieldName;
        catalog.Attributes.ColorStart = ChartViewModes.GreenColor;
        catalog.Attributes.Zoom = 0f;
        catalog.Attributes.ShowLegend = false;
        catalog.Attributes.Samples = 100;
        catalog.Attributes.ShowGrid = false;
        catalog.Attributes.MinX = 0f;
        catalog.Attributes.MaxX = catalog.Attributes.MinX;
        catalog.Attributes.ShowAxes = false;
        catalog.Attributes.MinY = 0f;
        catalog.Attributes.MaxX = catalog.Attributes.MinY;
        catalog.Attributes.ShowLabels = false;
        catalog.Attributes.Precision = 0;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        catalog.IsDraw = aisnode;
        // Grid picks and the layers below it work on nodes, not zones.
        catalog.Target = SelectionTarget.Node;
        return catalog;
    }

    public static Catalog CreateGridVirtualSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.GridVirtual;
        // This kind takes its title from the enum name rather than from Catalog.Labels, so it
        // needs no label entry.
        catalog.Attributes.Title = ToolKind.GridVirtual.ToString();
        catalog.IsDraw = aisnode;
        catalog.Target = SelectionTarget.Node;
        catalog.Attributes.ColorStart = ChartViewModes.GreenColor;
        catalog.Attributes.Zoom = 0f;
        catalog.Attributes.ShowLegend = false;
        catalog.Attributes.Samples = 100;

        catalog.Attributes.ShowGrid = false;
        catalog.Attributes.MinX = 0f;
        catalog.Attributes.MaxX = catalog.Attributes.MinX;
        catalog.Attributes.ShowAxes = false;
        catalog.Attributes.MinY = 0f;
        catalog.Attributes.MaxX = catalog.Attributes.MinY;

        catalog.Attributes.ShowLabels = false;
        catalog.Attributes.Precision = 0;

        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateRegionSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Region;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Region).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.Samples = 100;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateBlockSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Block;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Block).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.ColorStart = ChartViewModes.DefaultFillColor;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateDxfSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.DXF;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.DXF).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.ColorStart = ChartViewModes.GrayColor;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateMarkSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Mark;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Mark).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateFixSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Fix;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Fix).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateNodeNumberSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.NodeNumber;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.NodeNumber).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateZoneNumberSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.ZoneNumber;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.ZoneNumber).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreatePolylineSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Polyline;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Polyline).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateSegmentSelectSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.SegmentSelect;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.SegmentSelect).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateSegmentHighlightSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.SegmentHighlight;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.SegmentHighlight).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVertexSelectSeries(bool aisDraw)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.VertexSelect;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.VertexSelect).FieldName;
        catalog.IsDraw = aisDraw;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateMeasureSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.Measure;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.Measure).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateWaterTableSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.WaterTable;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.WaterTable).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.ColorStart = ChartViewModes.BlueColor;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateZoneSelectSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.zoneSelectd;
        // The zone-select layer has no label lookup and an empty title, so Labels needs no entry
        // for this kind.
        catalog.Attributes.Title = string.Empty;
        catalog.IsDraw = aisnode;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVectorDisSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.VectorDis;
        // The title is looked up before the scan so that a missing label fails before the parallel
        // work starts.
        string title = Catalog.Labels.Single(t => t.Kind == ToolKind.VectorDis).FieldName;
        catalog.Target = SelectionTarget.Node;
        catalog.Attributes.Title = title;
        // MinX starts at float.MaxValue so the first magnitude always replaces it. MinY starts at
        // float.MinValue and collects the largest magnitude. With no nodes, both keep these
        // starting values.
        catalog.Attributes.MinX = float.MaxValue;
        catalog.Attributes.MinY = float.MinValue;
        object sync = new object();
        // Each iteration of Parallel.For handles one node, from 0 up to but not including
        // Model.Nodes. Outputs must hold at least that many entries.
        Parallel.For(0, SeriesFactory.CurrentProject.Model.Nodes, i =>
        {
            for (int j = 0; j < SeriesFactory.CurrentProject.Model.Outputs[i].Count(); j++)
            {
                // This is the in-plane displacement magnitude from the x and z parts. For example,
                // Ux = 3 and Uz = 4 give 5.
                double dis = Math.Sqrt((double)(SeriesFactory.CurrentProject.Model.Outputs[i][j].Ux * SeriesFactory.CurrentProject.Model.Outputs[i][j].Ux
                    + SeriesFactory.CurrentProject.Model.Outputs[i][j].Uz * SeriesFactory.CurrentProject.Model.Outputs[i][j].Uz));
                // All iterations update the same catalog fields. The lock makes each
                // compare-and-set a single step, so no smaller or larger value is lost between
                // threads.
                lock (sync)
                {
                    if (dis <= catalog.Attributes.MinX) catalog.Attributes.MinX = (float)dis;
                    if (dis >= catalog.Attributes.MinY) catalog.Attributes.MinY = (float)dis;
                }
            }
        });
        // This copies the scanned extremes into the Max fields, and it runs only after
        // Parallel.For has finished every node.
        catalog.Attributes.MaxX = catalog.Attributes.MinX;
        catalog.Attributes.MaxY = catalog.Attributes.MinY;
        catalog.IsDraw = aisnode;
        catalog.Attributes.ColorStart = ChartViewModes.RedColor;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVectorVelSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.VectorVel;
        string title = Catalog.Labels.Single(t => t.Kind == ToolKind.VectorVel).FieldName;
        catalog.Target = SelectionTarget.Node;
        catalog.Attributes.Title = title;
        catalog.Attributes.MinX = float.MaxValue;
        catalog.Attributes.MinY = float.MinValue;
        object sync = new object();
        // This scans every node and output step the same way as the displacement layer, but uses
        // velocity components.
        Parallel.For(0, SeriesFactory.CurrentProject.Model.Nodes, i =>
        {
            for (int j = 0; j < SeriesFactory.CurrentProject.Model.Outputs[i].Count(); j++)
            {
                // This is the velocity magnitude from Vx and Vz. For example, Vx = 6 and Vz = 8
                // give 10.
                double vel = Math.Sqrt((double)(SeriesFactory.CurrentProject.Model.Outputs[i][j].Vx * SeriesFactory.CurrentProject.Model.Outputs[i][j].Vx
                    + SeriesFactory.CurrentProject.Model.Outputs[i][j].Vz * SeriesFactory.CurrentProject.Model.Outputs[i][j].Vz));
                lock (sync)
                {
                    if (vel <= catalog.Attributes.MinX) catalog.Attributes.MinX = (float)vel;
                    if (vel >= catalog.Attributes.MinY) catalog.Attributes.MinY = (float)vel;
                }
            }
        });
        // This copies the scanned extremes into the Max fields after all iterations have finished.
        catalog.Attributes.MaxX = catalog.Attributes.MinX;
        catalog.Attributes.MaxY = catalog.Attributes.MinY;
        catalog.IsDraw = aisnode;
        catalog.Attributes.ColorStart = ChartViewModes.DarkGreenColor;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateVectorAccSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.VectorAcc;
        string title = Catalog.Labels.Single(t => t.Kind == ToolKind.VectorAcc).FieldName;
        catalog.Target = SelectionTarget.Node;
        catalog.Attributes.Title = title;

        catalog.Attributes.MinX = float.MaxValue;
        catalog.Attributes.MinY = float.MinValue;
        object sync = new object();
        // This scans every node and output step the same way, but uses acceleration components.
        Parallel.For(0, SeriesFactory.CurrentProject.Model.Nodes, i =>
        {
            for (int j = 0; j < SeriesFactory.CurrentProject.Model.Outputs[i].Count(); j++)
            {
                // This is the acceleration magnitude from Ax and Az. For example, Ax = 0.3 and Az
                // = 0.4 give 0.5.
                double acc = Math.Sqrt((double)(SeriesFactory.CurrentProject.Model.Outputs[i][j].Ax * SeriesFactory.CurrentProject.Model.Outputs[i][j].Ax
                    + SeriesFactory.CurrentProject.Model.Outputs[i][j].Az * SeriesFactory.CurrentProject.Model.Outputs[i][j].Az));
                lock (sync)
                {
                    if (acc <= catalog.Attributes.MinX) catalog.Attributes.MinX = (float)acc;
                    if (acc >= catalog.Attributes.MinY) catalog.Attributes.MinY = (float)acc;
                }
            }
        });
        // This copies the scanned extremes into the Max fields after all iterations have finished.
        catalog.Attributes.MaxX = catalog.Attributes.MinX;
        catalog.Attributes.MaxY = catalog.Attributes.MinY;
        catalog.IsDraw = aisnode;
        catalog.Attributes.ColorStart = ChartViewModes.LightBlueColor;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    public static Catalog CreateTensionCompressionSeries(bool aisnode)
    {
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = ToolKind.TensionCompression;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == ToolKind.TensionCompression).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.None;
        return catalog;
    }

    /// <summary>
    /// This builds a solid-filled contour layer over zones for the result kind it is given. The
    /// kind also needs exactly one entry in Catalog.Labels.
    /// </summary>
    public static Catalog CreateZoneSeries(ToolKind kind, bool aisnode)
    {
        // The summary is computed only once. Both names refer to the same result, so Values and
        // Errors point to one array.
        StatisticsResult sort = StatisticsResult.ComputeSummary(kind);
        StatisticsResult theother = sort;
        Catalog catalog = new Catalog();
        catalog.Attributes.Mode = kind;
        catalog.Attributes.Title = Catalog.Labels.Single(t => t.Kind == kind).FieldName;
        catalog.IsDraw = aisnode;
        catalog.Target = SelectionTarget.Zone;
        catalog.Attributes.Values = sort.Values;
        catalog.Attributes.Errors = theother.Values;
        catalog.Attributes.ColorStart = Color.FromArgb(100, 100, 100);
        catalog.Attributes.ColorEnd = Color.Red;
        catalog.Attributes.LineColor = Color.Blue;
        catalog.Attributes.Zoom = 0f;
        catalog.Attributes.ShowLegend = false;
        catalog.Attributes.Samples = 100;
        catalog.Attributes.ShowGrid = false;
        // MinX is filled from the summary's Minimum and MinY from its Maximum. Each is then copied
        // into its matching Max field.
        catalog.Attributes.MinX = sort.Minimum;
        catalog.Attributes.MaxX = catalog.Attributes.MinX;
        catalog.Attributes.ShowAxes = false;
        catalog.Attributes.MinY = sort.Maximum;
        catalog.Attributes.MaxY = catalog.Attributes.MinY;
        catalog.Attributes.ShowLabels = false;
        // The contour layers use a Precision of 10, while the grid layers use 0.
        catalog.Attributes.Precision = 10;
        catalog.Attributes.FillStyle = SeriesStyle.FillKind.Solid;
        return catalog;
    }

    /// <summary>
    /// This has the same settings as CreateZoneSeries, plus an empty label list ready to be filled
    /// per zone.
    /// </summary>
    public static Catalog CreateZoneLabelSeries(ToolKind kind, bool aisDraw)
    {
        StatisticsResult sort = StatisticsResult.ComputeSummary(kind);
        StatisticsResult theother = sort;
        Catalog UDlayer = new Catalog();
        UDlayer.Attributes.Mode = kind;
        UDlayer.Attributes.Title = Catalog.Labels.Single(t => t.Kind == kind).FieldName;
        UDlayer.IsDraw = aisDraw;
        UDlayer.Target = SelectionTarget.Zone;
        UDlayer.Attributes.Values = sort.Values;
        UDlayer.Attributes.Errors = theother.Values;
        UDlayer.Attributes.ColorStart = Color.FromArgb(100, 100, 100);
        UDlayer.Attributes.ColorEnd = Color.Red;
        UDlayer.Attributes.LineColor = Color.Blue;
        UDlayer.Attributes.Zoom = 0f;
        UDlayer.Attributes.ShowLegend = false;
        UDlayer.Attributes.Samples = 100;
        UDlayer.Attributes.ShowGrid = false;
        UDlayer.Attributes.MinX = sort.Minimum;
        UDlayer.Attributes.MaxX = UDlayer.Attributes.MinX;
        UDlayer.Attributes.ShowAxes = false;
        UDlayer.Attributes.MinY = sort.Maximum;
        UDlayer.Attributes.MaxY = UDlayer.Attributes.MinY;
        UDlayer.Attributes.ShowLabels = false;
        UDlayer.Attributes.Precision = 10;
        UDlayer.Attributes.FillStyle = SeriesStyle.FillKind.Solid;
        // A new list is made on each call, so label layers never share labels.
        UDlayer.Attributes.Labels = new List<string>();
        return UDlayer;
    }

    /// <summary>
    /// This is the node version of the zone contour layer. It targets nodes and takes its range
    /// from SampleSummary.
    /// </summary>
    public static Catalog CreateNodeSeries(ToolKind kind, bool aisDraw)
    {
        // The range is computed only once. Both names refer to the same summary, so Values and
        // Errors point to the same data.
        SampleSummary sort = SampleSummary.ComputeRange(kind);
        SampleSummary theother = sort;
        Catalog nodeLayer = new Catalog();
        nodeLayer.Attributes.Mode = kind;
        nodeLayer.Attributes.Title = Catalog.Labels.Single(t => t.Kind == kind).FieldName;
        nodeLayer.IsDraw = aisDraw;
        nodeLayer.Target = SelectionTarget.Node;
        nodeLayer.Attributes.Values = sort.Values;
        nodeLayer.Attributes.Errors = theother.Values;
        nodeLayer.Attributes.ColorStart = Color.FromArgb(100, 100, 100);
        nodeLayer.Attributes.ColorEnd = Color.Red;
        nodeLayer.Attributes.LineColor = Color.Blue;
        nodeLayer.Attributes.Zoom = 0f;
        nodeLayer.Attributes.ShowLegend = false;
        nodeLayer.Attributes.Samples = 100;
        nodeLayer.Attributes.ShowGrid = false;
        nodeLayer.Attributes.MinX = sort.Minimum;
        nodeLayer.Attributes.MaxX = nodeLayer.Attributes.MinX;
        nodeLayer.Attributes.ShowAxes = false;
        nodeLayer.Attributes.MinY = sort.Maximum;
        nodeLayer.Attributes.MaxY = nodeLayer.Attributes.MinY;
        nodeLayer.Attributes.ShowLabels = false;
        nodeLayer.Attributes.Precision = 10;
        nodeLayer.Attributes.FillStyle = SeriesStyle.FillKind.Solid;
        nodeLayer.Attributes.Labels = new List<string>();
        return nodeLayer;
    }

    /// <summary>
    /// The chart layer takes the pane state it is given, so ta must not be null. The name argument
    /// is not read.
    /// </summary>
    public static Catalog CreateChartSeries(string name, GraphPaneState ta, bool isDraw)
    {
        Catalog catalog = new Catalog();
        catalog.PaneState.Template = ta.Template;
        catalog.IsDraw = isDraw;
        catalog.PaneState = ta;
        // Chart layers are marked with the Chart target so they are kept apart from node and zone
        // layers.
        catalog.Target = SelectionTarget.Chart;
        return catalog;
    }
}
