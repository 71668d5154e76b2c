using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class FourierTests
{
    [Fact]
    public void SpectrumOfASinePeaksAtItsFrequency()
    {
        // 64 samples of a 4 Hz sine over one second: the magnitude peaks at +-4 Hz.
        var time = Enumerable.Range(0, 64).Select(i => i / 63.0).ToList();
        var values = time.Select(t => Math.Sin(2 * Math.PI * 4 * t * 63 / 64)).ToList();
        var fft = new FastFourierTransform(time, values, 64);
        var spectrum = fft.GetSpectrum();
        var frequencies = fft.GetFrequencies();
        Assert.Equal(64, spectrum.Count);
        Assert.Equal(65, frequencies.Count);
        int peak = Enumerable.Range(32, 32).OrderByDescending(i => spectrum[i].Magnitude()).First();
        Assert.Equal(36, peak);
        Assert.Equal(32.0, spectrum[peak].Magnitude(), 6);
        Assert.Equal(4.0, frequencies[peak], 9);
    }

    [Fact]
    public void SizeZeroPadsToTheNextPowerOfTwoAboveTheCount()
    {
        var time = new List<double> { 0, 1, 2, 3, 4, 5, 6, 7 };
        var fft = new FastFourierTransform(time, time.Select(t => 1.0).ToList(), 0);
        Assert.Equal(16, fft.GetSpectrum().Count);
        // A constant signal puts everything in the zero-frequency bin, which sits mid-spectrum.
        Assert.Equal(8.0, fft.GetSpectrum()[8].Magnitude(), 9);
        Assert.True(FastFourierTransform.IsPowerOfTwo(16));
        Assert.False(FastFourierTransform.IsPowerOfTwo(0));
        Assert.False(FastFourierTransform.IsPowerOfTwo(12));
    }
}
