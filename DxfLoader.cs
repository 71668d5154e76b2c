/*
 * Reads a DXF drawing with netDxf and turns its lines, 2D and 3D polylines, circles and arcs on
 * the requested layers into Shape objects. Along the way it widens the static MinPoint/MaxPoint
 * box around the points. Circles and arcs become polylines whose segment length comes from the
 * static LoaderWindow's model data, so that window must be set first. Entity kinds are read in a
 * fixed order, lines first and arcs last, and the returned list keeps that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using netDxf;
using netDxf.Blocks;
using netDxf.Collections;
using netDxf.Entities;
using netDxf.Tables;
using System.Windows.Forms;
using netDxf.Units;

internal sealed class DxfLoader {
  public static MainForm LoaderWindow;
  public static PointF MinPoint;
  public static PointF MaxPoint;
  /// <summary>
  /// Grows the box to include (x, y). Because each load starts Min at float.MaxValue and Max at
  /// float.MinValue, the first point sets both corners, and a load that adds no point leaves the
  /// box inverted.
  /// </summary>
  static private void ExtendBounds(float x, float y) {
    MinPoint.X = Math.Min(MinPoint.X, x);
    MinPoint.Y = Math.Min(MinPoint.Y, y);
    MaxPoint.X = Math.Max(MaxPoint.X, x);
    MaxPoint.Y = Math.Max(MaxPoint.Y, y);
  }

  /// <summary>
  /// Converts only entities whose layer name is in layerNames, matched by exact string equality;
  /// each result carries that layer name, the entity's RGB colour and a width of 2.
  /// DxfDocument.Load runs before the try, so a file that cannot be loaded throws to the caller.
  /// </summary>
  static public List<Shape> LoadDxfEntities(string fileName, List<string> layerNames) {
    Shape shape;
    double arcRadius;

    double arcX, arcY;
    int arcStep;
    List<Shape> shapes = new List<Shape>();
    DxfDocument document = DxfDocument.Load(fileName);
    MinPoint = new PointF(float.MaxValue, float.MaxValue);
    MaxPoint = new PointF(float.MinValue, float.MinValue);
    // An exception anywhere below is caught and discarded, and the shapes built up to that point
    // are returned, for instance when Points[0] is read on a matching polyline with no vertices.
    try {
      foreach(netDxf.Entities.Line line in document.Entities.Lines) {
        shape = new Shape();
        if(layerNames.Contains(line.Layer.Name)) {
          shape.Points.Add(new PointF((float)line.StartPoint.X, (float)line.StartPoint.Y));
          shape.Points.Add(new PointF((float)line.EndPoint.X, (float)line.EndPoint.Y));
          ExtendBounds((float)line.StartPoint.X, (float)line.StartPoint.Y);
          ExtendBounds((float)line.EndPoint.X, (float)line.EndPoint.Y);
          shapes.Add(new Shape(ResourceStringCache.GetString(123385424), line.Layer.Name, shape.Points, false, false, System.Drawing.Color.FromArgb(line.Color.R, line.Color.G, line.Color.B), 0f, 2f, false));
        }
      }
      int step;
      double radius, arcAngleStep;
      double pointX, pointY, arcCenterX, arcCenterY, startAngle, endAngle;
      string kind;
      foreach(Polyline2D polyline in document.Entities.Polylines2D) {
        if(layerNames.Contains(polyline.Layer.Name)) {
          shape = new Shape();
          foreach(Polyline2DVertex vertex in polyline.Vertexes) {
            shape.Points.Add(new PointF((float)vertex.Position.X, (float)vertex.Position.Y));
            ExtendBounds((float)vertex.Position.X, (float)vertex.Position.Y);
          }
          // A closed polyline gets its first point repeated at the end. An open one whose last
          // vertex already equals its first is then marked closed on the netDxf entity itself.
          // E.g. vertices (0,0),(4,0),(4,3),(0,0) with IsClosed false yield a closed shape, with
          // its area taken from those four points.
          if(polyline.IsClosed) { shape.Points.Add(shape.Points[0]); }
          if(shape.Points[0].X == shape.Points[shape.Points.Count - 1].X)
            if(shape.Points[0].Y == shape.Points[shape.Points.Count - 1].Y)
              polyline.IsClosed = true;
          kind = ResourceStringCache.GetString(123385453);
          if(polyline.IsClosed) {
            shape.Area = Geometry.PolygonArea(shape.Points);
            kind = ResourceStringCache.GetString(123385470);
          }
          shapes.Add(new Shape(kind, polyline.Layer.Name, shape.Points, polyline.IsClosed, polyline.IsClosed, System.Drawing.Color.FromArgb(polyline.Color.R, polyline.Color.G, polyline.Color.B), shape.Area, 2f, false));
        }
      }
      string kind3D;
      float segmentLength;
      int segmentCount;
      double angleStep;
      float arcSegmentLength;
      int arcSegmentCount;
      double centerX, centerY;
      foreach(Polyline3D polyline3D in document.Entities.Polylines3D) {
        shape = new Shape();
        if(layerNames.Contains(polyline3D.Layer.Name)) {
          foreach(Vector3 vertex3D in polyline3D.Vertexes) {
            shape.Points.Add(new PointF((float)vertex3D.X, (float)vertex3D.Y));
            ExtendBounds((float)vertex3D.X, (float)vertex3D.Y);
          }
          if(polyline3D.IsClosed) { shape.Points.Add(shape.Points[0]); }
          if(shape.Points[0].X == shape.Points[shape.Points.Count - 1].X)
            if(shape.Points[0].Y == shape.Points[shape.Points.Count - 1].Y)
              polyline3D.IsClosed = true;
          kind3D = ResourceStringCache.GetString(123385453);
          if(polyline3D.IsClosed) {
            shape.Area = Geometry.PolygonArea(shape.Points);
            kind3D = ResourceStringCache.GetString(123385470);
          }
          shapes.Add(new Shape(kind3D, polyline3D.Layer.Name, shape.Points, polyline3D.IsClosed, polyline3D.IsClosed, System.Drawing.Color.FromArgb(polyline3D.Color.R, polyline3D.Color.G, polyline3D.Color.B), shape.Area, 2f, false));
        }
      }
      foreach(Circle circle in document.Entities.Circles) {
        shape = new Shape();
        if(layerNames.Contains(circle.Layer.Name)) {
          radius = circle.Radius;
          centerX = circle.Center.X;
          centerY = circle.Center.Y;
          // Segment length is the smaller of two ratios from the model data; when the model has no
          // edges it becomes radius / 5 instead.
          segmentLength = Math.Min(LoaderWindow.ModelData.Offset / LoaderWindow.ModelData.Width, LoaderWindow.ModelData.Step / LoaderWindow.ModelData.Padding);
          if(LoaderWindow.ModelData.Edges.Count == 0) {
            segmentLength = Convert.ToSingle(radius / 5);
          }
          pointX = 0;
          pointY = 0;
          // Twice the circumference over the segment length, rounded by Convert.ToInt32 to the
          // nearest integer with ties to even. E.g. radius 10 with no edges gives length 2 and
          // 2π·10/2 ≈ 31.42, which rounds to 31, so 62 segments of about 5.81 degrees; with no
          // edges the count is 62 for any radius.
          segmentCount = 2 * Convert.ToInt32(6.283185307179586 * radius / segmentLength);
          angleStep = 360d / segmentCount;
          // The loop is inclusive, so the last step lands at 360 degrees and repeats the first
          // point, closing the ring; subtracting the sine runs the points clockwise in y-up
          // coordinates.
          for(step = 0; step <= segmentCount; step++) {
            pointX = centerX + radius * Math.Cos(step * angleStep * Math.PI / 180);
            pointY = centerY - radius * Math.Sin(step * angleStep * Math.PI / 180);
            shape.Points.Add(new PointF((float)pointX, (float)pointY));
            ExtendBounds((float)pointX, (float)pointY);
          }
          shape.Area = Geometry.PolygonArea(shape.Points);
          shapes.Add(new Shape(ResourceStringCache.GetString(123385352), circle.Layer.Name, shape.Points, true, true, System.Drawing.Color.FromArgb(circle.Color.R, circle.Color.G, circle.Color.B), shape.Area, 2f, false));
        }
      }
      foreach(Arc arc in document.Entities.Arcs) {
        shape = new Shape();
        if(layerNames.Contains(arc.Layer.Name)) {
          arcRadius = arc.Radius;
          arcCenterX = arc.Center.X;
          arcCenterY = arc.Center.Y;
          startAngle = arc.StartAngle;
          endAngle = arc.EndAngle;
          arcSegmentLength = Math.Min(LoaderWindow.ModelData.Offset / LoaderWindow.ModelData.Width, LoaderWindow.ModelData.Step / LoaderWindow.ModelData.Padding);
          if(LoaderWindow.ModelData.Edges.Count == 0) {
            arcSegmentLength = Convert.ToSingle(arcRadius / 5);
          }
          arcX = 0;
          arcY = 0;
          arcSegmentCount = 2 * Convert.ToInt32(6.283185307179586 * arcRadius / arcSegmentLength);
          arcAngleStep = 360d / arcSegmentCount;
          // The first point sits at endAngle, since cos(360 − a) equals cos a and −sin(360 − a)
          // equals sin a.
          arcX = arcCenterX + arcRadius * Math.Cos((360 - endAngle) * Math.PI / 180);
          arcY = arcCenterY - arcRadius * Math.Sin((360 - endAngle) * Math.PI / 180);
          shape.Points.Add(new PointF((float)arcX, (float)arcY));
          for(arcStep = 0; arcStep <= arcSegmentCount; arcStep++) {
            // Step k lies at 360 − k·arcAngleStep degrees, so angles fall as k rises, and only
            // those within [startAngle, endAngle] are kept. E.g. start 10 and end 90 with 62
            // segments keep k from 47 to 60.
            if((360 - arcStep * arcAngleStep) >= startAngle && (360 - arcStep * arcAngleStep) <= endAngle) {
              arcX = arcCenterX + arcRadius * Math.Cos(arcStep * arcAngleStep * Math.PI / 180);
              arcY = arcCenterY - arcRadius * Math.Sin(arcStep * arcAngleStep * Math.PI / 180);
              shape.Points.Add(new PointF((float)arcX, (float)arcY));
              ExtendBounds((float)arcX, (float)arcY);
            }
          }
          // The last point sits exactly at startAngle, so the polyline ends on both arc ends even
          // when no step lands on them.
          arcX = arcCenterX + arcRadius * Math.Cos((360 - startAngle) * Math.PI / 180);
          arcY = arcCenterY - arcRadius * Math.Sin((360 - startAngle) * Math.PI / 180);
          shape.Points.Add(new PointF((float)arcX, (float)arcY));
          shapes.Add(new Shape(ResourceStringCache.GetString(123385371), arc.Layer.Name, shape.Points, false, false, System.Drawing.Color.FromArgb(arc.Color.R, arc.Color.G, arc.Color.B), 0f, 2f, false));
        }
      }
    } catch(Exception) {
    }
    return shapes;
  }

}
