/*
 * Holds an identified, selectable list of 2D points with X and Y bound fields.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

internal sealed class PointSeries
{
    public int SeriesId;

    public List<PointF> Points = new List<PointF>();

    public bool IsSelected;

    public float MinX;

    public float MaxX;

    public float MinY;

    public float MaxY;
}
