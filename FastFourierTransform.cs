/*
 * Turns sampled values into a centred complex spectrum with a matching frequency axis. The
 * constructor zero-pads the samples, runs the recursive radix-2 ComputeFft, puts the
 * negative-frequency half first and derives the bin spacing from the time span. The getters then
 * return the stored lists.
 */
using System;
using System.Collections.Generic;

public sealed class FastFourierTransform
{
    private List<ComplexNumber> input = new List<ComplexNumber>();
    private List<double> frequencies = new List<double>();
    private List<ComplexNumber> spectrum = new List<ComplexNumber>();

    /// <summary>
    /// A size of 0 picks the padded length automatically. A given size smaller than values.Count
    /// keeps only the first size values, and time needs at least one entry because its first and
    /// last are read.
    /// </summary>
    public FastFourierTransform(List<double> time, List<double> values, int size)
    {
        var count = values.Count;

        // next power of two
        if (size == 0)
        {
            var exponent = 1;
            // Stops at the first power of two above the count, so 5 values pad to 8 and exactly 8
            // values pad to 16.
            for (; values.Count >= Math.Pow(2, exponent); exponent++)
            {
            }

            size = (int)Math.Pow(2, exponent);
        }

        // pad with zeros
        var i = 0;
        for (; i < size; i++)
        {
            if (i < count)
            {
                input.Add(new ComplexNumber(values[i], 0));
            }
            else
            {
                input.Add(new ComplexNumber(0, 0));
            }
        }

        var result = new List<ComplexNumber>();
        result = ComputeFft(input);

        var resultCount = result.Count;
        spectrum = new List<ComplexNumber>();

        // The upper half of the output holds the negative frequencies, so for N = 8 bins 4 to 7 go
        // first, then bins 0 to 3.
        i = resultCount / 2;
        for (; i < resultCount; i++)
        {
            spectrum.Add(result[i]); // negative frequencies first
        }

        i = 0;
        for (; i < resultCount / 2; i++)
        {
            spectrum.Add(result[i]); // then zero and positive frequencies
        }

        var span = time[time.Count - 1] - time[0];
        // Spacing is count / (span * N), so 5 samples over a span of 2 with N = 8 give 5 / 16 =
        // 0.3125.
        var step = count / (span * resultCount);

        frequencies = new List<double>();

        // Runs from -N/2 to N/2 inclusive, which yields N + 1 values, one more than the spectrum
        // holds.
        i = -(resultCount / 2);
        for (; i < (resultCount / 2) + 1; i++)
        {
            frequencies.Add(i * step); // freq
        }
    }

    // get frequencies
    public List<double> GetFrequencies()
    {
        return frequencies;
    }

    // get spectrum
    public List<ComplexNumber> GetSpectrum()
    {
        return spectrum;
    }

    // recursive radix-2 transform
    public static List<ComplexNumber> ComputeFft(List<ComplexNumber> samples)
    {
        // Needs a power-of-two count, because the even/odd split halves the list at each level
        // until single samples remain, and those are returned unchanged.
        var n = samples.Count;

        if (n == 1)
        {
            return samples;
        }

        List<ComplexNumber> even = new List<ComplexNumber>();
        for (var k = 0; k < n / 2; k++)
        {
            even.Add(samples[2 * k]); // only even-indexed samples
        }

        even = ComputeFft(even); // call recursively

        List<ComplexNumber> odd = new List<ComplexNumber>();
        for (var k = 0; k < n / 2; k++)
        {
            odd.Add(samples[2 * k + 1]); // only odd-indexed samples
        }

        odd = ComputeFft(odd); // call recursively

        ComplexNumber[] output = new ComplexNumber[n];

        for (var k = 0; k < n / 2; k++)
        {
            // The twiddle factor is e^(-2*pi*i*k/n), so n = 4 and k = 1 give an angle of -pi/2 and
            // the value (0, -1).
            var angle = -2 * k * Math.PI / n;

            var twiddle = new ComplexNumber(Math.Cos(angle), Math.Sin(angle));

            var evenValue = even[k];
            var oddValue = odd[k];

            output[k] = evenValue + twiddle * oddValue;
            output[k + n / 2] = evenValue - twiddle * oddValue;
        }

        return System.Linq.Enumerable.ToList(output);
    }

    public static bool IsPowerOfTwo(int value)
    {
        // Subtracting 1 clears the single set bit of a power of two and sets the bits below it, so
        // 8 & 7 is 0 while 6 & 5 is 4.
        return (value != 0) && ((value & (value - 1)) == 0);
    }
}
