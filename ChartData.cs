/*
 * Plain data holder for a chart and analysis model: public and internal fields plus one nested
 * enum, with no methods, so other code fills and reads every value directly.
 */
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Holds the analysis data. The lists without an initializer (Points, Samples, Series) and the
/// arrays other than Markers stay null until assigned; the other collections start empty, and
/// Markers starts as the empty grid a reset document has.
/// </summary>
public class ChartData
{
    public string Title;
    public string Subtitle;
    public int Width;
    public int Padding;
    public int Height;
    public int LeftMargin;
    public int RightMargin;
    public int TopMargin;
    public int BottomMargin;
    public int TickCount;
    public int LabelCount;
    public int SeriesCount;
    public List<System.Drawing.PointF> Points;
    public List<MeshNode> Samples;
    public List<string> Labels = new List<string>();
    internal List<Element> Nodes = new List<Element>();
    internal List<Cell> Edges = new List<Cell>();
    internal HashSet<System.Drawing.PointF> UniquePoints = new HashSet<System.Drawing.PointF>();
    internal List<Cell> PendingEdges = new List<Cell>();
    internal List<MeshNode> Curves = new List<MeshNode>();
    public List<Cell> Connections = new List<Cell>();
    public List<Line> Annotations = new List<Line>();
    internal List<AnalysisResult> Regions = new List<AnalysisResult>();
    internal List<PointF> Vertices = new List<PointF>();
    internal List<MeshNode> Traces = new List<MeshNode>();
    internal List<MeshNode> Overlays = new List<MeshNode>();
    public List<MeshNode> Series;
    public float Minimum;
    public float Maximum;
    public float XScale;
    public float YScale;
    public float Offset;
    public float Step;
    public float Gap;
    public float Thickness;
    public float Radius;
    public float Bias;
    public float Scale;
    public int Iterations;
    public int Seed;
    public float Threshold;
    public bool IsEnabled;
    public int SampleCount;
    public float Weight;
    /// <summary>
    /// The percentile pair defaults to 5 and 95, so a new instance covers the central band between
    /// them until either is changed.
    /// </summary>
    public float LowerPercentile = 5f;
    public float UpperPercentile = 95f;
    public float[] Coefficients;
    /// <summary>
    /// Resolved from the resource string cache once, when the instance is constructed.
    /// </summary>
    public string FontFamily = ResourceStringCache.GetString(123386526);
    internal Cell2[][] Cells;
    internal GridNode[][] Markers = new GridNode[0][];
    /// <summary>
    /// Sweeps iterate NodesByLayer[column] for column 0 to Width - 1, and sampling reads
    /// NodesByLayer[Kind][Role - 1], so this array needs at least Width lists before a sweep runs.
    /// </summary>
    internal List<Element>[] NodesByLayer;
    internal List<Element>[] NodesByGroup;
    /// <summary>
    /// Sweeps iterate EdgesByLayer[row] for row 0 to Height - 1, so this array needs at least
    /// Height lists.
    /// </summary>
    internal System.Collections.Generic.List<Cell>[] EdgesByLayer;
    internal int SelectedIndex;

    /// <summary>
    /// A new instance starts in the Zero mode.
    /// </summary>
    public PlotMode Kind = PlotMode.Zero;
    public enum PlotMode
    {
        /// <summary>
        /// The members carry explicit values 0 to 3, so casts from stored integers map onto them
        /// directly.
        /// </summary>
        Zero = 0
        , One = 1
        , Two = 2
        , Custom = 3
    }
}
