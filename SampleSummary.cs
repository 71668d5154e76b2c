/*
 * Collects one float per selected edge cell for a chosen ToolKind, together with the smallest and
 * largest of them, and wraps them in a SampleSummary. ComputeRange reads each cell's current
 * value, while ComputeAverageRange reads the average of the cell's per-step list at the given
 * step. Both walk the cells through the static Host, which must be set before either is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class SampleSummary {
    public static MainForm Host;

    public SampleSummary() {
    }

    public SampleSummary(List<float> values, float minimum, float maximum) {
        Values = values;
        Minimum = minimum;
        Maximum = maximum;
    }

    /// <summary>
    /// The branches are independent ifs writing one variable declared outside the loop, so a kind
    /// that none of them matches adds the previous selected cell's value, or 0 for the first. With
    /// no selected cell the list is empty, Minimum stays float.MaxValue and Maximum stays
    /// float.MinValue.
    /// </summary>
    public static SampleSummary ComputeRange(ToolKind kind) {
        float value;
        float minimum;
        float maximum;
        var values = new List<float>();
        value = 0f;
        // Starting at the opposite extremes lets the first selected value replace both bounds.
        minimum = float.MaxValue;
        maximum = float.MinValue;
        foreach (var cell in Host.ModelData.Edges) {
            if (cell.IsSelected) {
                if (kind == ToolKind.PeakXAcc) {
                    value = cell.PeakXAcc;
                }

                if (kind == ToolKind.PeakXAccTime) {
                    value = cell.PeakXAccTime;
                }

                if (kind == ToolKind.PeakYAcc) {
                    value = cell.PeakYAcc;
                }

                if (kind == ToolKind.PeakYAccTime) {
                    value = cell.PeakYAccTime;
                }

                if (kind == ToolKind.ResXDisp) {
                    value = cell.ResXDisp;
                }

                if (kind == ToolKind.ResYDisp) {
                    value = cell.ResYDisp;
                }

                if (kind == ToolKind.ResXVel) {
                    value = cell.ResXVel;
                }

                if (kind == ToolKind.ResYVel) {
                    value = cell.ResYVel;
                }

                if (kind == ToolKind.ResXAcc) {
                    value = cell.ResXAcc;
                }

                if (kind == ToolKind.ResYAcc) {
                    value = cell.ResYAcc;
                }

                if (kind == ToolKind.AFx) {
                    value = cell.AFx;
                }

                if (kind == ToolKind.AFy) {
                    value = cell.AFy;
                }

                if (kind == ToolKind.VectorDis) {
                    // Vector kinds give the magnitude of the X and Y components; for example,
                    // components 3 and 4 give 5.
                    value = (float)Math.Sqrt(cell.ResXDisp * cell.ResXDisp + cell.ResYDisp * cell.ResYDisp);
                }

                if (kind == ToolKind.VectorVel) {
                    value = (float)Math.Sqrt(cell.ResXVel * cell.ResXVel + cell.ResYVel * cell.ResYVel);
                }

                if (kind == ToolKind.VectorAcc) {
                    value = (float)Math.Sqrt(cell.ResXAcc * cell.ResXAcc + cell.ResYAcc * cell.ResYAcc);
                }

                values.Add(value);
                if (value < minimum) {
                    minimum = value;
                }

                if (value > maximum) {
                    maximum = value;
                }
            }
        }

        return new SampleSummary(values, minimum, maximum);
    }

    /// <summary>
    /// step must be a valid index into the chosen per-step list of every selected cell. That list
    /// must also be non-empty, because Average throws InvalidOperationException on an empty
    /// sequence.
    /// </summary>
    public static SampleSummary ComputeAverageRange(ToolKind kind, int step) {
        var value = 0f;
        var values = new List<float>();
        var minimum = float.MaxValue;
        var maximum = float.MinValue;
        foreach (var cell in Host.ModelData.Edges) {
            if (cell.IsSelected) {
                if (kind == ToolKind.PeakXAcc) {
                    value = cell.PeakXAccSteps[step].Average();
                }

                if (kind == ToolKind.PeakXAccTime) {
                    value = cell.PeakXAccTimeSteps[step].Average();
                }

                if (kind == ToolKind.PeakYAcc) {
                    value = cell.PeakYAccSteps[step].Average();
                }

                if (kind == ToolKind.PeakYAccTime) {
                    value = cell.PeakYAccTimeSteps[step].Average();
                }

                if (kind == ToolKind.ResXDisp) {
                    value = cell.ResXDispSteps[step].Average();
                }

                if (kind == ToolKind.ResYDisp) {
                    value = cell.ResYDispSteps[step].Average();
                }

                if (kind == ToolKind.ResXVel) {
                    value = cell.ResXVelSteps[step].Average();
                }

                if (kind == ToolKind.ResYVel) {
                    value = cell.ResYVelSteps[step].Average();
                }

                if (kind == ToolKind.ResXAcc) {
                    value = cell.ResXAccSteps[step].Average();
                }

                if (kind == ToolKind.ResYAcc) {
                    value = cell.ResYAccSteps[step].Average();
                }

                if (kind == ToolKind.AFx) {
                    value = cell.AFxSteps[step].Average();
                }

                if (kind == ToolKind.AFy) {
                    value = cell.AFySteps[step].Average();
                }

                if (kind == ToolKind.VectorDis) {
                    // The components are averaged first and the magnitude is taken from those
                    // averages, so this is not the mean of per-sample magnitudes: X samples 3 and
                    // -3 average to 0 and add nothing here.
                    value = (float)Math.Sqrt(cell.ResXDispSteps[step].Average() * cell.ResXDispSteps[step].Average() + cell.ResYDispSteps[step].Average() * cell.ResYDispSteps[step].Average());
                }

                if (kind == ToolKind.VectorVel) {
                    value = (float)Math.Sqrt(cell.ResXVelSteps[step].Average() * cell.ResXVelSteps[step].Average() + cell.ResYVelSteps[step].Average() * cell.ResYVelSteps[step].Average());
                }

                if (kind == ToolKind.VectorAcc) {
                    value = (float)Math.Sqrt(cell.ResXAccSteps[step].Average() * cell.ResXAccSteps[step].Average() + cell.ResYAccSteps[step].Average() * cell.ResYAccSteps[step].Average());
                }

                values.Add(value);
                if (value < minimum) {
                    minimum = value;
                }

                if (value > maximum) {
                    maximum = value;
                }
            }
        }

        // Both calls run only when a cell is selected, since they throw InvalidOperationException
        // on an empty list. Their results are discarded.
        if (values.Count > 0) {
            values.Min();
            values.Max();
        }
        return new SampleSummary(values, minimum, maximum);
    }

    /// <summary>
    /// Holds one entry per selected cell, in the order of Host.ModelData.Edges, with unselected
    /// cells skipped.
    /// </summary>
    public List<float> Values;

    /// <summary>
    /// Minimum and Maximum are the extreme entries of Values, or float.MaxValue and float.MinValue
    /// when Values is empty.
    /// </summary>
    public float Minimum;

    public float Maximum;
}
