/*
 * Draws one mesh element's material value from the stochastic settings stored for its material in
 * the form's ReportItems. In slope mode, the upper limit grows with the element's vertical extent
 * plus a carry left by the previous call, and the mean, deviation and uniform bounds are derived
 * from that limit. The chosen distribution then produces the value. The static carry ties each
 * call to the one before it, so results depend on call order; ResetCarry clears it. Model must be
 * set before any call.
 */
using System;using System.Collections.Generic;
using System.Linq;

public sealed class DistributionSampler
{public static MainForm Model;
    /// <summary>
    /// This is the rise of the upper limit kept from the last slope-mode call for use in the next.
    /// </summary>
    private static float carry;

    public DistributionSampler()
    {
    }

    public static void ResetCarry()
    {
        DistributionSampler.carry = 0f;
    }

    public static float SampleValue(Random random, Element element)
    {
        StochasticVariable variable = DistributionSampler.Model.ReportItems[element.MaterialIndex];
        bool isRandom = variable.Parameter2.Visible;
        bool useSlope = variable.Parameter2.IsAutoScale;
        // Several locals start from the same Parameter2 field: Scale seeds both minimum and
        // lowerBound, and Maximum seeds both maximum and upperBound.
        float mean = variable.Parameter2.Minimum;
        float maximum = variable.Parameter2.Maximum;
        float minimum = variable.Parameter2.Scale;
        float deviation = variable.Parameter2.Offset;
        float rate = variable.Parameter2.LowerBound;
        float reference = variable.Parameter2.UpperBound;
        bool fixedDeviation = variable.Parameter2.IsLocked;
        float lowerBound = variable.Parameter2.Scale;
        float upperBound = variable.Parameter2.Maximum;
        // This value is returned when sampling is off or the distribution is None.
        float result = variable.Minimum();
        if (useSlope)
        {
            List<float> list = new List<float>();
            list.Add(element.GetNodes()[0].Y);
            list.Add(element.GetNodes()[1].Y);
            list.Add(element.GetNodes()[2].Y);
            list.Add(element.GetNodes()[3].Y);
            // The span is the vertical extent of the element's four nodes: Ys 1, 4, 2 and 3 give
            // 3.
            float span = Convert.ToSingle(list.Max<float>() - list.Min<float>());
            // With minimum 10, rate 2, span 3, reference 6 and carry 0, maximum is 11, mean 10.5,
            // and a free deviation is 1/8 of the range, 0.125.
            maximum = minimum + rate * span / reference + DistributionSampler.carry;
            mean = ((minimum + maximum) / 2f);
            if (!fixedDeviation)
            {
                deviation = ((maximum - minimum) / 8f);
            }
            if (!fixedDeviation)
            {
                lowerBound = minimum;
                upperBound = maximum;
            }
            else if (fixedDeviation)
            {
                // A fixed deviation sets the bounds at 4 deviations around the centre: centre 10.5
                // with deviation 0.2 gives 9.7 to 11.3.
                float center = (maximum + minimum) / 2f;
                lowerBound = center - 4f * deviation;
                upperBound = center + 4f * deviation;
            }
        }
        if (isRandom)
        {
            switch (variable.Distribution)
            {
                case StochasticVariable.dstType.None:
                    break;
                case StochasticVariable.dstType.Linear:
                    if (!useSlope)
                    {
                        // Linear returns the maximum: the derived limit in slope mode, otherwise
                        // variable.Minimum() again.
                        maximum = variable.Minimum();
                    }
                    result = maximum;
                    break;
                case StochasticVariable.dstType.LogNormal:
                    result = Convert.ToSingle(RandomExtensions.NextLogNormal(random, (double)mean, (double)deviation));
                    break;
                case StochasticVariable.dstType.Normal:
                    result = Convert.ToSingle(RandomExtensions.NextTruncatedNormal(random, (double)mean, (double)deviation));
                    break;
                case StochasticVariable.dstType.Uniform:
                    result = Convert.ToSingle(RandomExtensions.NextUniform(random, (double)lowerBound, (double)upperBound));
                    break;
            }
        }
        if (useSlope)
        {
            // The carry is the whole rise including the carry already applied, so it accumulates.
            // With the inputs above, the next element's maximum becomes 12.
            DistributionSampler.carry = maximum - minimum;
            // The carry is dropped when the element just before this one, at Role - 1 in the same
            // NodesByLayer row, has a different material. Role 0 has no such element and keeps the
            // carry.
            if (element.Role - 1 >= 0 && element.MaterialIndex != DistributionSampler.Model.ModelData.NodesByLayer[element.Kind][element.Role - 1].MaterialIndex)
            {
                DistributionSampler.carry = 0f;
            }
        }
        return result;
    }
}
