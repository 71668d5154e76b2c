using System.Collections.Generic;
using Xunit;

public class StatisticsTests
{
    [Fact]
    public void MeanMedianModeAndDeviationOfASeries()
    {
        var data = new List<double> { 4, 1, 3, 2, 3 };
        Assert.Equal(2.6, Statistics.Mean(data), 10);
        Assert.Equal(3.0, Statistics.Median2(data));
        Assert.Equal(3.0, Statistics.Mode2(data));
        // Sample deviation: squared deviations 5.2 over four.
        Assert.Equal(System.Math.Sqrt(5.2 / 4), Statistics.StandardDeviation(data), 10);
    }

    [Fact]
    public void EvenCountMedianAveragesTheMiddlePair()
    {
        Assert.Equal(2.5, Statistics.Median2(new List<float> { 4, 1, 3, 2 }));
    }

    [Fact]
    public void EmptySeriesMeanAndModeAreZeroAndMedianThrows()
    {
        Assert.Equal(0.0, Statistics.Mean(new List<double>()));
        Assert.Equal(0.0, Statistics.Mode2(new List<double>()));
        Assert.ThrowsAny<System.Exception>(() => Statistics.Median2(new List<double>()));
    }
}
