/*
 * Rebuilds series by straight-line interpolation between neighbouring points. ResampleSeries reads
 * the x list, two value lists, a threshold and a count from the layer in Model. It walks x forward
 * in steps, copying exact hits and interpolating between source points, then writes the new lists,
 * matching counts and step back to that layer. SampleOnUniformGrid replaces three caller lists
 * with values on an evenly spaced grid whose size and limits come from Paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// 系列データを線形補間して再サンプリングします。
/// </summary>
internal sealed class CurveInterpolator
{
    /// <summary>
    /// Must be assigned before ResampleSeries runs.
    /// </summary>
    public static MainForm Model;

    /// <summary>
    /// 指定したレイヤーの系列を指定した間隔で再サンプリングします。
    /// </summary>
    /// <param name="layerIndex">レイヤーの番号</param>
    /// <param name="step">サンプリング間隔</param>
    public static void ResampleSeries(int layerIndex, float step)
    {
        List<float> sourceXs = Model.Layers[layerIndex].GetBuffer1();
        List<float> sourceYs = Model.Layers[layerIndex].GetBuffer4();
        List<float> sourceZs = Model.Layers[layerIndex].GetBuffer13();
        // The current threshold is taken as the source spacing; together with step it limits how
        // many points one pass may insert.
        float interval = Model.Layers[layerIndex].GetThreshold();
        int sourceCount = Model.Layers[layerIndex].GetRightCount();

        // position is the next x to emit and starts on the first source x, so the source lists
        // must not be empty.
        float position = sourceXs[0];
        List<float> resultXs = new List<float>();
        List<float> resultYs = new List<float>();
        List<float> resultZs = new List<float>();

        for (int index = 0; index < sourceCount; index++)
        {
            // An exact hit copies the source values; when position has already passed
            // sourceXs[index], neither branch runs and that source point is skipped.
            if (position == sourceXs[index])
            {
                resultXs.Add(position);
                resultYs.Add(sourceYs[index]);
                resultZs.Add(sourceZs[index]);
                position += step;
            }
            else if (position < sourceXs[index])
            {
                PointF startY = new PointF(sourceXs[index - 1], sourceYs[index - 1]);
                PointF endY = new PointF(sourceXs[index], sourceYs[index]);
                PointF startZ = new PointF(sourceXs[index - 1], sourceZs[index - 1]);
                PointF endZ = new PointF(sourceXs[index], sourceZs[index]);

                // For example, interval 1 and step 0.25 give 4, so one pass emits up to 3 points;
                // Max(divisions, 2) keeps at least one point per pass even when step exceeds
                // interval.
                int divisions = Convert.ToInt32(interval / step);
                for (int division = 1; division < Math.Max(divisions, 2) && position < sourceXs[index]; division++)
                {
                    resultYs.Add(Interpolate(position, startY, endY));
                    resultZs.Add(Interpolate(position, startZ, endZ));
                    resultXs.Add(position);
                    position += step;
                }
                // Revisits the same source point: on the next pass position either equals it and
                // is copied, or is still short and the segment is interpolated again.
                index--;
            }
        }

        resultYs.Add(sourceYs[sourceYs.Count - 1]);
        resultZs.Add(sourceZs[sourceZs.Count - 1]);
        resultXs.Add(sourceXs[sourceXs.Count - 1]);

        Model.Layers[layerIndex].SetBuffer1(resultXs);
        Model.Layers[layerIndex].SetBuffer4(resultYs);
        Model.Layers[layerIndex].SetBuffer13(resultZs);
        // All three counts take the new length, and the threshold becomes step, so a later call
        // treats step as the source spacing.
        Model.Layers[layerIndex].SetRightCount(resultXs.Count);
        Model.Layers[layerIndex].SetLeftCount(resultXs.Count);
        Model.Layers[layerIndex].SetDepthCount(resultXs.Count);
        Model.Layers[layerIndex].SetThreshold(step);
    }

    /// <summary>
    /// 系列を等間隔の格子上の値に置き換えます。
    /// </summary>
    /// <param name="xs">X値のリスト</param>
    /// <param name="ys">一つ目の系列のリスト</param>
    /// <param name="zs">二つ目の系列のリスト</param>
    public static void SampleOnUniformGrid(ref List<float> xs, ref List<float> ys, ref List<float> zs)
    {
        int pointCount = Paths.Count3;
        float start = Paths.Limit1;
        // The grid includes both limits: Limit1 0, Limit2 10 and 5 points give a spacing of 2.5
        // and x values 0, 2.5, 5, 7.5, 10.
        float spacing = (Paths.Limit2 - start) / (pointCount - 1f);

        float[] gridXs = new float[pointCount];
        float[] gridYs = new float[pointCount];
        float[] gridZs = new float[pointCount];

        for (int gridIndex = 0; gridIndex < pointCount; gridIndex++)
        {
            gridXs[gridIndex] = start + spacing * gridIndex;

            PointF startY = default(PointF);
            PointF endY = default(PointF);
            PointF startZ = default(PointF);
            PointF endZ = default(PointF);

            // Takes the first segment whose right end lies above the grid x; if no source x
            // exceeds it, the points stay at (0,0) and the value comes out as 0.
            for (int index = 1; index < xs.Count; index++)
            {
                if (gridXs[gridIndex] < xs[index])
                {
                    startY = new PointF(xs[index - 1], ys[index - 1]);
                    endY = new PointF(xs[index], ys[index]);
                    startZ = new PointF(xs[index - 1], zs[index - 1]);
                    endZ = new PointF(xs[index], zs[index]);
                    break;
                }
            }

            gridYs[gridIndex] = Interpolate(gridXs[gridIndex], startY, endY);
            gridZs[gridIndex] = Interpolate(gridXs[gridIndex], startZ, endZ);
        }

        // The ref parameters are rebound to new lists, and list objects the caller held before are
        // left as they were.
        xs = gridXs.ToList();
        ys = gridYs.ToList();
        zs = gridZs.ToList();
    }

    /// <summary>
    /// 二点間を線形補間した値を返します。二点のXが等しい場合は平均値を返します。
    /// </summary>
    private static float Interpolate(float x, PointF start, PointF end)
    {
        // Equal x values would divide by zero, so the midpoint of the two values is returned
        // instead; otherwise (1,2) and (3,6) at x=2 give 2 + 1*4/2 = 4.
        if (end.X - start.X == 0f)
        {
            return (start.Y + end.Y) / 2f;
        }
        return start.Y + (x - start.X) * (end.Y - start.Y) / (end.X - start.X);
    }
}
