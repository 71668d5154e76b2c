/*
 * Reads the first curve on a ZedGraph pane and adds a dashed blue overlay curve to the pane, built
 * from a horizontal level. ClipCurveToLevel takes the source points in pairs and keeps, for each
 * pair, the points beyond the level, the point where the pair crosses it, or the level itself. It
 * returns each kept point's distance from the level. IntegrateCurve builds running trapezoid sums
 * from the same curve: a load scaled by 9.81, the integral of that load, a capped load, and the
 * integral of what lies above the cap. Both methods read CurveList[0], so the pane must hold at
 * least one curve before either is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

internal sealed partial class CurveProcessor
{
    [Serializable]
    private sealed partial class CurveHandlers
    {
        /// <summary>
        /// Shared instance whose SelectValue backs the cached DescendingKey delegate.
        /// </summary>
        public static readonly CurveProcessor.CurveHandlers Default = new CurveProcessor.CurveHandlers();
        /// <summary>
        /// Null until ClipCurveToLevel first runs, which creates it from Default.SelectValue; every
        /// later call reuses that delegate.
        /// </summary>
        public static Func<double, double> DescendingKey;
        public CurveHandlers()
        {
        }
        /// <summary>
        /// Values are sorted by themselves.
        /// </summary>
        public double SelectValue(double value)
        {
            return value;
        }
    }
    public CurveProcessor()
    {
    }
    /// <summary>
    /// The returned offsets line up one to one with the points of the added overlay curve.
    /// </summary>
    public static List<float> ClipCurveToLevel(ZedGraphControl zedGraphControl, float level)
    {
        float threshold = level;
        List<PointF> clipped = new List<PointF>();
        List<float> offsets = new List<float>();
        PointF lineStart = default(PointF);
        PointF lineEnd = default(PointF);
        List<double> values = new List<double>();
        // Every Y of the first curve is gathered, but only to decide which side of zero the level
        // belongs on.
        for (int i = 0; i < zedGraphControl.GraphPane.CurveList[0].NPts; i++)
        {
            values.Add(zedGraphControl.GraphPane.CurveList[0][i].Y);
        }
        // An identity key in descending order puts the largest Y first. If even that is negative,
        // the whole curve lies below zero and the level is mirrored: with Ys -3 and -1 and level
        // 2, the maximum is -1, so the threshold becomes -2. An empty curve gives FirstOrDefault
        // 0.0, which is not below zero, so the level stays as given.
        if (values.OrderByDescending(CurveProcessor.CurveHandlers.DescendingKey ?? (CurveProcessor.CurveHandlers.DescendingKey = new Func<double, double>(CurveProcessor.CurveHandlers.Default.SelectValue))).FirstOrDefault<double>() < 0.0)
        {
            threshold = -threshold;
        }
        // These two points span x from -1 to 10000 at the threshold height and act as the level
        // line for every Geometry.Intersect call.
        lineStart = new PointF(-1f, threshold);
        lineEnd = new PointF(10000f, threshold);
        // The step of 2 takes disjoint pairs (0,1), (2,3) and so on, so the span between points 1
        // and 2 is never examined. With 5 points, j runs 0 and 2, and point 4 is not used.
        for (int j = 0; j < zedGraphControl.GraphPane.CurveList[0].NPts - 1; j += 2)
        {
            PointF start = zedGraphControl.GraphPane.CurveList[0][j];
            PointF end = zedGraphControl.GraphPane.CurveList[0][j + 1];
            // A positive level keeps what lies above it. A level of zero or below falls to the
            // branches after this one and keeps what lies below it.
            if (threshold > 0f)
            {
                // Both ends strictly above the level: the pair is kept unchanged.
                if (start.Y > threshold && end.Y > threshold)
                {
                    clipped.Add(start);
                    clipped.Add(end);
                }
                else if (start.Y < threshold && end.Y > threshold)
                {
                    // The rising pair has its lower start replaced by the crossing with the level
                    // line.
                    PointF crossing = Geometry.Intersect(lineStart, lineEnd, start, end);
                    clipped.Add(crossing);
                    clipped.Add(end);
                }
                else if (start.Y > threshold && end.Y < threshold)
                {
                    // The falling pair keeps its start and ends at the crossing.
                    PointF crossing2 = Geometry.Intersect(lineStart, lineEnd, start, end);
                    clipped.Add(start);
                    clipped.Add(crossing2);
                }
                else
                {
                    // Both ends below, or either end exactly on the level, flattens the pair onto
                    // the level at its own x positions. With level 2 and Ys 1 and 2, neither end
                    // is strictly above, so both become Y 2.
                    clipped.Add(new PointF(start.X, threshold));
                    clipped.Add(new PointF(end.X, threshold));
                }
            }
            else if (start.Y < threshold && end.Y < threshold)
            {
                // This mirrors the positive case: both ends strictly below the negative level are
                // kept.
                clipped.Add(start);
                clipped.Add(end);
            }
            else if (start.Y > threshold && end.Y < threshold)
            {
                // A falling pair into the region below starts at the crossing.
                PointF crossing3 = Geometry.Intersect(lineStart, lineEnd, start, end);
                clipped.Add(crossing3);
                clipped.Add(end);
            }
            else if (start.Y < threshold && end.Y > threshold)
            {
                // A pair rising out of the region below ends at the crossing.
                PointF crossing4 = Geometry.Intersect(lineStart, lineEnd, start, end);
                clipped.Add(start);
                clipped.Add(crossing4);
            }
            else
            {
                // Other pairs, including those touching the level exactly, are flattened onto it.
                clipped.Add(new PointF(start.X, threshold));
                clipped.Add(new PointF(end.X, threshold));
            }
        }
        LineItem lineItem = new LineItem("Recirculation Zone");
        lineItem.Clear();
        lineItem.Label.Text = ResultKind.Input.ToString();
        lineItem.Tag = "Rrecirculation_Zone";
        lineItem.Symbol.Type = SymbolType.None;
        lineItem.Line.Color = Color.Blue;
        lineItem.Line.Width = 1f;
        lineItem.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
        foreach (PointF current in clipped)
        {
            lineItem.AddPoint((double)current.X, (double)current.Y);
            // An offset is the kept Y minus the threshold. With level 2, a kept Y of 5 gives 3 and
            // a flattened point gives 0. With a negative level, the kept points give offsets of 0
            // or less.
            offsets.Add(current.Y - threshold);
        }
        zedGraphControl.GraphPane.CurveList.Add(lineItem);
        return offsets;
    }
    public static List<float> IntegrateCurve(ZedGraphControl zedGraphControl, float level)
    {
        List<double> belowLevel = new List<double>();
        List<double> capped = new List<double>();
        List<double> depthBelow = new List<double>();
        List<double> residual = new List<double>();
        List<double> residualIntegral = new List<double>();
        List<float> result = new List<float>();
        // The spacing comes from the first two points and is used for every trapezoid, so the
        // curve needs at least two points.
        double step = zedGraphControl.GraphPane.CurveList[0][1].X - zedGraphControl.GraphPane.CurveList[0][0].X;
        List<double> heights = new List<double>();
        List<double> cumulativeLoad = new List<double>();
        List<double> cumulativeMoment = new List<double>();
        // Index 0 of the heights is 0 rather than the first point's Y, so every running list
        // starts from zero.
        heights.Add(0.0);
        cumulativeLoad.Add(0.0);
        cumulativeMoment.Add(0.0);
        for (int i = 1; i < zedGraphControl.GraphPane.CurveList[0].NPts; i++)
        {
            heights.Add(zedGraphControl.GraphPane.CurveList[0][i].Y);
            // This is a trapezoid step of height times 9.81. Heights 0 and 2 with a step of 0.5
            // add (0+2)/2·0.5·9.81 = 4.905.
            cumulativeLoad.Add(cumulativeLoad[i - 1] + (heights[i - 1] + heights[i]) / 2.0 * step * 9.81);
            // This is a second trapezoid sum, taken over the running load.
            cumulativeMoment.Add(cumulativeMoment[i - 1] + (cumulativeLoad[i - 1] + cumulativeLoad[i]) / 2.0 * step);
        }
        for (int j = 0; j < heights.Count; j++)
        {
            // belowLevel holds min(height, level), and depthBelow holds the excess above the
            // level: height 3 with level 2 gives 2 and 1.
            if (heights[j] <= level)
            {
                belowLevel.Add(heights[j]);
            }
            else
            {
                belowLevel.Add(level);
            }
            depthBelow.Add(heights[j] - belowLevel[j]);
            if (j > 0)
            {
                // The capped load grows by level·step·9.81 per step but never passes the running
                // load. Level 1 with step 0.5 allows at most 4.905 more per step.
                capped.Add(Math.Min(capped[j - 1] + level * step * 9.81, cumulativeLoad[j]));
            }
            else
            {
                capped.Add(0.0);
            }
            // The residual is the part of the running load above the cap, so it is 0 or more.
            residual.Add(cumulativeLoad[j] - capped[j]);
        }
        for (int k = 0; k < heights.Count; k++)
        {
            if (k > 0)
            {
                // The residual is integrated with the same trapezoid rule and the same spacing.
                residualIntegral.Add(residualIntegral[k - 1] + (residual[k - 1] + residual[k]) / 2.0 * step);
            }
            else
            {
                residualIntegral.Add(0.0);
            }
        }
        LineItem lineItem = new LineItem("Recirculation Zone");
        lineItem.Clear();
        lineItem.Label.Text = ResultKind.Input.ToString();
        lineItem.Tag = "Rrecirculation_Zone";
        lineItem.Symbol.Type = SymbolType.None;
        lineItem.Line.Color = Color.Blue;
        lineItem.Line.Width = 1f;
        lineItem.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
        zedGraphControl.GraphPane.CurveList.Add(lineItem);
        return result;
    }
}
