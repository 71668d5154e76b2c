/*
 * Integrates sampled load profiles along a member with the trapezoid rule. ComputeMoments
 * integrates the loads once into per-segment forces, then integrates those into running moments,
 * and scales both outputs by 9.80665. ComputeDeflection scales the loads by 9.806 and, over two
 * passes, builds a deflection table from the area the forces enclose above a threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class BendingCalculator
{

    public BendingCalculator()
    {
    }

    /// <summary>
    /// Both outputs have one entry fewer than the loads, and with zero or one load they stay empty.
    /// With loads 2, 4, 6 and step 1 the segment forces are 3 and 5 and the running sums are 1.5
    /// and 5.5, each then multiplied by 9.80665. Any exception is swallowed, and the entries added
    /// before it remain.
    /// </summary>
    public static void ComputeMoments(List<float> loads, float step, out List<float> forces, out List<float> moments)
    {
        forces = new List<float>();
        moments = new List<float>();
        try
        {
            int j;
            int i;
            float halfStep;
            float[] segmentForces;
            float[] cumulative;
            float previousForce = 0f;
            halfStep = step / 2f;
            segmentForces = new float[Enumerable.Count<float>(loads)];
            float runningTotal;
            for (i = 1; i < Enumerable.Count<float>(loads); i++)
            {
                float previousLoad = loads[i - 1];
                float currentLoad = loads[i];
                segmentForces[i] = halfStep * previousLoad + halfStep * currentLoad;
                forces.Add(segmentForces[i] * 9.80665f);
            }
            runningTotal = 0f;
            cumulative = new float[Enumerable.Count<float>(loads)];
            for (j = 1; j < Enumerable.Count<float>(loads); j++)
            {
                // segmentForces[0] is never set and stays 0, so the first running sum takes only
                // half of segment 1.
                previousForce = segmentForces[j - 1];
                float currentForce = segmentForces[j];
                cumulative[j] = runningTotal + halfStep * previousForce + halfStep * currentForce;
                runningTotal = cumulative[j];
                moments.Add(cumulative[j] * 9.80665f);
            }
        }
        catch (Exception)
        {
        }
    }

    public static void ComputeDeflection(List<float> loads, float step, float threshold)
    {
        int i;
        float[] forces = new float[loads.Count];
        int pass;
        float[,] deflection = new float[2, loads.Count];
        for (int k = 0; k < forces.Length; k++)
        {
            forces[k] = loads[k] * 9.806f;
        }
        for (pass = 0; pass < 2; pass++)
        {
            float offset;
            bool isActive = false;
            float currentArea = 0f;
            float previousArea = 0f;
            float position = 0f;
            float startPosition = 0f;
            offset = 0f;
            float endPosition = 0f;
            for (i = 1; i < forces.Length; i++)
            {
                // Entries from index 1 on are negated in place on every pass, so the second pass
                // sees them at their starting sign again; entry 0 keeps its sign in both passes.
                forces[i] = -forces[i];
                position = position + step;
                float increment = step / 2f * (forces[i] + forces[i - 1]) - threshold * step;
                if (!isActive)
                {
                    if (forces[i] <= threshold)
                    {
                        deflection[pass, i] = deflection[pass, i - 1];
                    }
                    else
                    {
                        // Linear interpolation of where the force crosses the threshold. Forces 2
                        // then 6, threshold 4, step 1 and position 3 give a start of 2.5 and an
                        // area of 0.5.
                        startPosition = position - step + ((threshold - forces[i - 1]) / (forces[i] - forces[i - 1])) * step;
                        currentArea = 0.5f * (forces[i] - threshold) * (position - startPosition);
                        deflection[pass, i] = (0.5f * currentArea * (position - startPosition)) + deflection[pass, i - 1];
                        isActive = true;
                    }
                }
                else if (increment + previousArea < 0f)
                {
                    // The region closes once the area would turn negative. Equal forces on both
                    // sides take the linear solve, because the other formula divides by their
                    // difference.
                    if (forces[i - 1] == forces[i])
                    {
                        offset = previousArea / (threshold - forces[i]);
                        endPosition = position - step + offset;
                    }
                    else
                    {
                        offset = Convert.ToSingle(forces[i - 1] - threshold + Math.Sqrt(Math.Pow(forces[i - 1] - threshold, 2f - ((2f * previousArea) * (forces[i] - forces[i - 1])) / step))) / (forces[i - 1] - forces[i]) * step;
                        endPosition = position - step + offset;
                    }
                    isActive = false;
                    currentArea = 0f;
                    deflection[pass, i] = (0.5f * previousArea * (endPosition - (position - step))) + deflection[pass, i - 1];
                }
                else
                {
                    currentArea = previousArea + increment;
                    deflection[pass, i] = (0.5f * (previousArea + currentArea) * step) + deflection[pass, i - 1];
                }
                previousArea = currentArea;
            }
        }
    }
}
