/*
 * Draws one value for an element from the distribution settings of its material's report item. In
 * deviation mode the upper bound grows with the element's node height range. Static carry passes
 * the previous call's span into the next call, so calls depend on their order. Model must be set,
 * and ResetCarry starts a fresh chain.
 */
using System;
using System.Linq;

public class ValueSampler2
{
    public static MainForm Model;
    private static float carry;

    public static void ResetCarry()
    {
        carry = 0;
    }

    public static float SampleValue(Random random, Element element)
    {
        StochasticVariable variable = Model.ReportItems[element.MaterialIndex];
        bool isPoint = variable.Parameter5.Visible;
        bool isDeviation = variable.Parameter5.IsAutoScale;
        float mean = variable.Parameter5.Minimum;
        float high = variable.Parameter5.Maximum;
        float low = variable.Parameter5.Scale;
        float spread = variable.Parameter5.Offset;
        float factor = variable.Parameter5.LowerBound;
        float divisor = variable.Parameter5.UpperBound;
        bool useSpread = variable.Parameter5.IsLocked;
        float lowerBound = variable.Parameter5.Scale;
        float upperBound = variable.Parameter5.Maximum;
        float result;

        // This is the fallback when no distribution applies. A zero maximum is replaced by 0.0001.
        result = variable.Maximum();
        if (result == 0f)
        {
            result = 0.0001f;
        }

        if (isDeviation)
        {
            var values = new System.Collections.Generic.List<float>(); //Linq Max and Min require namespace System.Linq
            // The first four nodes' Y values supply the range, so the element needs at least four
            // nodes.
            values.Add(element.GetNodes()[0].Y);
            values.Add(element.GetNodes()[1].Y);
            values.Add(element.GetNodes()[2].Y);
            values.Add(element.GetNodes()[3].Y);
            float range = System.Convert.ToSingle(values.Max() - values.Min());
            // Example: low 1, factor 2, range 3, divisor 4 and carry 0.5 give high 3 and mean 2.
            // Without the spread flag, spread becomes 0.25 and the bounds are 1 to 3.
            high = low + factor * range / divisor + carry;
            mean = (low + high) / 2f;
            //Normal Prob and Log Normal Prob
            if (!useSpread)
            {
                // An eighth of the width means plus or minus four spreads spans exactly low to
                // high.
                spread = (high - low) / 8f;
            }
            if (!useSpread)
            {
                lowerBound = low;
                upperBound = high;
            }
            else if (useSpread)
            {
                // With a locked spread of 0.5 and the example above, the center is 2 and the
                // bounds become 0 to 4.
                float center = (high + low) / 2f;
                lowerBound = center - spread * 4f;
                upperBound = center + spread * 4f;
            }
        }

        // When the point flag is off, the fallback from above is returned unchanged.
        if (isPoint)
        {
            switch (variable.Distribution)
            {
                case StochasticVariable.dstType.None:
                    break;
                case StochasticVariable.dstType.Linear:
                    if (!isDeviation)
                    {
                        // Outside deviation mode, Linear returns Maximum() as is, so this can be
                        // 0.
                        high = variable.Maximum();
                    }
                    result = high;
                    break;
                case StochasticVariable.dstType.LogNormal:
                    result = System.Convert.ToSingle(RandomExtensions.NextLogNormal(random, mean, spread));
                    break;
                case StochasticVariable.dstType.Normal:
                    result = System.Convert.ToSingle(RandomExtensions.NextTruncatedNormal(random, mean, spread));
                    break;
                case StochasticVariable.dstType.Uniform:
                    result = System.Convert.ToSingle(RandomExtensions.NextUniform(random, lowerBound, upperBound));
                    break;
                default:
                    break;
            }
        }

        if (isDeviation)
        {
            // This call already used the previous carry. The new one adds this element's span to
            // the next call.
            carry = high - low;
            // Role 0 has no predecessor to compare. Otherwise the chain breaks when the element at
            // Role - 1 in the same NodesByLayer list has a different material.
            if (element.Role - 1 >= 0 && element.MaterialIndex != Model.ModelData.NodesByLayer[element.Kind][element.Role - 1].MaterialIndex)
            {
                carry = 0f;
            }
        }

        return result;
    }
}
