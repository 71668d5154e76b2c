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

    /// <summary>
    /// Recomputes everything from Chart.Data on the UI thread. The two builders run first because
    /// the parallel tasks and the status labels read the lists they replace.
    /// </summary>
    public static void UpdateStatistics()
    {
        // Captured before the rebuild, so this refers to the same Data object whose Nodes and
        // Edges lists are reassigned below.
        var data = Chart.Data;

        ComputeBounds();
        BuildSegments();

        // Parallel.Invoke returns only after all three tasks finish. The labels below therefore
        // show counts from completed work.
        Parallel.Invoke(BoundsTask, StatisticsTask, SegmentTask);

        Chart.StatusCoordinatesLabel.Text = ResourceStringCache.GetString(123385268) + Enumerable.Count(data.Nodes);
        Chart.StatusModeLabel.Text = ResourceStringCache.GetString(123384410) + Enumerable.Count(data.Edges);
    }

    /// <summary>
    /// Rebuilds Edges and UniquePoints and renumbers active cells from 1 in layer order. Each layer
    /// is walked from last to first, so Id rises as Index falls.
    /// </summary>
    public static void ComputeBounds()
    {
        var i = 1; // edge id

        // Each max starts at float.MinValue and each min at float.MaxValue, so the first cell
        // overwrites them. With no active cells these sentinels stay in place.
        Chart.Data.XScale = float.MinValue;
        Chart.Data.YScale = float.MinValue;
        Chart.Data.Minimum = float.MaxValue;
        Chart.Data.Maximum = float.MaxValue;

        Chart.Data.Radius = float.MinValue;
        Chart.Data.Bias = float.MinValue;
        Chart.Data.Gap = float.MaxValue;
        Chart.Data.Thickness = float.MaxValue;

        Chart.Data.Edges = new List<Cell>();
        Chart.Data.UniquePoints = new HashSet<PointF>();

        for (var j = 0; j < Chart.Data.Height; j++)
        {
            // reverse order
            for (var ix = Enumerable.Count(Chart.Data.EdgesByLayer[j]) - 1; ix >= 0; ix--)
            {
                var p = Chart.Data.EdgesByLayer[j][ix];

                if (p.IsActive)
                {
                    // Ids count only active cells. Layer and Index record where the cell sits in
                    // EdgesByLayer.
                    p.Id = i++; p.Layer = j; p.Index = ix;
                    // Neighbor sets are replaced here, so links from an earlier pass are dropped.
                    p.Neighbors = new HashSet<Cell>();

                    Chart.Data.Edges.Add(p);
                    // A HashSet holds one entry per distinct coordinate. Two cells at the same
                    // point therefore count once here but twice in Edges.
                    Chart.Data.UniquePoints.Add(p.ToPointF());

                    // min max of active cells
                    if (Chart.Data.XScale < p.X) { Chart.Data.XScale = p.X; }
                    if (Chart.Data.YScale < p.Y) { Chart.Data.YScale = p.Y; }
                    if (Chart.Data.Minimum > p.X) { Chart.Data.Minimum = p.X; }
                    if (Chart.Data.Maximum > p.Y) { Chart.Data.Maximum = p.Y; }
                }

                // overall min max
                if (Chart.Data.Radius < p.X) { Chart.Data.Radius = p.X; }
                if (Chart.Data.Bias < p.Y) { Chart.Data.Bias = p.Y; }
                if (Chart.Data.Gap > p.X) { Chart.Data.Gap = p.X; }
                if (Chart.Data.Thickness > p.Y) { Chart.Data.Thickness = p.Y; }
            }
        }
    }

    /// <summary>
    /// Rebuilds Nodes and Connections for each of Width layers. Placed nodes are numbered from 1 in
    /// the same reverse order.
    /// </summary>
    public static void BuildSegments()
    {
        var id = 1;

        Chart.Data.Connections = new List<Cell>();
        Chart.Data.Nodes = new List<Element>();

        // start and end carry over from the last non-empty layer. If layer 0 is empty, the default
        // (0,0) pair is used.
        PointF start; start = default(PointF);
        PointF end; end = default(PointF);

        for (var i = 0; i < Chart.Data.Width; i++)
        {
            if (Enumerable.Count(Chart.Data.NodesByLayer[i]) > 0)
            {
                // Takes items 1 and 2 of the last node's GetNodes() as the reference segment, so
                // GetNodes() must return at least three items.
                Chart.Data.Connections.Add(Chart.Data.NodesByLayer[i][Enumerable.Count(Chart.Data.NodesByLayer[i]) - 1].GetNodes()[1]);
                Chart.Data.Connections.Add(Chart.Data.NodesByLayer[i][Enumerable.Count(Chart.Data.NodesByLayer[i]) - 1].GetNodes()[2]);

                start = new PointF(Chart.Data.NodesByLayer[i][Enumerable.Count(Chart.Data.NodesByLayer[i]) - 1].GetNodes()[1].X, Chart.Data.NodesByLayer[i][Enumerable.Count(Chart.Data.NodesByLayer[i]) - 1].GetNodes()[1].Y);
                end = new PointF(Chart.Data.NodesByLayer[i][Enumerable.Count(Chart.Data.NodesByLayer[i]) - 1].GetNodes()[2].X, Chart.Data.NodesByLayer[i][Enumerable.Count(Chart.Data.NodesByLayer[i]) - 1].GetNodes()[2].Y);
            }

            // reverse order
            for (var ix = Enumerable.Count(Chart.Data.NodesByLayer[i]) - 1; ix >= 0; ix--)
            {
                var p = Chart.Data.NodesByLayer[i][ix];

                if (p.IsPlaced)
                {
                    p.Id = id++; p.Kind = i; p.Role = ix;
                    // Casts a vertical ray from the node center to float.MaxValue and intersects
                    // it with the segment.
                    var intersectY = Geometry.Intersect(start, end, p.Center, new PointF(p.Center.X, float.MaxValue)).Y;
                    // Weight is the vertical gap from the center to that intersection. For
                    // example, center Y 3 and intersection Y 10 give Weight 7.
                    p.Weight = intersectY - p.Center.Y;
                    NeighborLinker.LinkNeighbors(p);

                    Chart.Data.Nodes.Add(p);
                }
            }

            // Stress work runs only when there is more than one report item. It repeats once per
            // layer inside this loop.
            if (Chart.ReportItems.Count > 1)
            {
                if (Chart.PointsBuffer.Count > 0)
                {
                    Ordering.Sort(Chart.PointsBuffer);
                    Ordering.Reorder(Chart.PointsBuffer);
                }
                else
                {
                    Chart.Data.Coefficients = new float[Chart.Data.Width];
                    // Coefficients is reallocated and filled for every layer on each pass of the
                    // outer loop.
                    Parallel.For(0, Chart.Data.Width, ParallelTask);
                }

                StressMath.UpdateLayerStress(i);
            }
        }

        // remove duplicates
        Chart.Data.Connections = Chart.Data.Connections.GroupBy(PointGroupKeySelector).Select(h => h.First()).ToList();
    }

    /// <summary>
    /// Area of each placed element, kept in Offset.
    /// </summary>
    private static void BoundsTask()
    {
        foreach (Element element in Chart.Data.Nodes)
        {
            element.Offset = LayoutUpdater.Evaluate(element);
        }
    }

    /// <summary>
    /// Von Mises and principal stresses of each placed element.
    /// </summary>
    private static void StatisticsTask()
    {
        foreach (Element element in Chart.Data.Nodes)
        {
            StressMath.ComputePrincipalStress(element);
        }
    }

    /// <summary>
    /// Orders the surface connections from left to right, the order the surface curves plot them.
    /// </summary>
    private static void SegmentTask()
    {
        Chart.Data.Connections = Chart.Data.Connections.OrderBy(cell => cell.X).ToList();
    }

    /// <summary>
    /// Without a drawn line no layer carries an extra load.
    /// </summary>
    private static void ParallelTask(int layer)
    {
        Chart.Data.Coefficients[layer] = 0f;
    }

    /// <summary>
    /// Connections at the same point are one.
    /// </summary>
    private static PointF PointGroupKeySelector(Cell cell)
    {
        return cell.GetPoint();
    }
}
