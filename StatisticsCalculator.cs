/*
 * Recomputes the model's extents, numbering and per-element results. UpdateStatistics runs
 * ComputeBounds and then BuildSegments, which rebuild the Edges, Nodes and Connections lists, then
 * runs three tasks in parallel over those lists and writes counts to the status bar. All state
 * lives on Chart.ModelData, so Chart must be set before any call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;

internal sealed partial class StatisticsCalculator
{
    public static MainForm Chart;
    public static List<PointF> Points;

    public static void UpdateStatistics()
    {
        var data = Chart.ModelData;

        ComputeBounds();
        BuildSegments();

        // Invoke returns only after all three tasks have finished, so the labels below see their
        // results.
        Parallel.Invoke(BoundsTask, StatisticsTask, SegmentTask);

        // Shows the counts of placed Nodes and active Edges, each after a cached prefix string.
        Chart.StatusCoordinatesLabel.Text = ResourceStringCache.GetString(123385268) + Enumerable.Count(data.Nodes);
        Chart.StatusModeLabel.Text = ResourceStringCache.GetString(123384410) + Enumerable.Count(data.Edges);
    }

    /// <summary>
    /// Walks each row of EdgesByLayer from its last cell to its first, numbering and collecting the
    /// active cells. Over active cells, XScale, YScale, Minimum and Maximum track max X, max Y, min
    /// X and min Y. Over all cells, Radius, Bias, Gap and Thickness track the same four values.
    /// </summary>
    public static void ComputeBounds()
    {
        var i = 1; // edge id

        // These sentinels stay when no cell is visited, and the first cell visited replaces them.
        Chart.ModelData.XScale = float.MinValue;
        Chart.ModelData.YScale = float.MinValue;
        Chart.ModelData.Minimum = float.MaxValue;
        Chart.ModelData.Maximum = float.MaxValue;

        Chart.ModelData.Radius = float.MinValue;
        Chart.ModelData.Bias = float.MinValue;
        Chart.ModelData.Gap = float.MaxValue;
        Chart.ModelData.Thickness = float.MaxValue;

        Chart.ModelData.Edges = new List<Cell>();
        Chart.ModelData.UniquePoints = new HashSet<PointF>();

        for (var j = 0; j < Chart.ModelData.Height; j++)
        {
            // reverse order
            for (var ix = Enumerable.Count(Chart.ModelData.EdgesByLayer[j]) - 1; ix >= 0; ix--)
            {
                var p = Chart.ModelData.EdgesByLayer[j][ix];

                if (p.IsActive)
                {
                    // A row of three active cells numbers indexes 2, 1 and 0 as 1, 2 and 3,
                    // continuing across rows.
                    p.Number = i++; p.Row = j; p.Column = ix;
                    p.LinkedCells = new HashSet<Cell>();

                    Chart.ModelData.Edges.Add(p);
                    // Cells at the same point are stored only once in UniquePoints.
                    Chart.ModelData.UniquePoints.Add(p.GetPoint());

                    // min max of active cells
                    if (Chart.ModelData.XScale < p.X) { Chart.ModelData.XScale = p.X; }
                    if (Chart.ModelData.YScale < p.Y) { Chart.ModelData.YScale = p.Y; }
                    if (Chart.ModelData.Minimum > p.X) { Chart.ModelData.Minimum = p.X; }
                    if (Chart.ModelData.Maximum > p.Y) { Chart.ModelData.Maximum = p.Y; }
                }

                // overall min max
                if (Chart.ModelData.Radius < p.X) { Chart.ModelData.Radius = p.X; }
                if (Chart.ModelData.Bias < p.Y) { Chart.ModelData.Bias = p.Y; }
                if (Chart.ModelData.Gap > p.X) { Chart.ModelData.Gap = p.X; }
                if (Chart.ModelData.Thickness > p.Y) { Chart.ModelData.Thickness = p.Y; }
            }
        }
    }

    /// <summary>
    /// For each column, takes nodes 1 and 2 of its last element as a reference line and as surface
    /// connections. It then numbers the placed elements from last to first, weights them against
    /// that line and links their neighbours.
    /// </summary>
    public static void BuildSegments()
    {
        var id = 1;

        Chart.ModelData.Connections = new List<Cell>();
        Chart.ModelData.Nodes = new List<Element>();

        // Declared outside the loop, so a column with no elements reuses the previous column's
        // line, or (0, 0) to (0, 0) if no column has set one yet.
        PointF start; start = default(PointF);
        PointF end; end = default(PointF);

        for (var i = 0; i < Chart.ModelData.Width; i++)
        {
            if (Enumerable.Count(Chart.ModelData.NodesByLayer[i]) > 0)
            {
                Chart.ModelData.Connections.Add(Chart.ModelData.NodesByLayer[i][Enumerable.Count(Chart.ModelData.NodesByLayer[i]) - 1].GetNodes()[1]);
                Chart.ModelData.Connections.Add(Chart.ModelData.NodesByLayer[i][Enumerable.Count(Chart.ModelData.NodesByLayer[i]) - 1].GetNodes()[2]);

                start = new PointF(Chart.ModelData.NodesByLayer[i][Enumerable.Count(Chart.ModelData.NodesByLayer[i]) - 1].GetNodes()[1].X, Chart.ModelData.NodesByLayer[i][Enumerable.Count(Chart.ModelData.NodesByLayer[i]) - 1].GetNodes()[1].Y);
                end = new PointF(Chart.ModelData.NodesByLayer[i][Enumerable.Count(Chart.ModelData.NodesByLayer[i]) - 1].GetNodes()[2].X, Chart.ModelData.NodesByLayer[i][Enumerable.Count(Chart.ModelData.NodesByLayer[i]) - 1].GetNodes()[2].Y);
            }

            // reverse order
            for (var ix = Enumerable.Count(Chart.ModelData.NodesByLayer[i]) - 1; ix >= 0; ix--)
            {
                var p = Chart.ModelData.NodesByLayer[i][ix];

                if (p.IsPlaced)
                {
                    p.Id = id++; p.Kind = i; p.Role = ix;
                    // Geometry.Intersect gets the reference line and a vertical line through the
                    // centre, and Weight is the returned Y minus the centre's Y, so 10 and 4 give
                    // 6.
                    var intersectY = Geometry.Intersect(start, end, p.Center, new PointF(p.Center.X, float.MaxValue)).Y;
                    p.Weight = intersectY - p.Center.Y;
                    NeighborLinker.LinkNeighbors(p);

                    Chart.ModelData.Nodes.Add(p);
                }
            }

            // Runs inside the column loop, so with more than one report item these steps,
            // including the Coefficients reset, repeat for every column.
            if (Chart.ReportItems.Count > 1)
            {
                if (Chart.PointsBuffer.Count > 0)
                {
                    Ordering.Sort(Chart.PointsBuffer);
                    Ordering.Reorder(Chart.PointsBuffer);
                }
                else
                {
                    Chart.ModelData.Coefficients = new float[Chart.ModelData.Width];
                    Parallel.For(0, Chart.ModelData.Width, ParallelTask);
                }

                StressMath.UpdateLayerStress(i);
            }
        }

        // remove duplicates
        Chart.ModelData.Connections = Chart.ModelData.Connections.GroupBy(PointGroupKeySelector).Select(h => h.First()).ToList();
    }

    /// <summary>
    /// Area of each placed element, kept in Offset.
    /// </summary>
    internal static void BoundsTask()
    {
        foreach (Element element in Chart.ModelData.Nodes)
        {
            element.Offset = LayoutUpdater.Evaluate(element);
        }
    }

    /// <summary>
    /// Von Mises and principal stresses of each placed element.
    /// </summary>
    internal static void StatisticsTask()
    {
        foreach (Element element in Chart.ModelData.Nodes)
        {
            StressMath.ComputePrincipalStress(element);
        }
    }

    /// <summary>
    /// Orders the surface connections from left to right, the order the surface curves plot them.
    /// </summary>
    internal static void SegmentTask()
    {
        // Replaces the list rather than sorting in place, and OrderBy keeps cells with equal X in
        // their earlier order.
        Chart.ModelData.Connections = Chart.ModelData.Connections.OrderBy(cell => cell.X).ToList();
    }

    /// <summary>
    /// Without a drawn line no layer carries an extra load.
    /// </summary>
    private static void ParallelTask(int layer)
    {
        // Each iteration writes only its own index of the new array.
        Chart.ModelData.Coefficients[layer] = 0f;
    }

    /// <summary>
    /// Connections at the same point are one.
    /// </summary>
    private static PointF PointGroupKeySelector(Cell cell)
    {
        // PointF compares X and Y by value, so the GroupBy in BuildSegments keeps only the first
        // connection at each exact coordinate.
        return cell.GetPoint();
    }
}
