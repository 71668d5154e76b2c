using System.Collections.Generic;
using System.Linq;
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

    [Fact]
    public void PrincipalStressesOfAnUnshearedElementAreItsNormalStresses()
    {
        var element = new Element { SigmaX = 30f, SigmaY = 10f, Tau = 0f };
        StressMath.ComputePrincipalStress(element);
        Assert.Equal(30f, element.PrincipalStressMax, 4);
        Assert.Equal(10f, element.PrincipalStressMin, 4);
    }

    [Fact]
    public void AverageRangeWithNoCellSelectedIsEmpty()
    {
        MainForm form = MeshTests.NewModel(out _, out _);
        try
        {
            Assert.Empty(SampleSummary.ComputeAverageRange(ToolKind.PeakXAcc, 0).Values);
        }
        finally
        {
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void NormalDrawsHaveTheAskedDeviation()
    {
        var draws = Enumerable.Range(0, 20000).Select(i => ModelEvaluator.NormalRandom(0, 1)).ToList();
        double deviation = System.Math.Sqrt(draws.Sum(d => d * d) / draws.Count - System.Math.Pow(draws.Average(), 2));
        Assert.InRange(deviation, 0.95, 1.05);
    }

    [Fact]
    public void LogNormalDrawsHaveTheAskedMeanAndDeviation()
    {
        System.Random random = new System.Random(1);
        var draws = Enumerable.Range(0, 20000).Select(i => random.NextLogNormal(10, 2)).ToList();
        double deviation = System.Math.Sqrt(draws.Sum(d => d * d) / draws.Count - System.Math.Pow(draws.Average(), 2));
        Assert.InRange(draws.Average(), 9.9, 10.1);
        Assert.InRange(deviation, 1.9, 2.1);
    }
}
