using System;
using System.Drawing;
using System.Linq;
using netDxf;

/// <summary>
/// The distortion layer of the DXF sheet: its legend title and the outline of every placed
/// element with a corner angle outside the range the settings allow (Paths.Value1 to
/// Paths.Value2 degrees).
/// </summary>
internal sealed class DistortionExporter
{
    public static MainForm Owner;

    public DistortionExporter()
    {
    }

    public static void WriteLegend(DxfDocument document)
    {
        ModelExporter.WriteTitle(document, Owner, ToolKind.Distortion);
    }

    public static void WriteGeometry(DxfDocument document, Catalog series)
    {
        foreach (Element element in Owner.ModelData.Nodes.Where(e => e.IsPlaced))
        {
            PointF[] corners = element.GetNodes().Take(4).Select(n => new PointF(n.X, n.Y)).ToArray();
            if (CornerAngles(corners).Any(a => a < Paths.Value1 || a > Paths.Value2))
            {
                ModelExporter.AddOutline(document, ModelExporter.LayerOf(ToolKind.Distortion), new AciColor(series.Style.ColorStart), corners, true);
            }
        }
    }

    /// <summary>
    /// Interior angles in degrees; a corner turning against the outline's direction is reflex
    /// (over 180).
    /// </summary>
    private static double[] CornerAngles(PointF[] p)
    {
        double area = 0;
        for (int i = 0; i < p.Length; i++)
        {
            area += p[i].X * p[(i + 1) % p.Length].Y - p[(i + 1) % p.Length].X * p[i].Y;
        }
        double[] angles = new double[p.Length];
        for (int i = 0; i < p.Length; i++)
        {
            PointF prev = p[(i + p.Length - 1) % p.Length], next = p[(i + 1) % p.Length];
            double ux = prev.X - p[i].X, uy = prev.Y - p[i].Y, vx = next.X - p[i].X, vy = next.Y - p[i].Y;
            double angle = Math.Atan2(Math.Abs(ux * vy - uy * vx), ux * vx + uy * vy) * 180.0 / Math.PI;
            angles[i] = (vx * uy - vy * ux) * area < 0 ? 360.0 - angle : angle;
        }
        return angles;
    }
}
