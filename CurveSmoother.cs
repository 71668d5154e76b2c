using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Implements curve smoothing
/// </summary>
internal sealed class CurveSmoother
{
    /// <summary>
    /// Bezier function
    /// </summary>
    /// <param name="p">Point list</param>
    /// <param name="rate">Bezier parameter (between 0 to 1)</param>
    /// <param name="steps">1以上</param>
    public static List<PointF> SmoothCurve(List<PointF> p, double rate, int steps)
    {
        // Fewer than three points gives null rather than an empty list, so callers must check for
        // null before using the result.
        if (p == null || p.Count < 3) return null;

        // The pass count is clamped to 1..10. Each pass turns n points into 2n points, so ten
        // passes on 3 points already give 3072 points.
        if (steps < 1)
            steps = 1;
        else if (steps > 10)
            steps = 10;

        if (rate < 0)
            rate = 0;
        else if (rate > 1.0)
            rate = 1;

        // Maps rate 0..1 onto a control-point weight of 0.05..0.45. For example, rate 0.5 gives u
        // = 0.25. Keeping u below 0.5 keeps p1 nearer point[i] than p2 is.
        double u = 0.05 + rate * 0.4;

        var points = new List<PointF>();

        // Works on a copy, so the caller's list is never modified.
        for (int i = 0; i <=  p.Count - 1; i++)
            points.Add(p[i]);


        for (int i = 1; i <= steps; i++)
            points = SmoothCurve(points, u);

        return points;
    }

    /// <summary>
    /// Bezier function
    /// </summary>
    /// <param name="p">Point list</param>
    /// <param name="u">Bezier function parameter (0.05 to 0.45)</param>
    private static List<PointF> SmoothCurve(List<PointF> p, double u)
    {
        List<PointF> bezierPoint = new List<PointF>();

        List<Vector2D> point = new List<Vector2D>();

        //read to point
        foreach (var item in p)
            point.Add(new Vector2D(item.X, item.Y));

        // The first and last input points are kept exactly, so smoothing never moves the curve's
        // endpoints.
        bezierPoint.Add(new PointF((float)point[0].X, (float)point[0].Y));

        Vector2D p1 = null;
        Vector2D p2 = null;

        // Each segment adds two points. With n input points the output has 2 + 2(n-1) = 2n points.
        for (int i = 0; i <= point.Count - 2; i++)
        {
            //Calculate control point
            p1 = (1 - u) * point[i] + u * point[i + 1];
            // The two cut points sit at fractions u and 1-u along each segment. For u = 0.25 on a
            // segment from (0,0) to (4,0), they are (1,0) and (3,0).
            p2 = u * point[i] + (1 - u) * point[i + 1];

            //Adding a point for the bezier curve
            bezierPoint.Add(new PointF((float)p1.X, (float)p1.Y));
            bezierPoint.Add(new PointF((float)p2.X, (float)p2.Y));

        }

        //Add Last B to the point coordinates
        bezierPoint.Add(new PointF((float)point[point.Count - 1].X, (float)point[point.Count - 1].Y));

        return bezierPoint;
    }

    /// <summary>
    /// Catmull-Rom spline interpolation
    /// </summary>
    /// <param name="list">Dot coordinates of the original curve</param>
    /// <param name="steps">Sampling points</param>
    /// <returns>Points returned as spline coordinates</returns>
    public static List<PointF> InterpolateSpline(List<PointF> list, int steps)
    {
        // Any failure, including a null list or too few points, is swallowed and reported as a
        // null return.
        try
        {

            if (list.Count < 3)
                throw new Exception("The number of coordinates is less than three.");

            // A steps value of 1 samples only each segment start, t = 0, which gives back the
            // original points.
            if (steps < 1)
                steps = 1;

            //Convert the point coordinates to a double type coordinates and add
            var listAG = new List<Vector2D>();
            foreach (var item in list)
            {
                listAG.Add(new Vector2D(System.Convert.ToDouble(item.X), System.Convert.ToDouble(item.Y)));
            }

            //Add the first dot
            //(previous previous)
            //   |<------->| add diff
            //   @----@  ...  @ --->  (presently)
            //(previous)    
            var diffX = System.Convert.ToDouble(listAG[1].X - listAG[0].X);
            var diffY = System.Convert.ToDouble(listAG[1].Y - listAG[0].Y);
            // Catmull-Rom needs a neighbour before the first point and after the last. A phantom
            // point is mirrored by the first segment's offset. With points (0,0) and (1,2), the
            // phantom is (-1,-2).
            listAG.Insert(0, new Vector2D(System.Convert.ToDouble(listAG[0].X - diffX),
                                          System.Convert.ToDouble(listAG[0].Y - diffY)));

            //Add the last dot
            //     (presently)
            //    ...  @----@ (prevoius)
            //   |<->| add X diff and add Y diff    @ (add)
            diffX = System.Convert.ToDouble(listAG[listAG.Count - 1].X - listAG[listAG.Count - 2].X);
            diffY = System.Convert.ToDouble(listAG[listAG.Count - 1].Y - listAG[listAG.Count - 2].Y);
            // This runs after the front insert, so Count-1 and Count-2 are still the last two real
            // points.
            listAG.Insert(listAG.Count, new Vector2D(System.Convert.ToDouble(listAG[listAG.Count - 1].X + diffX),
                                                     System.Convert.ToDouble(listAG[listAG.Count - 1].Y + diffY)));


            double t = 0;
            Vector2D sample = null;

            var asp = new List<PointF>();

            // Segment k runs from listAG[k+1] to listAG[k+2], with k and k+3 as tangent
            // neighbours. The loop covers every original segment exactly once.
            for (int k = 0; k <= listAG.Count - 4; k++)
            {
                sample = new Vector2D();

                for (int i = 0; i <= steps - 1; i++)
                {
                    // t takes the values 0, 1/steps, ..., (steps-1)/steps. t = 1 is left out so
                    // that a segment end is not duplicated as the next segment's start.
                    t = 1.0 / steps * i;
                    //Catmull-Rom spline point saved to sample
                    sample = 0.5 * (2 * listAG[k + 1] + (-1 * listAG[k] + listAG[k + 2]) * t + (2 * listAG[k] - 5 * listAG[k + 1] + 4 * listAG[k + 2] - listAG[k + 3]) * Math.Pow(t, 2.0) + (-1 * listAG[k] + 3 * listAG[k + 1] - 3 * listAG[k + 2] + listAG[k + 3]) * Math.Pow(t, 3.0));

                    asp.Add(new PointF((float)sample.X, (float)sample.Y));
                }
            }

            //Add the last sample
            asp.Add(new PointF((float)listAG[listAG.Count - 2].X, (float)listAG[listAG.Count - 2].Y));

            return asp;

        }
        catch (Exception)
        {
            return null;
        }

    }
}
