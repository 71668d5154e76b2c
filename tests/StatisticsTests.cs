using System.Collections.Generic;
using Xunit;

public class StatisticsTests
{
    [Fact]
    public void MeanOfEmptyListIsZero()
    {
        Assert.Equal(0.0, Statistics.Mean(new List<double>()));
    }
}
