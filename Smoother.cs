using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Moving-average smoothing of a sample list, through SignalMath.SmoothSeries.
/// </summary>
internal sealed class Smoother {
    /// <summary>
    /// A smoothed copy of the values; the caller's list is left as it is.
    /// </summary>
    public static List<double> Smooth(List<double> values, int radius) {
        double[] result = values.ToArray();
        new SignalMath().SmoothSeries(result, radius);
        return result.ToList();
    }
}
