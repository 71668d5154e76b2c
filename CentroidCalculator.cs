/*
 * Computes a center point for four-node elements and stores it on them. UpdateCentroids walks
 * every layer of WorkspaceRef.ModelData.NodesByLayer and writes ComputeCentroid's result to each
 * element's Center. ComputeCentroid and ComputeCentroidFromCoords both copy four corners into a
 * list in a fixed order and return Geometry.GetCentroid of that list. WorkspaceRef must be
 * assigned before UpdateCentroids runs, since every access goes through it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal sealed class CentroidCalculator {
    /// <summary>
    /// Static and shared by every call; UpdateCentroids reads it without a null check.
    /// </summary>
    public static MainForm WorkspaceRef;

    public CentroidCalculator() {
    }

    /// <summary>
    /// Recomputes Center for every element in NodesByLayer, including unplaced ones.
    /// </summary>
    public static void UpdateCentroids() {
        // Layers run from 0 to ModelData.Width-1, so NodesByLayer must hold at least Width lists
        // or the indexer fails.
        for (int i = 0; i < WorkspaceRef.ModelData.Width; i++) {
            for (int j = 0; j < System.Linq.Enumerable.Count<Element>(WorkspaceRef.ModelData.NodesByLayer[i]); j++) {
                // Center is overwritten on each call, so running this again after nodes move
                // brings every center up to date.
                WorkspaceRef.ModelData.NodesByLayer[i][j].Center = CentroidCalculator.ComputeCentroid(WorkspaceRef.ModelData.NodesByLayer[i][j]);
            }
        }
    }

    /// <summary>
    /// Only nodes 0..3 of GetNodes are read: an element with fewer than four nodes makes this
    /// throw, and any extra nodes have no effect on the result.
    /// </summary>
    public static System.Drawing.PointF ComputeCentroid(Element element) {
        System.Drawing.PointF result = default(System.Drawing.PointF);
        List<System.Drawing.PointF> list = new List<System.Drawing.PointF>();
        // This corner average is stored in result but not returned. The value returned comes from
        // Geometry.GetCentroid over the four corners in node order.
        float num = (element.GetNodes()[0].X + element.GetNodes()[1].X + element.GetNodes()[2].X + element.GetNodes()[3].X) / 4f;
        result.X = num;
        float num2 = (element.GetNodes()[0].Y + element.GetNodes()[1].Y + element.GetNodes()[2].Y + element.GetNodes()[3].Y) / 4f;
        result.Y = num2;
        System.Drawing.PointF item = new System.Drawing.PointF(element.GetNodes()[0].X, element.GetNodes()[0].Y);
        list.Add(item);
        PointF pointF = new PointF(element.GetNodes()[1].X, element.GetNodes()[1].Y);
        list.Add(pointF);
        PointF pointF2 = new PointF(element.GetNodes()[2].X, element.GetNodes()[2].Y);
        list.Add(pointF2);
        PointF pointF3 = new PointF(element.GetNodes()[3].X, element.GetNodes()[3].Y);
        list.Add(pointF3);
        return Geometry.GetCentroid(list);
    }

    /// <summary>
    /// Same as ComputeCentroid for raw coordinates. Points are passed to GetCentroid in the order 1..4.
    /// </summary>
    public static System.Drawing.PointF ComputeCentroidFromCoords(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4) {
        PointF result = default(PointF);
        List<PointF> list = new List<PointF>();
        // As in ComputeCentroid, this plain average is only kept in result; the value returned is
        // computed by GetCentroid from the list built below.
        float num = (x1 + x2 + x3 + x4) / 4f;
        result.X = num;
        float num2 = (y1 + y2 + y3 + y4) / 4f;
        result.Y = num2;
        System.Drawing.PointF item = new System.Drawing.PointF(x1, y1);
        list.Add(item);
        PointF pointF = new PointF(x2, y2);
        list.Add(pointF);
        PointF pointF2 = new PointF(x3, y3);
        list.Add(pointF2);
        PointF pointF3 = new PointF(x4, y4);
        list.Add(pointF3);
        return Geometry.GetCentroid(list);
    }
}
