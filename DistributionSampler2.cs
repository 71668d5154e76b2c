/*
 * Samples a value for one element from the stochastic variable chosen by its MaterialIndex, using
 * the distribution set on that variable. In range mode the bounds come from the vertical spread of
 * the element's four nodes plus a static carry-over, so successive calls stack their ranges. The
 * carry-over and the static Model are shared by every call. Model must therefore be set first, and
 * ResetCarryOver starts a fresh stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public sealed class DistributionSampler2
{
	public static MainForm Model;

	/// <summary>
	/// Holds the width of the last range-mode range and is added to the next upper bound. It drops
	/// back to zero when the element before, in the same Kind row, has another material.
	/// </summary>
	private static float carryOver;

	public DistributionSampler2()
	{
	}

	public static void ResetCarryOver()
	{
		carryOver = 0f;
	}

	public static float SampleValue(Random random, Element element)
	{
		StochasticVariable variable = Model.ReportItems[element.MaterialIndex];
		float mean;
		float upper;
		float lower;
		List<float> list;
		float result;
		float stdDev;
		bool isStochastic = variable.Parameter1.Visible;
		bool useRange = variable.Parameter1.IsAutoScale;
		// These Parameter1 fields are read under other meanings: Minimum as the mean, Scale as the
		// lower bound and Offset as the standard deviation. They act as defaults that range mode
		// may replace.
		mean = variable.Parameter1.Minimum;
		upper = variable.Parameter1.Maximum;
		lower = variable.Parameter1.Scale;
		stdDev = variable.Parameter1.Offset;
		float slope = variable.Parameter1.LowerBound;
		float divisor = variable.Parameter1.UpperBound;
		bool fixedSpread = variable.Parameter1.IsLocked;
		float rangeMin = variable.Parameter1.Scale;
		float rangeMax = variable.Parameter1.Maximum;
		result = variable.Mean();
		if (useRange)
		{
			list = new List<float>();
			list.Add(element.GetNodes()[0].Y);
			list.Add(element.GetNodes()[1].Y);
			list.Add(element.GetNodes()[2].Y);
			list.Add(element.GetNodes()[3].Y);
			// For example, lower=10, slope=2, spread=3, divisor=6 and carryOver=1 give upper=12,
			// mean=11 and, when not locked, stdDev=0.25 with a range of [10, 12].
			float spread = Convert.ToSingle(Enumerable.Max(list) - Enumerable.Min(list));
			upper = lower + slope * spread / divisor + carryOver;
			mean = (lower + upper) / 2f;
			if (!fixedSpread)
			{
				stdDev = (upper - lower) / 8f;
			}
			if (!fixedSpread)
			{
				rangeMin = lower;
				rangeMax = upper;
			}
			else if (fixedSpread)
			{
				// With a locked spread, the uniform range is the midpoint plus or minus four times
				// the stored standard deviation.
				float middle = (upper + lower) / 2f;
				rangeMin = middle - 4f * stdDev;
				rangeMax = middle + 4f * stdDev;
			}
		}
		if (isStochastic)
		{
			// None keeps variable.Mean(). Linear returns the computed upper bound in range mode
			// and the mean otherwise.
			switch (variable.Distribution)
			{
			case StochasticVariable.dstType.None:
				break;
			case StochasticVariable.dstType.Linear:
				if (!useRange)
				{
					upper = variable.Mean();
				}
				result = upper;
				break;
			case StochasticVariable.dstType.LogNormal:
				result = Convert.ToSingle(RandomExtensions.NextLogNormal(random, mean, stdDev));
				break;
			case StochasticVariable.dstType.Normal:
				result = Convert.ToSingle(RandomExtensions.NextTruncatedNormal(random, (double)mean, (double)stdDev));
				break;
			case StochasticVariable.dstType.Uniform:
				result = Convert.ToSingle(RandomExtensions.NextUniform(random, rangeMin, rangeMax));
				break;
			}
		}
		if (useRange)
		{
			carryOver = upper - lower;
			if (element.Role - 1 >= 0 && element.MaterialIndex != Model.ModelData.NodesByLayer[element.Kind][element.Role - 1].MaterialIndex)
			{
				carryOver = 0f;
			}
		}
		return result;
	}
}
