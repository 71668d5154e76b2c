using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// A polyline or polygon drawn on the model: its kind name, the group it belongs to, its points
/// and the segments between them, its display and selection flags, and the per-point markers
/// used while it is edited. Order decides when a shape is processed (negative: never).
/// </summary>
public sealed class Shape
{
    private static int lastId = -1;

    public int Id;
    public int Index;
    public string Name;
    public string GroupName;
    public List<PointF> Points = new List<PointF>();
    public List<LineSegment> Segments = new List<LineSegment>();
    public List<Triangle> Triangles = new List<Triangle>();
    public List<PointMarker> Markers = new List<PointMarker>();
    public List<Shape> References = new List<Shape>();
    public bool IsClosed;
    public bool IsFilled;
    public Color LineColor;
    public float Area;
    public float Width;
    public System.Drawing.Drawing2D.DashStyle DashStyle;
    public System.Drawing.Drawing2D.LineCap LineCap;
    public float Order;
    public int Region;
    public bool RandomizeColors;
    public bool IsVisible = true;
    public bool IsEnabled = true;
    public bool IsSelected;
    public bool IsHighlighted;
    public bool IsHidden;

    public Shape()
    {
    }

    public Shape(string name, string groupName, List<PointF> points, bool isClosed, bool isFilled, Color lineColor, float area, float width, bool isSelected)
    {
        // Ids count up from 0 in creation order.
        Id = System.Threading.Interlocked.Increment(ref lastId);
        Name = name;
        GroupName = groupName;
        Points = points;
        IsClosed = isClosed;
        IsFilled = isFilled;
        LineColor = lineColor;
        Area = area;
        Width = width;
        IsSelected = isSelected;
        Update();
    }

    /// <summary>
    /// Rebuilds the segments, one per pair of consecutive points plus the closing one of a closed
    /// shape, the point markers and, for a closed shape, the fill triangles.
    /// </summary>
    public void Update()
    {
        Segments = new List<LineSegment>();
        Markers = new List<PointMarker>();
        for (int i = 0; i < Points.Count; i++)
        {
            Markers.Add(new PointMarker(i, this, Points[i]));
            if (i > 0)
            {
                Segments.Add(new LineSegment(Points[i - 1], Points[i]));
            }
        }
        if (IsClosed && Points.Count > 2 && Points[0] != Points[Points.Count - 1])
        {
            Segments.Add(new LineSegment(Points[Points.Count - 1], Points[0]));
        }
        Triangles = IsClosed ? new PathSegmenter(Points.ToArray()).Build() : new List<Triangle>();
    }

    /// <summary>
    /// Ends editing: no point stays selected and the shape is no longer highlighted.
    /// </summary>
    public void Release()
    {
        foreach (PointMarker marker in Markers)
        {
            marker.IsSelected = false;
        }
        IsHighlighted = false;
    }

    /// <summary>
    /// Empties the shape; empty shapes are then dropped from the lists that hold them.
    /// </summary>
    public void Delete()
    {
        Points = new List<PointF>();
        Segments = new List<LineSegment>();
        Triangles = new List<Triangle>();
        Markers = new List<PointMarker>();
    }

    /// <summary>
    /// The model node nearest the shape's first point. A one-point shape is a probe for the
    /// measure tool, which compares the locked nodes with this node's flag and results.
    /// </summary>
    private Cell Probe(MainForm project)
    {
        return project.ModelData.Edges.Aggregate((near, cell) => Geometry.Distance(cell.GetPoint(), Points[0]) < Geometry.Distance(near.GetPoint(), Points[0]) ? cell : near);
    }

    public int ProbeBoundaryFlag { get { return Probe(Cell.Owner).BoundaryFlag; } }
    public float ProbeDisplacementLength { get { return Probe(Cell.Owner).DisplacementLength; } }
    public float ProbeVelocityLength { get { return Probe(Cell.Owner).VelocityLength; } }
    public float ProbeAccelerationLength { get { return Probe(Cell.Owner).AccelerationLength; } }
    public float ProbeDisplacementX(MainForm project) { return Probe(project).DisplacementX(project); }
    public float ProbeDisplacementY(MainForm project) { return Probe(project).DisplacementY(project); }
    public float ProbeVelocityX(MainForm project) { return Probe(project).VelocityX(project); }
    public float ProbeVelocityY(MainForm project) { return Probe(project).VelocityY(project); }
    public float ProbeAccelerationX(MainForm project) { return Probe(project).AccelerationX(project); }
    public float ProbeAccelerationY(MainForm project) { return Probe(project).AccelerationY(project); }
}
