/*
 * Turns two acceleration records held in a SeriesSettings object into derived series and scalar
 * measures, and also offers some in-place smoothing helpers. ProcessSignal first records each
 * record's absolute peak and zeroes any record whose peak is NaN. It then runs UpdateXPeaks and
 * UpdateYPeaks in order, because later parallel tasks read the velocity and displacement buffers
 * these two write. Twelve Update tasks then run at once, each calling one static calculator
 * (trapezoid integrals, a damped-oscillator response over a period grid, a spectrum, a
 * cumulative-energy range) and storing results through the data object's setters and fields.
 * Several calculators swallow exceptions, leaving their out lists as far as they were filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;

sealed class SignalMath
{
	public SignalMath()
	{
	}

	/// <summary>
	/// Takes the sample step from the first two time values, so fewer than two time entries throw
	/// before the try block. Only the second half of the transform's bins is kept. Each amplitude
	/// is the bin magnitude divided by the frequency span, and each density rescales that amplitude
	/// by the record duration and mean square.
	/// </summary>
	public static void ComputeSpectralSeries(List<float> signal, List<float> time, int pointCount, out List<float> frequencies, out List<float> amplitudes, out List<float> densities, out List<float> magnitudes)
	{
		frequencies = new List<float>();
		amplitudes = new List<float>();
		densities = new List<float>();
		magnitudes = new List<float>();
		FastFourierTransform transform;
		int index;
		double rms;
		int i;
		float step = time[1] - time[0];
		float amplitude;
		List<double> timeValues = time.ConvertAll(x => Convert.ToDouble(x));
		List<double> signalValues = signal.ConvertAll(y => Convert.ToDouble(y));
		try
		{
			rms = 0;
			// Averages the squares of each neighbouring pair, which is a trapezoid sum of the
			// squared signal in sample units; for example, signal 1, 3 gives (1 + 9) / 2 = 5, and
			// with step 0.5 the root below is sqrt(5 / (2 * 0.5)), about 2.24.
			for (i = 0; i < signal.Count() - 1; i++)
			{
				double meanSquare = (Math.Pow(signal[i], 2) + Math.Pow(signal[i + 1], 2)) / 2;
				rms += meanSquare;
			}
			rms = Math.Sqrt(rms / (signal.Count() * step));
			transform = new FastFourierTransform(timeValues, signalValues, pointCount);
			double range;
			// range is the span of the frequency axis; bins from -50 to 50 give 100, and every
			// amplitude below is divided by it.
			range = Math.Abs(transform.GetFrequencies().Min()) + Math.Abs(transform.GetFrequencies().Max());
			// Starts at the middle index, so with 8 bins only indices 4 to 7 are stored.
			for (index = transform.GetSpectrum().Count / 2; index < transform.GetSpectrum().Count; index++)
			{
				float frequency = Convert.ToSingle(transform.GetFrequencies()[index]);
				amplitude = Convert.ToSingle(transform.GetSpectrum()[index].Magnitude() / range);
				// The magnitudes list receives each bin's Argument() value, not its Magnitude().
				float magnitude = Convert.ToSingle(transform.GetSpectrum()[index].Argument());
				frequencies.Add(frequency);
				amplitudes.Add(amplitude);
				// density = amplitude² / (π · N · step · rms²) / step, where N · step is the
				// record duration.
				densities.Add(Convert.ToSingle(Math.Pow(amplitude, 2) / (Math.PI * (signal.Count() * step) * Math.Pow(rms, 2)) / step));
				magnitudes.Add(magnitude);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// extreme is whichever of the maximum and minimum sample has the larger magnitude, keeping its
	/// sign; when the maximum equals the magnitude of the minimum it stays 0 and the ratios become
	/// infinite or NaN. Whenever a value's ratio to extreme exceeds the current peak in absolute
	/// size, peak takes the signed ratio. The lock serialises updates to peak, and values must be
	/// at least as long as samples.
	/// </summary>
	public static float FindSymmetricPeak(double[] values, double[] samples)
	{
		float peak = 0;
		double extreme = 0;
		if (samples.Max() > System.Math.Abs(samples.Min()))
		{
			extreme = samples.Max();
		}
		if (samples.Max() < System.Math.Abs(samples.Min()))
		{
			extreme = samples.Min();
		}
		object gate = new object();
		Parallel.For(0, samples.Length, index =>
		{
			lock (gate)
			{
				if (peak < Math.Max(values[index] / extreme, Math.Abs((float)values[index] / extreme)))
				{
					peak = (float)(values[index] / extreme);
				}
			}
		});
		return peak;
	}

	/// <summary>
	/// Replaces each element from index 1 on with the mean of the window [i - radius, i + radius),
	/// clipped to the array, so element 0 never changes. The work is in place, so each window
	/// already holds smoothed values to its left. For example, radius 2 and i = 1 give start 0 and
	/// end 3, averaging elements 0 to 2.
	/// </summary>
	public void SmoothSeries(double[] values, int radius)
	{
		for (int i = 1; i < values.Length; i++)
		{
			int j;
			double sum;
			int start = ((i - radius) > 0 ? (i - radius) : 0);
			int end = ((i + radius) < values.Length ? (i + radius) : values.Length);
			sum = 0;
			for (j = start; j < end; j++)
			{
				sum += values[j];
			}
			double average = sum / (end - start);
			values[i] = average;
		}
	}

	/// <summary>
	/// Applies the same in-place moving average as SmoothSeries, but only to series[1]; series
	/// needs at least two lists, and the others are untouched.
	/// </summary>
	public void SmoothSecondSeries(List<List<double>> series, int radius)
	{
		for (int i = 1; i < series[1].Count; i++)
		{
			int j;
			double sum;
			int start = ((i - radius) > 0 ? (i - radius) : 0);
			int end = ((i + radius) < series[1].Count ? (i + radius) : series[1].Count);
			sum = 0;
			for (j = start; j < end; j++)
			{
				sum += series[1][j];
			}
			double average = sum / (end - start);
			series[1][i] = average;
		}
	}

	/// <summary>
	/// Smooths a copy 19 times with radii 1 to 19, each pass building on the last. peaks[0] is the
	/// copy's maximum after pass 1, and each later entry is how far that pass's maximum has moved
	/// from it. The chosen radius then drives a single moving average over values itself.
	/// </summary>
	public void SmoothAdaptive(List<double> values)
	{
		int radius;
		List<double> work;
		int i, k, pass;
		List<double> peaks = new List<double>();
		work = new List<double>();
		// work is a separate list, so the trial passes never change values.
		work = values.ToList();
		int j, m;
		double sum, total;
		int start, end, outerStart, outerEnd;
		for (pass = 1; pass < 20; pass++)
		{
			radius = pass;
			for (i = 1; i < work.Count; i++)
			{
				start = ((i - radius) > 0 ? (i - radius) : 0);
				end = ((i + radius) < work.Count ? (i + radius) : work.Count);
				sum = 0;
				for (j = start; j < end; j++)
				{
					sum += work[j];
				}
				double average = sum / (end - start);
				work[i] = average;
			}
			if (pass == 1)
			{
				peaks.Add(work.Max());
			}
			if (pass > 1)
			{
				peaks.Add(Math.Abs(work.Max() - peaks[0]));
			}
		}
		// The radius is the list index of the smallest entry after entry 0, so it is at least 1.
		radius = peaks.ToList().IndexOf(peaks.Skip(1).Min(), 1);
		// Entry n of peaks comes from pass n + 1, so the radius used here is one less than the
		// trial radius whose maximum stayed closest to the first pass's. It falls between 1 and
		// 18, and on ties IndexOf takes the first entry.
		for (k = 1; k < values.Count; k++)
		{
			outerStart = ((k - radius) > 0 ? (k - radius) : 0);
			outerEnd = ((k + radius) < values.Count ? (k + radius) : values.Count);
			total = 0;
			for (m = outerStart; m < outerEnd; m++)
			{
				total += values[m];
			}
			double smoothed = total / (outerEnd - outerStart);
			values[k] = smoothed;
		}
	}

	/// <summary>
	/// Fits a cubic to the (x, y) points and returns each y minus its fitted value, in y's order; x
	/// must be at least as long as y. Coefficient n is used as the factor of x to the power n.
	/// </summary>
	public static List<float> CubicResiduals(List<float> x, List<float> y)
	{
		int i, j;
		List<double> coefficients;
		List<float> residuals = new List<float>();
		List<PointF> points = new List<PointF>();
		for (j = 0; j < y.Count; j++)
		{
			points.Add(new PointF(x[j], y[j]));
		}
		coefficients = Interpolation.FitPolynomial(points, 3);
		for (i = 0; i < y.Count; i++)
		{
			float fitted = Convert.ToSingle(coefficients[0] * Math.Pow(x[i], 0) + coefficients[1] * Math.Pow(x[i], 1) + coefficients[2] * Math.Pow(x[i], 2) + coefficients[3] * Math.Pow(x[i], 3));
			residuals.Add(y[i] - fitted);
		}
		return residuals;
	}

	/// <summary>
	/// For each period on an evenly spaced grid, steps a damped single-degree oscillator through
	/// the acceleration record and keeps its largest absolute displacement. Grid bounds, count and
	/// damping ratio come from Paths, and the damping ratio must be below 1, or dampedOmega is NaN.
	/// </summary>
	public static void ComputeDampedResponse(List<float> acceleration, float timeStep, out List<float> periods, out List<float> pseudoAccelerations, out List<float> pseudoVelocities, out List<float> displacements)
	{
		double omega, displacement, velocityTerm, dampedOmega, maxDisplacement, currentDisplacement, dampingOmega;
		int i, k;
		double shifted, damping, velocity, input, pseudoVelocity, cosine, sine;
		double minPeriod = Paths.Minimum;
		int periodCount;
		double peakTime, spectralDisplacement, pseudoAcceleration, peakInput, inverseOmegaSquared, decay;
		double maxPeriod = Paths.Maximum;
		damping = Paths.Step;
		periodCount = Paths.Count2;
		int sampleCount = acceleration.Count();
		periods = new List<float>();
		pseudoAccelerations = new List<float>();
		pseudoVelocities = new List<float>();
		displacements = new List<float>();
		try
		{
			// The range is split into periodCount - 1 gaps; for example, minimum 0, maximum 2 and
			// count 5 give step 0.5 and periods 0, 0.5, 1, 1.5, 2, each rounded to 5 decimals.
			double periodStep = (maxPeriod - minPeriod) / (periodCount - 1);
			for (k = 0; k < periodCount; k++)
			{
				periods.Add((float)Math.Round(minPeriod + k * periodStep, 5));
				double frequency = 1f / periods[k];
				maxDisplacement = 0;
				omega = 0;
				currentDisplacement = 0;
				displacement = 0;
				velocity = 0;
				input = 0;
				shifted = 0;
				velocityTerm = 0;
				peakTime = 0;
				spectralDisplacement = 0;
				pseudoVelocity = 0;
				pseudoAcceleration = 0;
				peakInput = 0.0000000001;
				omega = 2 * Math.PI * frequency;
				dampingOmega = damping * omega;
				dampedOmega = Math.Sqrt(1 - damping * damping) * omega;
				inverseOmegaSquared = 1 / (omega * omega);
				decay = Math.Exp(-dampingOmega * timeStep);
				cosine = Math.Cos(dampedOmega * timeStep);
				sine = Math.Sin(dampedOmega * timeStep);
				// Each step holds the input constant over the interval. shifted measures
				// displacement from the static offset -input/ω², the shifted state decays and
				// rotates at the damped frequency, and then the offset is subtracted again. decay,
				// cosine and sine depend only on the period and step, so they are computed once
				// per period.
				for (i = 0; i < sampleCount; i++)
				{
					input = acceleration[i];
					shifted = displacement + inverseOmegaSquared * input;
					velocityTerm = (dampingOmega * shifted + velocity) / dampedOmega;
					displacement = decay * (shifted * cosine + velocityTerm * sine) - inverseOmegaSquared * input;
					velocity = decay * (shifted * (-dampedOmega * sine - dampingOmega * cosine) + velocityTerm * (dampedOmega * cosine - dampingOmega * sine));
					currentDisplacement = System.Math.Abs(displacement);
					if (maxDisplacement < currentDisplacement)
					{
						maxDisplacement = currentDisplacement;
					}
					if (System.Math.Abs(acceleration[i]) > System.Math.Abs(peakInput))
					{
						peakInput = acceleration[i];
					}
				}
				// After the record ends, the oscillator swings freely. These lines find the
				// amplitude and time of its next free peak and keep that peak if it beats the
				// maximum seen during the record.
				velocityTerm = System.Math.Abs(dampingOmega * displacement + velocity) / dampedOmega;
				double amplitude = Math.Sqrt(displacement * displacement + velocityTerm * velocityTerm);
				peakTime = Math.Atan2(velocityTerm, displacement) / dampedOmega;
				currentDisplacement = amplitude * Math.Exp(-dampingOmega * peakTime);
				if (maxDisplacement < currentDisplacement)
				{
					maxDisplacement = currentDisplacement;
				}
				spectralDisplacement = maxDisplacement;
				// Pseudo-velocity is ω · Sd and pseudo-acceleration is ω² · Sd. Displacement and
				// pseudo-velocity are multiplied by 9.81, while pseudo-acceleration is stored
				// unscaled.
				pseudoVelocity = omega * maxDisplacement;
				pseudoAcceleration = omega * pseudoVelocity;
				displacements.Add((float)spectralDisplacement * 9.81f);
				pseudoVelocities.Add((float)pseudoVelocity * 9.81f);
				pseudoAccelerations.Add((float)pseudoAcceleration);
			}
			// Entry 0 is overwritten: pseudo-acceleration takes the record's peak absolute input,
			// and pseudo-velocity and displacement become 0.
			pseudoAccelerations[0] = acceleration.Select(x => Math.Abs(x)).Max();
			pseudoVelocities[0] = 0;
			displacements[0] = 0;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Integrates acceleration twice with the trapezoid rule, starting from zero. The stored lists
	/// begin at sample 1 and repeat their last value, so they match acceleration's length. For
	/// example, acceleration 0, 1, 1 with step 0.1 gives raw velocities 0.05 and 0.15, stored as
	/// 0.49, 1.47, 1.47. With fewer than two samples, the last-value read throws, which is caught
	/// and leaves both lists empty.
	/// </summary>
	public static void IntegrateAccelerationPair(List<float> acceleration, float step, out List<float> velocity, out List<float> displacement)
	{
		velocity = new List<float>();
		displacement = new List<float>();
		try
		{
			int i, k;
			float[] velocityValues;
			float previous = 0;
			float halfStep = step / 2;
			velocityValues = new float[acceleration.Count()];
			float[] displacementValues;
			float current;
			for (i = 1; i < acceleration.Count(); i++)
			{
				float before = acceleration[i - 1];
				float after = acceleration[i];
				velocityValues[i] = previous + halfStep * before + halfStep * after;
				previous = velocityValues[i];
				velocity.Add(velocityValues[i] * 9.80665f);
			}
			velocity.Add(velocity[velocity.Count - 1]);
			current = 0;
			displacementValues = new float[acceleration.Count()];
			for (k = 1; k < acceleration.Count(); k++)
			{
				// Displacement integrates the unscaled velocities, so the 9.80665 factor is
				// applied only once.
				previous = velocityValues[k - 1];
				float next = velocityValues[k];
				displacementValues[k] = current + halfStep * previous + halfStep * next;
				current = displacementValues[k];
				displacement.Add(displacementValues[k] * 9.80665f);
			}
			displacement.Add(displacement[displacement.Count - 1]);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Sums trapezoids from index round(from/step) up to round(to/step), where Convert.ToInt32
	/// rounds ties to even. For example, step 0.1, from 0.1 and to 2.5 cover indices 1 to 25, which
	/// is 24 intervals.
	/// </summary>
	public static float IntegrateBetween(List<float> values, float step, float from, float to)
	{
		float total = 0f;
		int first = Convert.ToInt32(from / step);
		for (int last = Convert.ToInt32(to / step), i = first; i < last; i++)
		{
			total += (values[i] + values[i + 1]) * step / 2f;
		}
		return total;
	}

	/// <summary>
	/// Like IntegrateBetween, but the loop includes last and adds the interval up to last + 1, so
	/// values needs at least last + 2 entries.
	/// </summary>
	public static float IntegrateBetweenInclusive(List<float> values, float step, float from, float to)
	{
		float total = 0f;
		int first = Convert.ToInt32(from / step);
		for (int last = Convert.ToInt32(to / step), i = first; i <= last; i++)
		{
			total += (values[i] + values[i + 1]) * step / 2f;
		}
		return total;
	}

	/// <summary>
	/// Integrates the squared values with the trapezoid rule, then multiplies by π/2 and by
	/// 9.80665; values 1, 1 with step 0.5 give 0.5, then about 7.70.
	/// </summary>
	public static float ComputeEnergyIntegral(List<float> values, float step)
	{
		float total = 0f;
		for (int i = 0; i < values.Count() - 1; i++)
		{
			total = Convert.ToSingle(Convert.ToSingle(total + (Math.Pow(values[i], 2d) + Math.Pow(values[i + 1], 2d)) * step / 2));
		}
		total = (float)(9.80665f * Convert.ToSingle(Convert.ToSingle(Convert.ToSingle(total) * Math.PI / 2)));
		return total;
	}

	/// <summary>
	/// Each term (v² + v²) · step / 2 equals v² · step, so this is a rectangle sum of squares over
	/// every sample, including the last.
	/// </summary>
	public static float ComputeSquaredEnergy(List<float> values, float step)
	{
		float total = 0f;
		for (int i = 0; i < values.Count(); i++)
		{
			total += (float)((Math.Pow(values[i], 2d) + Math.Pow(values[i], 2)) * step / 2d);
		}
		return total;
	}

	/// <summary>
	/// Returns the running share of total squared energy, which rises to 1. start and end fall at
	/// the sample before the curve first passes the lower and upper fractions, or at the sample
	/// where it equals them exactly. A value of 0 means not found yet, and end is searched only
	/// while start is positive. For example, values 0, 0, 1, 1, 1, 1 with step 0.5 give shares 0,
	/// 0, 0.25, 0.5, 0.75, 1, so 5 and 95 percent yield start 0.5 and end 2.0.
	/// </summary>
	public static List<float> ComputePercentileRange(List<float> values, float step, out float start, out float end, float lowerPercent, float upperPercent)
	{
		int i;
		List<float> cumulative;
		int j, k;
		List<float> squares = new List<float>();
		for (j = 0; j < values.Count(); j++)
		{
			squares.Add(values[j] * values[j]);
		}
		// An all-zero record makes total 0 and every share NaN, so start and end stay 0; an empty
		// list throws at squares[0].
		float total = squares.Sum(x => x);
		cumulative = new List<float>();
		cumulative.Add(squares[0] / total);
		for (k = 1; k < values.Count(); k++)
		{
			cumulative.Add(squares[k] / total + cumulative[k - 1]);
		}
		start = 0f;
		end = 0f;
		float lower = lowerPercent / 100;
		float upper = upperPercent / 100;
		for (i = 0; i < values.Count(); i++)
		{
			if (start == 0 && cumulative[i] == lower)
			{
				start = i * step;
			}
			else if (start == 0 && cumulative[i] > lower)
			{
				start = (i - 1) * step;
			}
			if (start > 0)
			{
				if (end == 0 && cumulative[i] == upper)
				{
					end = i * step;
				}
				else if (end == 0 && cumulative[i] > upper)
				{
					end = (i - 1) * step;
				}
			}
		}
		return cumulative;
	}

	/// <summary>
	/// Integrates absolute values with the trapezoid rule and scales the result by 9.80665; the
	/// factors and divisors of 1 leave each value unchanged.
	/// </summary>
	public static float ComputeAbsIntegral(List<float> values, float step)
	{
		float total = 0f;
		for (int i = 0; i < values.Count() - 1; i++)
		{
			float current = Math.Abs(values[i] * 1f) / 1;
			float next = Math.Abs(values[i + 1] * 1f) / 1;
			total = Convert.ToSingle(total + (current + next) * step / 2);
		}
		return total * 9.80665f;
	}

	public static void ProcessSignal(SeriesSettings data)
	{


		try
		{
			data.CornerA.X = (float)data.GetBuffer4().Select(x => Math.Abs(Convert.ToSingle(x))).DefaultIfEmpty(0).Max();
			data.CornerA.Y = (float)data.GetBuffer13().Select(x => Math.Abs(Convert.ToSingle(x))).DefaultIfEmpty(0).Max();

			// A NaN peak clears the whole record and its peak to 0 before any integration reads
			// it.
			if (Single.IsNaN(data.CornerA.X))
			{
				Parallel.For(0, data.GetBuffer4().Count, index => { data.GetBuffer4()[index] = 0; });
				data.CornerA.X = 0;
			}
			if (Single.IsNaN(data.CornerA.Y))
			{
				Parallel.For(0, data.GetBuffer13().Count, index => { data.GetBuffer13()[index] = 0; });
				data.CornerA.Y = 0;
			}
			// These run before the parallel block because the RMS and squared-energy tasks read
			// the velocity and displacement buffers they set.
			UpdateXPeaks(data);
			UpdateYPeaks(data);

			// Any exception from a task surfaces as an AggregateException, which the catch below
			// swallows. UpdateYDerived and UpdateYFiltered read buffers that the X tasks rewrite,
			// but only as initial values that their out arguments replace.
			Parallel.Invoke(
				() => { UpdateXDerived(data); },
				() => { UpdateXFiltered(data); },
				() => { UpdateXRange(data); },
				() => { UpdateXIntegral(data); },
				() => { UpdateXSecondIntegral(data); },
				() => { UpdateXEnergy(data); },
				() => { UpdateYDerived(data); },
				() => { UpdateYFiltered(data); },
				() => { UpdateYRange(data); },
				() => { UpdateYIntegral(data); },
				() => { UpdateYSecondIntegral(data); },
				() => { UpdateYEnergy(data); }
				);

		}
		catch (Exception)
		{

		}
	}
	/// <summary>
	/// Records the largest absolute velocity and displacement in CornerC.X and CornerD.X; Max
	/// throws on an empty list, which happens when the record has fewer than two samples.
	/// </summary>
	public static void UpdateXPeaks(SeriesSettings data)
	{
		List<float> velocity = data.GetBuffer5();
		List<float> displacement = data.GetBuffer6();
		SignalMath.IntegrateAccelerationPair(data.GetBuffer4(), data.GetThreshold(), out velocity, out displacement);
		data.SetBuffer5(velocity);
		data.SetBuffer6(displacement);
		data.CornerC.X = velocity.Max(x => Math.Abs(x));
		data.CornerD.X = displacement.Max(x => Math.Abs(x));
	}
	public static void UpdateXDerived(SeriesSettings data)
	{
		List<float> pseudoAccelerations;
		List<float> periods = data.GetBuffer2();
		pseudoAccelerations = data.GetBuffer7();
		float step;
		List<float> pseudoVelocities = data.GetBuffer8();
		List<float> displacements = data.GetBuffer9();
		SignalMath.ComputeDampedResponse(data.GetBuffer4(), data.GetThreshold(), out periods, out pseudoAccelerations, out pseudoVelocities, out displacements);
		data.SetBuffer2(periods);
		data.SetBuffer7(pseudoAccelerations);
		data.SetBuffer8(pseudoVelocities);
		data.SetBuffer9(displacements);
		// Origin.X is the period of the largest pseudo-acceleration, taking the first on ties;
		// entry 0 holds the peak input, so it competes too.
		data.Origin.X = periods[pseudoAccelerations.IndexOf(pseudoAccelerations.Max())];
		// This step divides the period range by Paths.Count2. For example, minimum 0, maximum 4
		// and count 5 give 0.8, so the 0.1 to 2.5 integration rounds to indices 0 to 3 of the
		// pseudo-velocity list.
		step = (Paths.Maximum - Paths.Minimum) / Paths.Count2;
		data.CornerF.X = SignalMath.IntegrateBetween(data.GetBuffer8(), step, 0.1f, 2.5f);
		data.CornerH.X = SignalMath.IntegrateBetweenInclusive(data.GetBuffer7(), step, 0.1f, 0.5f);
	}
	public static void UpdateXFiltered(SeriesSettings data)
	{
		List<float> frequencies = data.GetBuffer3();
		List<float> amplitudes = data.GetBuffer10();
		List<float> densities = data.GetBuffer11();
		List<float> magnitudes = data.GetBuffer12();
		// data.Mode is passed as the transform's point count and buffer 1 as the time axis; buffer
		// 3 receives the frequency list.
		SignalMath.ComputeSpectralSeries(data.GetBuffer4(), data.GetBuffer1(), data.Mode, out frequencies, out amplitudes, out densities, out magnitudes);
		data.SetBuffer3(frequencies);
		data.SetBuffer10(amplitudes);
		data.SetBuffer11(densities);
		data.SetBuffer12(magnitudes);
	}
	public static void UpdateXRange(SeriesSettings data)
	{
		float start = data.Anchor1.X;
		float end = data.Anchor2.X;
		// The 5 and 95 percent bounds go to Anchor1.X and Anchor2.X and the cumulative curve to
		// Samples; the RMS values follow in the same task.
		data.Samples = SignalMath.ComputePercentileRange(data.GetBuffer4(), data.GetThreshold(), out start, out end, 5, 95);
		data.Anchor1.X = start;
		data.Anchor2.X = end;
		UpdateXRms(data);
	}
	/// <summary>
	/// Computes the root mean square of the first GetLeftCount() samples of acceleration, velocity
	/// and displacement, so the buffers must hold that many entries; a count of 0 gives NaN from
	/// 0/0. The velocity and displacement loops stop one entry earlier but divide by the same
	/// count.
	/// </summary>
	public static void UpdateXRms(SeriesSettings data)
	{
		float sum = 0;
		for (int i = 0; i < data.GetLeftCount(); i++)
		{
			sum += data.GetBuffer4()[i] * data.GetBuffer4()[i];
		}
		data.Anchor3.X = (float)Math.Sqrt(sum / data.GetLeftCount()); sum = 0;
		for (int j = 0; j < data.GetLeftCount() - 1; j++)
		{
			sum += data.GetBuffer5()[j] * data.GetBuffer5()[j];
		}
		data.Anchor4.X = (float)Math.Sqrt(sum / data.GetLeftCount());
		sum = 0;
		for (int k = 0; k < data.GetLeftCount() - 1; k++)
		{
			sum += data.GetBuffer6()[k] * data.GetBuffer6()[k];
		}
		data.Anchor5.X = (float)Math.Sqrt(sum / data.GetLeftCount());
	}
	public static void UpdateXIntegral(SeriesSettings data)
	{
		data.CornerE.X = SignalMath.ComputeEnergyIntegral(data.GetBuffer4(), data.GetThreshold());
	}
	/// <summary>
	/// Reads the velocity buffer, so it relies on UpdateXPeaks having finished before the parallel
	/// block.
	/// </summary>
	public static void UpdateXSecondIntegral(SeriesSettings data)
	{
		data.CornerI.X = SignalMath.ComputeSquaredEnergy(data.GetBuffer5(), data.GetThreshold());
	}
	public static void UpdateXEnergy(SeriesSettings data)
	{
		data.Anchor6.X = SignalMath.ComputeAbsIntegral(data.GetBuffer4(), data.GetThreshold());
	}
	public static void UpdateYPeaks(SeriesSettings data)
	{
		List<float> velocity = data.GetBuffer14();
		List<float> displacement = data.GetBuffer15();
		SignalMath.IntegrateAccelerationPair(data.GetBuffer13(), data.GetThreshold(), out velocity, out displacement);
		data.SetBuffer14(velocity);
		data.SetBuffer15(displacement);
		// Unlike the X side, FirstOrDefault yields 0 for empty lists, so a failed integration
		// leaves zeros instead of throwing.
		data.CornerC.Y = Math.Abs(velocity.OrderByDescending(x => Math.Abs(x)).FirstOrDefault());
		data.CornerD.Y = Math.Abs(displacement.OrderByDescending(x => Math.Abs(x)).FirstOrDefault());
	}

	/// <summary>
	/// Mirrors UpdateXDerived for the second record, but stores into buffers 16 to 18 and keeps its
	/// period grid only in a local; the grid in buffer 2 comes from the X task.
	/// </summary>
	public static void UpdateYDerived(SeriesSettings data)
	{
		List<float> pseudoAccelerations;
		float step;
		List<float> periods = data.GetBuffer2();
		pseudoAccelerations = data.GetBuffer7();
		List<float> pseudoVelocities = data.GetBuffer8();
		List<float> displacements = data.GetBuffer9();
		SignalMath.ComputeDampedResponse(data.GetBuffer13(), data.GetThreshold(), out periods, out pseudoAccelerations, out pseudoVelocities, out displacements);
		data.SetBuffer16(pseudoAccelerations);
		data.SetBuffer17(pseudoVelocities);
		data.SetBuffer18(displacements);
		data.Origin.Y = periods[pseudoAccelerations.IndexOf(pseudoAccelerations.Max())];
		step = (Paths.Maximum - Paths.Minimum) / Paths.Count2;
		data.CornerF.Y = SignalMath.IntegrateBetween(data.GetBuffer17(), step, 0.1f, 2.5f);
		data.CornerH.Y = SignalMath.IntegrateBetweenInclusive(data.GetBuffer16(), step, 0.1f, 0.5f);
	}
	/// <summary>
	/// Stores only amplitudes, densities and magnitudes; the frequency axis is the one
	/// UpdateXFiltered writes.
	/// </summary>
	public static void UpdateYFiltered(SeriesSettings data)
	{
		List<float> frequencies = data.GetBuffer3();
		List<float> amplitudes = data.GetBuffer19();
		List<float> densities = data.GetBuffer20();
		List<float> magnitudes = data.GetBuffer21();
		SignalMath.ComputeSpectralSeries(data.GetBuffer13(), data.GetBuffer1(), data.Mode, out frequencies, out amplitudes, out densities, out magnitudes);
		data.SetBuffer19(amplitudes);
		data.SetBuffer20(densities);
		data.SetBuffer21(magnitudes);
	}
	public static void UpdateYRange(SeriesSettings data)
	{
		float start = data.Anchor1.Y;
		float end = data.Anchor2.Y;
		// The cumulative curve goes to Weights and the bounds to Anchor1.Y and Anchor2.Y.
		data.Weights = SignalMath.ComputePercentileRange(data.GetBuffer13(), data.GetThreshold(), out start, out end, 5, 95);
		data.Anchor1.Y = start;
		data.Anchor2.Y = end;
		UpdateYRms(data);
	}
	/// <summary>
	/// Same calculation as UpdateXRms, using buffers 13, 14 and 15.
	/// </summary>
	public static void UpdateYRms(SeriesSettings data)
	{
		float sum = 0;
		for (int i = 0; i < data.GetLeftCount(); i++)
		{
			sum += data.GetBuffer13()[i] * data.GetBuffer13()[i];
		}
		data.Anchor3.Y = (float)Math.Sqrt(sum / data.GetLeftCount()); sum = 0;
		for (int j = 0; j < data.GetLeftCount() - 1; j++)
		{
			sum += data.GetBuffer14()[j] * data.GetBuffer14()[j];
		}
		data.Anchor4.Y = (float)Math.Sqrt(sum / data.GetLeftCount());
		sum = 0;
		for (int k = 0; k < data.GetLeftCount() - 1; k++)
		{
			sum += data.GetBuffer15()[k] * data.GetBuffer15()[k];
		}
		data.Anchor5.Y = (float)Math.Sqrt(sum / data.GetLeftCount());
	}
	public static void UpdateYIntegral(SeriesSettings data)
	{
		data.CornerE.Y = SignalMath.ComputeEnergyIntegral(data.GetBuffer13(), data.GetThreshold());
	}
	/// <summary>
	/// Reads the velocity buffer set by UpdateYPeaks before the parallel tasks start.
	/// </summary>
	public static void UpdateYSecondIntegral(SeriesSettings data)
	{
		data.CornerI.Y = SignalMath.ComputeSquaredEnergy(data.GetBuffer14(), data.GetThreshold());
	}
	public static void UpdateYEnergy(SeriesSettings data)
	{
		data.Anchor6.Y = SignalMath.ComputeAbsIntegral(data.GetBuffer13(), data.GetThreshold());
	}
}
